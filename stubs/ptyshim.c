/* Preload shim (LD_PRELOAD) for Mono's SerialPort on a pseudo-terminal: Mono sets DTR/RTS with
 * the modem-control ioctls, which a pseudo-terminal refuses, so SerialPort.Open fails. This lets
 * only those ioctls succeed on a terminal that refuses them; every other call is passed on. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...) {
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl) {
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    }
    result = real_ioctl(fd, request, arg);
    if (result < 0 && isatty(fd) && (request == TIOCMGET || request == TIOCMSET ||
                                     request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET) {
            *(int *)arg = 0;
        }
        result = 0;
    }
    return result;
}

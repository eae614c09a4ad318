/* Stand-in for inpout32.dll, the Windows parallel-port driver that ParallelControlPort calls:
 * Out32 keeps the value for the port address and prints it on stderr; Inp32 returns the last
 * value written there. Built with gcc into libinpout32.so, which Mono loads for inpout32.dll. */
#include <stdio.h>

static int ports[65536];

void Out32(int address, int value) {
    ports[(unsigned short)address] = value;
    fprintf(stderr, "Out32 %d %d\n", address, value);
}

int Inp32(int address) {
    return ports[(unsigned short)address];
}

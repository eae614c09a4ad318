#!/usr/bin/env python3
"""Stand-in for the board behind the serial link: opens a pseudo-terminal in raw mode, writes its
device path into SerialPort.txt in the current directory (where SerialControlPort reads it),
prints each two-character command or byte it receives and echoes it as one line, as the
board does. Runs until stopped."""
import os
import tty

master, slave = os.openpty()
tty.setraw(slave)
with open('SerialPort.txt', 'w') as f:
    f.write(os.ttyname(slave))
print('board on', os.ttyname(slave), flush=True)

received = ''
while True:
    received += os.read(master, 1).decode('ascii', 'replace')
    if len(received) == 2:
        print(received, flush=True)
        os.write(master, (received + '\n').encode('ascii'))
        received = ''

/*
 * Drives a control port through native port I/O from inpout32.dll. Only Reset is acted on, by
 * sending "RE" through WriteData; the other modes are ignored, and un-overridden methods still
 * throw.
 */
using System.Runtime.InteropServices;

namespace Core {
    public class ParallelControlPort : ControlPort {
        [DllImport("inpout32.dll", EntryPoint = "Out32")]
        private static extern void Output32(int portAddress, int value);
        [DllImport("inpout32.dll", EntryPoint = "Inp32")]
        private static extern int Input32(int portAddress);

        public override void SetCPUMode(CPUMode mode) {
            switch (mode) {
                case CPUMode.Reset:
                    WriteData("RE");
                    break;
            }
        }

        public override void WriteData(string data) {
            Output32(888, 0);
        }
    }
}

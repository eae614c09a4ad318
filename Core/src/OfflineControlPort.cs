/*
 * Simulates a port with no hardware: each setter stores its value directly and raises its change
 * event at once. WriteData shows the data, then pauses 125 ms.
 */
namespace Core {
    using System.Threading;

    public class OfflineControlPort : ControlPort {

        public override void WriteData(string data) {
            Data = data;
            Thread.Sleep(125);
        }

        public override void SetMPState(MemoryProtect mp) {
            this.MemoryProtect = mp;
        }

        public override void SetCPUMode(CPUMode mode) {
            this.CPUMode = mode;
        }

        public override void SetINPState(InputState state) {
            this.InputState = state;
        }
    }
}

/*
 * Event data carrying a single CPUMode value, set once at construction.
 */
using System;

namespace Core {
    public class CPUModeEventArgs : EventArgs {
        public CPUMode CPUMode { get; private set; }

        public CPUModeEventArgs(CPUMode mode) {
            this.CPUMode = mode;
        }
    }
}

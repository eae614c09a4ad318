/*
 * Defines the contract for a control port and a base class that holds its state. Each state
 * property stores its value and raises the matching change event, so listeners learn of changes.
 * All but Data raise only when the value actually differs. The command methods (Start, Stop, the
 * Set methods and WriteData) throw NotSupportedException here, so each concrete port overrides the
 * ones it supports, and an un-overridden call throws.
 */
using System;


namespace Core {
    public enum MemoryProtect { Enabled, Disabled };
    public enum InputState { Up, Down };
    public enum CPUMode { Load, Reset, Run };

    /// <summary>
    /// Handlers get only EventArgs with no new value, so a listener reads the matching property
    /// back from the port after each event.
    /// </summary>
    public interface IControlPort {
        event EventHandler CPUModeChanged, MPModeChanged, INPStateChanged,
            DataChanged, QStateChanged;

        CPUMode CPUMode { get; }
        MemoryProtect MemoryProtect { get; }
        InputState InputState { get; }
        string Data { get; }
        bool QState { get; }

        void Start();
        void Stop();
        void SetCPUMode(CPUMode mode);
        void SetMPState(MemoryProtect mp);
        void SetINPState(InputState state);
        void WriteData(string data);
    }

    public class ControlPort : IControlPort {
        public event EventHandler CPUModeChanged;
        public event EventHandler MPModeChanged;
        public event EventHandler INPStateChanged;
        public event EventHandler DataChanged;
        public event EventHandler QStateChanged;

        private CPUMode cpuMode;
        private MemoryProtect memoryProtect;
        private InputState inputState;
        private string data;
        private bool qState;

        /// <summary>
        /// Assigning the current value does nothing, so writing the same mode repeatedly raises
        /// CPUModeChanged only once.
        /// </summary>
        public CPUMode CPUMode {
            get { return cpuMode; }
            set {
                if (cpuMode != value) {
                    cpuMode = value;
                    OnCPUModeChanged();
                }
            }
        }

        public MemoryProtect MemoryProtect {
            get { return memoryProtect; }
            set {
                if (memoryProtect != value) {
                    memoryProtect = value;
                    OnMPModeChanged();
                }
            }
        }

        public InputState InputState {
            get { return inputState; }
            set {
                if (inputState != value) {
                    inputState = value;
                    OnInputStateChanged();
                }
            }
        }

        /// <summary>
        /// Unlike the other properties, Data raises DataChanged on every assignment, even for an
        /// identical string, so a repeated value still reaches the display handler.
        /// </summary>
        public string Data {
            get { return data; }
            set { 
                data = value;
                OnDataChanged();
            }
        }

        public bool QState {
            get { return qState; }
            set { 
                if(qState != value) {
                    qState = value;
                    OnQStateChanged();
                }
            }
        }

        /// <summary>
        /// Start and Stop throw unless a subclass overrides them; OfflineControlPort does not, so
        /// calling either on it throws.
        /// </summary>
        public virtual void Start() {
            throw new NotSupportedException();
        }

        public virtual void Stop() {
            throw new NotSupportedException();
        }

        public virtual void SetCPUMode(CPUMode mode) {
            throw new NotSupportedException();
        }

        public virtual void SetMPState(MemoryProtect mp) {
            throw new NotSupportedException();
        }

        public virtual void SetINPState(InputState state) {
            throw new NotSupportedException();
        }

        public virtual void WriteData(string data) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Protected virtual so subclasses can wrap the raise; the null check skips the call when
        /// nothing is subscribed.
        /// </summary>
        protected virtual void OnCPUModeChanged() {
            if (CPUModeChanged != null) {
                CPUModeChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnMPModeChanged() {
            if (MPModeChanged != null) {
                MPModeChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnInputStateChanged() {
            if (INPStateChanged != null) {
                INPStateChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnQStateChanged() {
            if (QStateChanged != null) {
                QStateChanged(this, EventArgs.Empty);
            }
        }

        protected virtual void OnDataChanged() {
            if (DataChanged != null) {
                DataChanged(this, EventArgs.Empty);
            }
        }
    }
}

/*
 * Connects a view to a control port: once both exist, Initialize subscribes the view's handlers to
 * the port's change events and hands the view this presenter. State properties read from the port
 * but write through its Set commands, so the view updates only when the port raises an event.
 * LoadFromFile sends the data bytes of an Intel HEX file to the port on a background thread.
 */
namespace Core {
    using System;
    using System.IO;
    using System.IO.Ports;
    using System.Threading;

    public class Presenter {
        private IView view;
        private IControlPort model;
        private string fileName = string.Empty;
        public Presenter() {

        }

        public Presenter(IView view) {
            this.view = view;
        }

        /// <summary>
        /// Only this constructor wires the events at once and resets the CPU; the other two
        /// constructors wait for SetView or SetPort.
        /// </summary>
        public Presenter(IView view, IControlPort model) {
            this.view = view;
            this.model = model;
            this.Initialize();
            this.CPUMode = Core.CPUMode.Reset;
        }

        #region Properties

        /// <summary>
        /// The setter sends a command rather than storing a value, so the getter returns whatever
        /// the port last recorded.
        /// </summary>
        public Core.CPUMode CPUMode {
            get { return model.CPUMode; }
            set { model.SetCPUMode(value); }
        }

        public Core.MemoryProtect MemoryProtect {
            get { return model.MemoryProtect; }
            set { model.SetMPState(value); }
        }

        public Core.InputState InputState {
            get { return model.InputState; }
            set { model.SetINPState(value); }
        }

        public string Data {
            get { return model.Data; }
        }

        public bool QState {
            get { return model.QState; }
        }

        public IControlPort ControlPort {
            get { return model; }
        }

        #endregion

        /// <summary>
        /// Returns quietly until both view and port are set, so SetView and SetPort may come in
        /// either order; each successful call adds the handlers again without removing earlier
        /// ones.
        /// </summary>
        protected virtual void Initialize() {
            if (view == null) { return; }
            if (model == null) { return; }

            model.CPUModeChanged += new EventHandler(view.SetCPUMode);
            model.DataChanged += new EventHandler(view.SetDisplay);
            model.INPStateChanged += new EventHandler(view.SetInputState);
            model.MPModeChanged += new EventHandler(view.SetMPMode);
            model.QStateChanged += new EventHandler(view.SetQ);
            view.Presenter = this;
        }

        public void SendData(string data) {
            model.WriteData(data);
        }

        public void SetPort(IControlPort port) {
            model = port;
            Initialize();
        }

        public void SetView(IView view) {
            this.view = view;
            this.Initialize();
        }

        /// <summary>
        /// Returns at once. fileName is shared with DoRead, which reads it only after a 125 ms
        /// pause, so a second call within that pause replaces it.
        /// </summary>
        public void LoadFromFile(string fileName) {
            this.fileName = fileName;
            Thread thread = new Thread(new ThreadStart(DoRead));
            thread.Name = "Memory loading thread.";
            thread.IsBackground = true;
            thread.Start(); 
        }

        protected virtual void DoRead() {
            // Memory protect is turned off and load mode is selected before any byte is sent, and
            // both are restored after the file ends, or fails to read or write.
            this.MemoryProtect = MemoryProtect.Disabled;
            Thread.Sleep(125);
            this.CPUMode = CPUMode.Load;
            StreamReader reader = File.OpenText(this.fileName);
            string data = string.Empty;
            string currentWord = string.Empty;
            bool shouldProcessFirst = true;

            try {
                while (!reader.EndOfStream) {
                    data = reader.ReadLine();
                    // Only lines starting with ':' whose ninth character is '0' are sent. That is
                    // the record type's low digit, so data records (00) pass and end-of-file
                    // records (01) do not.
                    if ((data != string.Empty) && (data[0] == ':') &&
                        (data[8] == '0')) {
                        // Data begins at index 9, after the count, address and type fields, and
                        // the last two characters, the checksum, are excluded; ':0300300002337A1E'
                        // sends '02', '33' and '7A'.
                        for (int i = 9; i < (data.Length - 2); i++) {
                            if (shouldProcessFirst) {
                                currentWord = data[i].ToString();
                                shouldProcessFirst = false;
                            }
                            else {
                                currentWord += data[i].ToString();
                                model.WriteData(currentWord);
                                Thread.Sleep(50);
                                // Only the offline port gets a simulated input press after each
                                // byte: Down, then Up 150 ms later.
                                if (model.GetType() == typeof(OfflineControlPort)) {
                                    this.InputState = InputState.Down;
                                    Thread.Sleep(150);
                                    this.InputState = InputState.Up;
                                }
                                shouldProcessFirst = true;
                            }
                        }
                    }
                }
            }
            finally {
                reader.Close();
                this.CPUMode = CPUMode.Reset;
                this.MemoryProtect = MemoryProtect.Enabled;
            }
        }
    }
}

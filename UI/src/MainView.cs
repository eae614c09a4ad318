/*
 * Serves as a front panel for a presenter: user actions (keypad values, CPU-mode and
 * memory-protect clicks, input button press and release, file choice) are forwarded to Presenter,
 * and the SetCPUMode, SetMPMode, SetInputState, SetDisplay and SetQ methods redraw controls from
 * Presenter's properties when called. Those methods may be called from another thread, so each
 * first re-invokes itself on the UI thread. Presenter must be assigned before the form handles
 * events, because every handler reads it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Core;

namespace UI
{
    public partial class MainView: Form, IView
    {
        #region View Methods and Properties
        public Presenter Presenter { get; set; }

        public void SetCPUMode(object sender, EventArgs e) {
            // Off the UI thread, Invoke runs this same method synchronously on the UI thread with
            // the same arguments and this call then returns, so controls are touched only on the
            // thread that owns them.
            if (this.InvokeRequired) { Invoke(new EventHandler(SetCPUMode),sender,e); return; }

            controlKeys.SetCPUMode(this.Presenter.CPUMode);

            // update text display
            switch (Presenter.CPUMode)
            {
                case CPUMode.Reset: textInfo.Text = "RESET"; break;
                case CPUMode.Run: textInfo.Text = "RUNNING"; break;
                // In Load the status text depends on memory protect: Enabled shows READING, anything
                // else LOADING. SetMPMode repeats this rule and the two must stay in step.
                case CPUMode.Load: if (Presenter.MemoryProtect == MemoryProtect.Enabled) textInfo.Text = "READING";
                    else textInfo.Text = "LOADING"; break;
            }
        }
        public void SetMPMode(object sender, EventArgs e) {
            if (this.InvokeRequired) { Invoke(new EventHandler(SetMPMode),sender,e); return; }

            controlKeys.SetMPState(this.Presenter.MemoryProtect);

            // update text display
            if(Presenter.CPUMode==CPUMode.Load && Presenter.MemoryProtect==MemoryProtect.Enabled)textInfo.Text = "READING";
                else if (Presenter.CPUMode ==  CPUMode.Load)textInfo.Text = "LOADING"; 
        }
        public void SetInputState(object sender, EventArgs e) {
            if (this.InvokeRequired) { Invoke(new EventHandler(SetInputState),sender,e); return; }
            // The colour follows the momentary input state: LimeGreen while Down, ForestGreen for
            // any other state.
            if (Presenter.InputState == InputState.Down) { buttonINP.BackColor = Color.LimeGreen; } else { buttonINP.BackColor = Color.ForestGreen; }
        }
        public void SetDisplay(object sender, EventArgs e) {
            if (this.InvokeRequired) { Invoke(new EventHandler(SetDisplay),sender,e); return; }
            // The presenter's Data string is shown as-is on the two-character hex display.
            hexDisplay.Text = Presenter.Data;
        }
        public void SetQ(object sender, System.EventArgs e) {
            if(this.InvokeRequired){ Invoke(new EventHandler(SetQ),sender,e); return; }
            // The LED is lit exactly when QState is true.
            ledQ.Active = Presenter.QState;
        }
        #endregion
        #region Constructors
        public MainView() {
            InitializeComponent();

            textInfo.Text = "RESET";            // initialize textbox

            // Hook button and keypad events
            this.keypad.ValueChanged += new EventHandler(keypad_ValueChanged);
            // Mode clicks carry the chosen mode in their event args, while memory-protect clicks
            // carry nothing and are handled as a toggle.
            this.controlKeys.CPUModeClicked += new EventHandler<CPUModeEventArgs>(controlKeys_CPUModeClicked);
            this.controlKeys.MPClicked += new EventHandler(controlKeys_MPClicked);
        }

        private void controlKeys_MPClicked(object sender, EventArgs e) {
            // Toggles between Enabled and Disabled; any other value becomes Enabled.
            if (Presenter.MemoryProtect == MemoryProtect.Enabled) { Presenter.MemoryProtect = MemoryProtect.Disabled; } else Presenter.MemoryProtect = MemoryProtect.Enabled;
        }

        private void controlKeys_CPUModeClicked(object sender, CPUModeEventArgs e) {
            Presenter.CPUMode = e.CPUMode;
        }
       private void keypad_ValueChanged(object sender, EventArgs e) {
           // The keypad's current value is sent on every change, not only when a key is confirmed.
           Presenter.SendData(this.keypad.Value);
        }

        #endregion
        #region File Handling
        // load object code
        private void File_Click(object sender, EventArgs e) {
            // If the dialog is cancelled, nothing is loaded.
            if (openFileDialog.ShowDialog() == DialogResult.OK) {
                Presenter.LoadFromFile(openFileDialog.FileName);
            }
        }
       #endregion

        #region Button Handlers
        /// <summary>
        /// The input button is momentary: the state is Down only while the mouse is held down and
        /// returns to Up on release.
        /// </summary>
        private void buttonINP_MouseDown(object sender, MouseEventArgs e) { Presenter.InputState = InputState.Down; }
        private void buttonINP_MouseUp(object sender, MouseEventArgs e) { Presenter.InputState = InputState.Up; }
        #endregion

        #region Options Panel
        private void buttonOK_Click(object sender, EventArgs e) {
            // Hiding the panel is the only action taken when OK is pressed.
            panelOptions.Visible = false;
        }
        private void buttonOptions_Click(object sender, EventArgs e) {
            panelOptions.Visible = true;
        }
        #endregion
    }
}

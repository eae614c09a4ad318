/*
 * Draws a row of mode keys, one for each CPUMode value, and an MP key after them, and turns their
 * clicks into CPUModeClicked and MPClicked events. A click never recolors a key. The highlight
 * changes only when a caller pushes state back through SetCPUMode and SetMPState, so the colors
 * show what the listener accepted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Core;

namespace UI
{
    /// <summary>
    /// The keys Load, Reset, Run and MP; the active mode's key, and MP while protect is Enabled,
    /// are marked.
    /// </summary>
    public class ControlKeys : UserControl
    {
        public event EventHandler<CPUModeEventArgs> CPUModeClicked;
        public event EventHandler MPClicked;

        private static readonly Color idleColor = Color.SlateGray, activeColor = Color.DodgerBlue;
        /// <summary>
        /// Indexed by the mode's integer value, which also sets the key's column, so the enum
        /// values have to run 0 to 2 to fit.
        /// </summary>
        private readonly Button[] modeKeys = new Button[3];
        private readonly Button keyMP;

        public ControlKeys() {
            foreach (CPUMode mode in Enum.GetValues(typeof(CPUMode))) {
                modeKeys[(int)mode] = AddKey(mode.ToString(), (int)mode);
                // The Tag carries the mode back out to modeKey_Click and SetCPUMode.
                modeKeys[(int)mode].Tag = mode;
                modeKeys[(int)mode].Click += new EventHandler(modeKey_Click);
            }
            // Column 3 follows the three mode keys, placing MP at x = 126.
            keyMP = AddKey("MP", 3);
            keyMP.Click += new EventHandler(keyMP_Click);
        }

        public void SetCPUMode(CPUMode mode) {
            foreach (Button key in modeKeys) {
                key.BackColor = ((CPUMode)key.Tag == mode) ? activeColor : idleColor;
            }
        }

        public void SetMPState(MemoryProtect mp) {
            keyMP.BackColor = (mp == MemoryProtect.Enabled) ? activeColor : idleColor;
        }

        private Button AddKey(string text, int column) {
            Button key = new Button();
            key.Text = text;
            // Gives names such as keyRun and keyMP, which the panel tests look up.
            key.Name = "key" + text;
            key.Bounds = new Rectangle(column * 42, 0, 42, 69);
            key.BackColor = idleColor;
            key.ForeColor = Color.White;
            this.Controls.Add(key);
            return key;
        }

        private void modeKey_Click(object sender, EventArgs e) {
            if (CPUModeClicked != null) {
                CPUModeClicked(this, new CPUModeEventArgs((CPUMode)((Button)sender).Tag));
            }
        }

        private void keyMP_Click(object sender, EventArgs e) {
            if (MPClicked != null) {
                MPClicked(this, EventArgs.Empty);
            }
        }
    }
}

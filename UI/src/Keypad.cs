using System;
using System.Drawing;
using System.Windows.Forms;

namespace UI
{
    /// <summary>
    /// Sixteen hex keys 0-F; each press shifts its digit into Value, like the board's data switches.
    /// </summary>
    public class Keypad : UserControl
    {
        public event EventHandler ValueChanged;

        /// <summary>
        /// The byte entered: two upper-case hex digits, "00" at start.
        /// </summary>
        public string Value { get; private set; }

        public Keypad() {
            Value = "00";
            for (int i = 0; i < 16; i++) {
                Button key = new Button();
                key.Text = i.ToString("X");
                key.Name = "key" + key.Text;
                key.Bounds = new Rectangle((i % 4) * 42, (i / 4) * 42, 42, 42);
                key.BackColor = Color.SlateGray;
                key.ForeColor = Color.White;
                key.Click += new EventHandler(key_Click);
                this.Controls.Add(key);
            }
        }

        private void key_Click(object sender, EventArgs e) {
            Value = Value.Substring(1) + ((Button)sender).Text;
            if (ValueChanged != null) {
                ValueChanged(this, EventArgs.Empty);
            }
        }
    }
}

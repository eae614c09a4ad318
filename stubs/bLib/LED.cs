// Stand-in for the LED control of the outside library bLib, which can't be had here: only what
// MainView.Designer.cs uses.
using System.Drawing;
using System.Windows.Forms;

namespace bLib.Controls
{
    /// <summary>
    /// A round lamp: ForeColor when active, dark when not.
    /// </summary>
    public class LED : Control
    {
        private bool active;

        public bool Active {
            get { return active; }
            set {
                active = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e) {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (Brush brush = new SolidBrush(active ? ForeColor : ControlPaint.Dark(ForeColor, 0.5f))) {
                e.Graphics.FillEllipse(brush, 1, 1, Width - 3, Height - 3);
            }
        }
    }
}

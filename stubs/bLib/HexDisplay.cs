// Stand-in for the HexDisplay control of the outside library bLib, which can't be had here: only
// what MainView.Designer.cs uses.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace bLib.Controls
{
    /// <summary>
    /// Paints its Text right-aligned in Characters places, in DisplayForeColor on DisplayBackColor.
    /// </summary>
    public class HexDisplay : Control
    {
        public int Characters { get; set; }
        public Color DisplayBackColor { get; set; }
        public Color DisplayForeColor { get; set; }
        public bool IsPaintingOnSeparateThread { get; set; }

        public HexDisplay() {
            // The designer gives it a transparent BackColor, which Mono refuses without this style.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
            Characters = 2;
        }

        protected override void OnTextChanged(EventArgs e) {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e) {
            using (Brush back = new SolidBrush(DisplayBackColor))
            using (Brush fore = new SolidBrush(DisplayForeColor))
            using (Font font = new Font(FontFamily.GenericMonospace, Math.Min(Height * 0.6f, Width * 0.9f / Characters), GraphicsUnit.Pixel))
            using (StringFormat format = new StringFormat()) {
                format.Alignment = StringAlignment.Far;
                format.LineAlignment = StringAlignment.Center;
                e.Graphics.FillRectangle(back, ClientRectangle);
                e.Graphics.DrawString(Text.PadLeft(Characters), font, fore, ClientRectangle, format);
            }
        }
    }
}

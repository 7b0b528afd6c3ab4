/*
 * Draws a CheckBox as a slide switch: a rounded grey track inset by Padding, with a round knob
 * that sits at the left when unchecked and at the right, green, when checked.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CustomControls
{
    public partial class SlideToggle : CheckBox
    {
        public SlideToggle()
        {
            // With these styles, OnPaint does all the drawing, so the stock check box glyph is not
            // shown.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            this.Padding = new Padding(6);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Base Paint Call
            this.OnPaintBackground(e);
           
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int d;
            Rectangle rect;
            using(System.Drawing.Drawing2D.GraphicsPath borderPath = new System.Drawing.Drawing2D.GraphicsPath()) {
                d = Padding.All;
                // The track is as tall as the control minus padding on both sides, e.g. Height 30
                // and Padding 6 give diameter 18.
                int diameter = Height - 2 * d;
                borderPath.AddArc(d, d, diameter, diameter, 90, 180);
                borderPath.AddArc(Width - diameter - d, d, diameter, diameter, 270, 180);
                borderPath.CloseFigure();
                e.Graphics.FillPath(Checked ? Brushes.DarkGray : Brushes.LightGray, borderPath);

                diameter = Height - 1;

                // The knob spans the whole height, which is Height - 1 so it fits in the bounds;
                // e.g. Width 60 and Height 30 put a checked knob at x 31.
                rect = new Rectangle(Checked ? Width - diameter - 1 : 0, 0, diameter, diameter);
                e.Graphics.FillEllipse(Checked ? Brushes.Green : Brushes.WhiteSmoke, rect);
            }
        }
    }
}

/*
 * A text control that paints no background of its own, so whatever lies behind it shows around the
 * text. It sets an extended window style bit in CreateParams, leaves OnPaintBackground empty, and
 * draws the text itself both in OnPaint and after each message 0xf that the base window procedure
 * handles. Properties that change the drawing recreate the window handle, so the text is drawn
 * again in full.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BRANELOR.Kasse.Controls
{
    public class TransparentLabel : Control
    {
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // Adds this bit to whatever extended style the base class already requests.
                cp.ExStyle |= 0x20;
                return cp;
            }
        }

        /// <summary>
        /// Empty, so nothing is painted under the text.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            DrawText();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // Draws again after the base has handled message 0xf, so the text lies over whatever
            // that handling painted.
            if (m.Msg == 0xf) DrawText();
        }

        /// <summary>
        /// Places the measured text by TextAlign. Vertically it sits at 0 for the top row, centered
        /// for the middle row and flush with the bottom for the bottom row; horizontally the left
        /// and right columns swap when RightToLeft is Yes. Example: Height 30 and a 20-high text
        /// give y = 5 for MiddleLeft.
        /// </summary>
        private void DrawText()
        {
            // Uses its own Graphics from CreateGraphics rather than the paint arguments, so the
            // same routine serves both OnPaint and WndProc. The Graphics and the brush are
            // disposed after each draw.
            using (var g = CreateGraphics())
            {
                using (var b = new SolidBrush(ForeColor))
                {
                    var sz = g.MeasureString(Text, Font);
                    float y = 0;
                    switch (TextAlign)
                    {
                        case ContentAlignment.MiddleLeft:
                        case ContentAlignment.MiddleCenter:
                        case ContentAlignment.MiddleRight:
                            y = (Height - sz.Height) / 2;
                            break;
                        case ContentAlignment.BottomLeft:
                        case ContentAlignment.BottomCenter:
                        case ContentAlignment.BottomRight:
                            y = Height - sz.Height;
                            break;
                        default:
                            break;
                    }
                    // Left placement starts one pixel outside the edge at −1, while right
                    // placement ends flush with Width.
                    float x = -1;
                    switch (TextAlign)
                    {
                        case ContentAlignment.TopLeft:
                        case ContentAlignment.MiddleLeft:
                        case ContentAlignment.BottomLeft:
                            x = RightToLeft == RightToLeft.Yes ? Width - sz.Width : -1;
                            break;
                        case ContentAlignment.TopCenter:
                        case ContentAlignment.MiddleCenter:
                        case ContentAlignment.BottomCenter:
                            x = (Width - sz.Width) / 2;
                            break;
                        case ContentAlignment.TopRight:
                        case ContentAlignment.MiddleRight:
                        case ContentAlignment.BottomRight:
                            x = RightToLeft == RightToLeft.Yes ? -1 : Width - sz.Width;
                            break;
                        default:
                            break;
                    }
                    g.DrawString(Text, Font, b, x, y);
                }
            }
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                // Recreating the handle rebuilds the window, so the control is drawn anew with the
                // new value. RightToLeft, Font and TextAlign do the same.
                RecreateHandle();
            }
        }

        public override RightToLeft RightToLeft
        {
            get
            {
                return base.RightToLeft;
            }
            set
            {
                base.RightToLeft = value;
                RecreateHandle();
            }
        }

        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                RecreateHandle();
            }
        }

        /// <summary>
        /// This is a field of the control's own; TopLeft puts the text at y = 0 and x = −1.
        /// </summary>
        private ContentAlignment textAlign = ContentAlignment.TopLeft;

        public ContentAlignment TextAlign
        {
            get { return textAlign; }
            set
            {
                textAlign = value;
                RecreateHandle();
            }
        }
    }
}

using BRANELOR.Kasse.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRANELOR.Kasse.Controls
{
    /// <summary>
    /// Button skinned with the nine frame images of its ColorStyle, as the ProductButton tiles:
    /// corners at natural size, edges stretched along the border, the middle stretched over the
    /// rest. The skin is drawn into the background image, so text and image are drawn by the
    /// button itself.
    /// </summary>
    public class CustomButton : Button
    {
        private UIColorStyle colorStyle = UIColorStyle.LightGrey;

        [Browsable(true)]
        [DefaultValue(UIColorStyle.LightGrey)]
        [Description("The color sheme")]
        public UIColorStyle ColorStyle
        {
            get
            {
                return colorStyle;
            }

            set
            {
                colorStyle = value;
                Skin();
            }
        }

        public CustomButton()
        {
            FlatStyle = FlatStyle.Flat;
            BackgroundImageLayout = ImageLayout.None;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Skin();
        }

        /// <summary>
        /// Frame images in the order top left, top, top right, left, middle, right, bottom left,
        /// bottom, bottom right.
        /// </summary>
        private Image[] Pieces()
        {
            switch (colorStyle)
            {
                case UIColorStyle.DarkGrey:
                    return new Image[] { Resources.darkGreyOL, Resources.darkGreyO, Resources.darkGreyOR, Resources.darkGreyL, Resources.darkGreyM, Resources.darkGreyR, Resources.darkGreyUL, Resources.darkGreyU, Resources.darkGreyUR };
                case UIColorStyle.White:
                    return new Image[] { Resources.whiteOL, Resources.whiteO, Resources.whiteOR, Resources.whiteL, Resources.whiteM, Resources.whiteR, Resources.whiteUL, Resources.whiteU, Resources.whiteUR };
                case UIColorStyle.Red:
                    return new Image[] { Resources.redOL, Resources.redO, Resources.redOR, Resources.redL, Resources.redM, Resources.redR, Resources.redUL, Resources.redU, Resources.redUR };
                case UIColorStyle.Inset:
                    return new Image[] { Resources.insetOL, Resources.insetO, Resources.insetOR, Resources.insetL, Resources.insetM, Resources.insetR, Resources.insetUL, Resources.insetU, Resources.insetUR };
                case UIColorStyle.GreenInset:
                    return new Image[] { Resources.greenInsetOL, Resources.greenInsetO, Resources.greenInsetOR, Resources.greenInsetL, Resources.greenInsetM, Resources.greenInsetR, Resources.greenInsetUL, Resources.greenInsetU, Resources.greenInsetUR };
                default:
                    return new Image[] { Resources.lightGreyOL, Resources.lightGreyO, Resources.lightGreyOR, Resources.lightGreyL, Resources.lightGreyM, Resources.lightGreyR, Resources.lightGreyUL, Resources.lightGreyU, Resources.lightGreyUR };
            }
        }

        private void Skin()
        {
            if (Width <= 0 || Height <= 0)
                return;

            Image[] p = Pieces();
            int w = Width, h = Height, l = p[3].Width, r = p[5].Width, t = p[1].Height, b = p[7].Height;
            Bitmap bmp = new Bitmap(w, h);

            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                g.DrawImage(p[4], new Rectangle(l, t, w - l - r, h - t - b));
                g.DrawImage(p[1], new Rectangle(p[0].Width, 0, w - p[0].Width - p[2].Width, t));
                g.DrawImage(p[7], new Rectangle(p[6].Width, h - b, w - p[6].Width - p[8].Width, b));
                g.DrawImage(p[3], new Rectangle(0, p[0].Height, l, h - p[0].Height - p[6].Height));
                g.DrawImage(p[5], new Rectangle(w - r, p[2].Height, r, h - p[2].Height - p[8].Height));
                g.DrawImage(p[0], new Point(0, 0));
                g.DrawImage(p[2], new Point(w - p[2].Width, 0));
                g.DrawImage(p[6], new Point(0, h - p[6].Height));
                g.DrawImage(p[8], new Point(w - p[8].Width, h - p[8].Height));
            }

            foreach (Image piece in p)
                piece.Dispose();

            Image old = BackgroundImage;
            BackgroundImage = bmp;
            if (old != null)
                old.Dispose();
        }
    }
}

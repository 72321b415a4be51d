/*
 * Draws a clickable product tile: a picture, a price, a number and a name laid over a background
 * built from nine border images. The constructor fills the labels from its arguments, turning a
 * net price into a gross one, and passes clicks on each child on to the tile's own Click event.
 * OnPaintBackground first fills the whole client area with the parent's back color. It then picks
 * one image set by ColorStyle and draws corners, edges and a middle piece sized to the current
 * client rectangle. Setting ColorStyle invalidates the control, so the next paint uses the new
 * set.
 */
using BRANELOR.Kasse.Properties;
using Valnezo;
using static Valnezo.Configuration;
using Valnezo.LocalDatabase.Tables;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRANELOR.Kasse.Controls
{
    /// <summary>
    /// A user control whose whole background is painted by hand; its children are created in
    /// InitializeComponent and kept in place by anchoring.
    /// </summary>
    public class ProductButton : UserControl
    {
        private PictureBox picImage;
        private Label lblPrice;
        private Label lblNumber;
        private Label lblName;

        /// <summary>
        /// Shown in the property grid. The DefaultValue must stay equal to the field's initializer,
        /// because the designer leaves any value equal to it out of generated code.
        /// </summary>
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
                // The style is only read while painting, so without this call a changed style
                // would not appear until something else caused a repaint.
                Invalidate();
            }
        }

        /// <summary>
        /// These start at 12, the same offset the designer gives the picture. Every background
        /// paint overwrites them with the chosen set's top and bottom edge heights and left and
        /// right edge widths.
        /// </summary>
        private int leftBorderWidth = 12;
        private int topBorderWidth = 12;
        private int bottomBorderWidth = 12;
        private int rightBorderWidth = 12;

        public Produkt Produkt { get; set; }
        /// <summary>
        /// Backing field for ColorStyle; LightGrey is the set drawn when nothing assigns the
        /// property.
        /// </summary>
        private UIColorStyle colorStyle = UIColorStyle.LightGrey;

        /// <summary>
        /// Stays null unless something assigns it, and Dispose only disposes it when it is set.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The price is taken as a net amount; the note above the price label shows how it is
        /// turned into the displayed text.
        /// </summary>
        public ProductButton(Image image, decimal price, string number, string name)
        {
            // Must run first, because the four child controls are created there and every
            // following line uses them.
            InitializeComponent();

            lblName.Text = name;
            lblNumber.Text = number;
            // Gross = net × (1 + rate / 100), computed in decimal, rounded half away from zero to
            // two places and formatted in the current culture with no fixed number of decimals. Example: net 10
            // at rate 19 gives 11.9, shown under a German culture as "11,9 €/" plus the unit, not
            // "11,90".
            lblPrice.Text = string.Format("{0} €/" + Core.volumeUnit, (double)Math.Round(price * (1 + (KaufProzess.Steuersatz / 100m)), 2, MidpointRounding.AwayFromZero));

            // A null image leaves the placeholder picture assigned in InitializeComponent.
            if (image != null)
            {
                picImage.Image = image;
            }

            // A click on a child is raised on that child only, so each child passes it on through
            // OnClick. This way a click anywhere on the tile, not just on its visible border,
            // raises the tile's Click event.
            lblName.Click += (sender, args) => OnClick(args);
            lblNumber.Click += (sender, args) => OnClick(args);
            lblPrice.Click += (sender, args) => OnClick(args);
            picImage.Click += (sender, args) => OnClick(args);
        }

        /// <summary>
        /// Paints the tile's look behind its children, which then paint themselves on top of it.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Reads Parent, so the tile has to be inside a container before it is first painted.
            Color c = Parent.BackColor;

            Graphics g = e.Graphics;

            // Pixel units let each resource image's Width and Height be used directly as client
            // coordinates below.
            g.PageUnit = GraphicsUnit.Pixel;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

            // Any area the border images leave uncovered or transparent shows the parent's color,
            // including the 2-pixel strip kept free along the right edge.
            g.FillRectangle(new SolidBrush(c), ClientRectangle);

            // Nearest-neighbor sampling stretches the edge and middle images by repeating their
            // pixels instead of blending them, so the stretched pieces do not blur.
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;

            // Each case draws the same nine pieces from its own image set, placed as the
            // coordinates show: corners, top and bottom edges, left and right edges, and a middle
            // piece. A style value that matches no case leaves only the parent-colored fill.
            switch (colorStyle)
            {
                case UIColorStyle.LightGrey:
                    {
                        // The border fields are refreshed from this set's edge images on every
                        // paint.
                        topBorderWidth = Resources.lightGreyO.Height;
                        bottomBorderWidth = Resources.lightGreyU.Height;
                        leftBorderWidth = Resources.lightGreyL.Width;
                        rightBorderWidth = Resources.lightGreyR.Width;

                        // Corners are drawn at their natural size: top-left at the origin, the
                        // others against the bottom edge or 2 pixels in from the right edge.
                        // Example: on a 321-pixel-wide tile, a 10-pixel-wide top-right corner
                        // lands at x = 321 − 10 − 2 = 309.
                        g.DrawImage(Resources.lightGreyOL, new Point(0, 0));
                        g.DrawImage(Resources.lightGreyOR, new Point(ClientRectangle.Width - Resources.lightGreyOR.Width - 2, 0));
                        g.DrawImage(Resources.lightGreyUL, new Point(0, ClientRectangle.Height - Resources.lightGreyUL.Height));
                        g.DrawImage(Resources.lightGreyUR, new Point(ClientRectangle.Width - Resources.lightGreyOR.Width - 2, ClientRectangle.Height - Resources.lightGreyUL.Height));

                        // The top and bottom edges are stretched horizontally to fill the gap
                        // between their corners and keep their own height. With 10-pixel corners
                        // on a 321-wide tile, the top edge starts at x = 10 and is 321 − 10 − 10 −
                        // 2 = 299 wide, ending at 309 where the top-right corner begins.
                        g.DrawImage(Resources.lightGreyO, new Rectangle(Resources.lightGreyOL.Width, 0, ClientRectangle.Width - Resources.lightGreyOL.Width - Resources.lightGreyOR.Width - 2, Resources.lightGreyO.Height));
                        g.DrawImage(Resources.lightGreyU, new Rectangle(Resources.lightGreyUL.Width, ClientRectangle.Height - Resources.lightGreyU.Height, ClientRectangle.Width - Resources.lightGreyUL.Width - Resources.lightGreyUR.Width - 2, Resources.lightGreyU.Height));

                        // The left and right edges are stretched vertically, one pixel longer than
                        // the gap between the corners. On a 251-high tile with 10-pixel corners,
                        // the left edge starts at y = 10 and runs 251 − 10 − 10 + 1 = 232 pixels,
                        // so its last row lies on the bottom corner's first row at y = 241.
                        g.DrawImage(Resources.lightGreyL, new Rectangle(0, Resources.lightGreyOL.Height, Resources.lightGreyL.Width, ClientRectangle.Height - Resources.lightGreyOL.Height - Resources.lightGreyUL.Height + 1));
                        g.DrawImage(Resources.lightGreyR, new Rectangle(ClientRectangle.Width - Resources.lightGreyR.Width - 2, Resources.lightGreyOR.Height, Resources.lightGreyR.Width, ClientRectangle.Height - Resources.lightGreyOR.Height - Resources.lightGreyUR.Height + 1));

                        // The middle piece is drawn last, starting just inside the top and left
                        // edges, so wherever it meets the edges it paints over them.
                        g.DrawImage(Resources.lightGreyM, new Rectangle(Resources.lightGreyL.Width, Resources.lightGreyO.Height, ClientRectangle.Width - Resources.lightGreyOL.Width - Resources.lightGreyOR.Width, ClientRectangle.Height - Resources.lightGreyOR.Height - Resources.lightGreyUR.Height + 1));
                    }
                    break;
                // Same geometry as the LightGrey case, using the dark grey set. Any change to the
                // layout has to be made alike in all six cases.
                case UIColorStyle.DarkGrey:
                    {
                        topBorderWidth = Resources.darkGreyO.Height;
                        bottomBorderWidth = Resources.darkGreyU.Height;
                        leftBorderWidth = Resources.darkGreyL.Width;
                        rightBorderWidth = Resources.darkGreyR.Width;

                        g.DrawImage(Resources.darkGreyOL, new Point(0, 0));
                        g.DrawImage(Resources.darkGreyOR, new Point(ClientRectangle.Width - Resources.darkGreyOR.Width - 2, 0));
                        g.DrawImage(Resources.darkGreyUL, new Point(0, ClientRectangle.Height - Resources.darkGreyUL.Height));
                        g.DrawImage(Resources.darkGreyUR, new Point(ClientRectangle.Width - Resources.darkGreyOR.Width - 2, ClientRectangle.Height - Resources.darkGreyUL.Height));

                        g.DrawImage(Resources.darkGreyO, new Rectangle(Resources.darkGreyOL.Width, 0, ClientRectangle.Width - Resources.darkGreyOL.Width - Resources.darkGreyOR.Width - 2, Resources.darkGreyO.Height));
                        g.DrawImage(Resources.darkGreyU, new Rectangle(Resources.darkGreyUL.Width, ClientRectangle.Height - Resources.darkGreyU.Height, ClientRectangle.Width - Resources.darkGreyUL.Width - Resources.darkGreyUR.Width - 2, Resources.darkGreyU.Height));

                        g.DrawImage(Resources.darkGreyL, new Rectangle(0, Resources.darkGreyOL.Height, Resources.darkGreyL.Width, ClientRectangle.Height - Resources.darkGreyOL.Height - Resources.darkGreyUL.Height + 1));
                        g.DrawImage(Resources.darkGreyR, new Rectangle(ClientRectangle.Width - Resources.darkGreyR.Width - 2, Resources.darkGreyOR.Height, Resources.darkGreyR.Width, ClientRectangle.Height - Resources.darkGreyOR.Height - Resources.darkGreyUR.Height + 1));

                        g.DrawImage(Resources.darkGreyM, new Rectangle(Resources.darkGreyL.Width, Resources.darkGreyO.Height, ClientRectangle.Width - Resources.darkGreyOL.Width - Resources.darkGreyOR.Width, ClientRectangle.Height - Resources.darkGreyOR.Height - Resources.darkGreyUR.Height + 1));
                    }
                    break;
                case UIColorStyle.White:
                    {
                        topBorderWidth = Resources.whiteO.Height;
                        bottomBorderWidth = Resources.whiteU.Height;
                        leftBorderWidth = Resources.whiteL.Width;
                        rightBorderWidth = Resources.whiteR.Width;

                        g.DrawImage(Resources.whiteOL, new Point(0, 0));
                        g.DrawImage(Resources.whiteOR, new Point(ClientRectangle.Width - Resources.whiteOR.Width - 2, 0));
                        g.DrawImage(Resources.whiteUL, new Point(0, ClientRectangle.Height - Resources.whiteUL.Height));
                        g.DrawImage(Resources.whiteUR, new Point(ClientRectangle.Width - Resources.whiteOR.Width - 2, ClientRectangle.Height - Resources.whiteUL.Height));

                        g.DrawImage(Resources.whiteO, new Rectangle(Resources.whiteOL.Width, 0, ClientRectangle.Width - Resources.whiteOL.Width - Resources.whiteOR.Width - 2, Resources.whiteO.Height));
                        g.DrawImage(Resources.whiteU, new Rectangle(Resources.whiteUL.Width, ClientRectangle.Height - Resources.whiteU.Height, ClientRectangle.Width - Resources.whiteUL.Width - Resources.whiteUR.Width - 2, Resources.whiteU.Height));

                        g.DrawImage(Resources.whiteL, new Rectangle(0, Resources.whiteOL.Height, Resources.whiteL.Width, ClientRectangle.Height - Resources.whiteOL.Height - Resources.whiteUL.Height + 1));
                        g.DrawImage(Resources.whiteR, new Rectangle(ClientRectangle.Width - Resources.whiteR.Width - 2, Resources.whiteOR.Height, Resources.whiteR.Width, ClientRectangle.Height - Resources.whiteOR.Height - Resources.whiteUR.Height + 1));

                        g.DrawImage(Resources.whiteM, new Rectangle(Resources.whiteL.Width, Resources.whiteO.Height, ClientRectangle.Width - Resources.whiteOL.Width - Resources.whiteOR.Width, ClientRectangle.Height - Resources.whiteOR.Height - Resources.whiteUR.Height + 1));
                    }
                    break;
                case UIColorStyle.Red:
                    {
                        topBorderWidth = Resources.redO.Height;
                        bottomBorderWidth = Resources.redU.Height;
                        leftBorderWidth = Resources.redL.Width;
                        rightBorderWidth = Resources.redR.Width;

                        g.DrawImage(Resources.redOL, new Point(0, 0));
                        g.DrawImage(Resources.redOR, new Point(ClientRectangle.Width - Resources.redOR.Width - 2, 0));
                        g.DrawImage(Resources.redUL, new Point(0, ClientRectangle.Height - Resources.redUL.Height));
                        g.DrawImage(Resources.redUR, new Point(ClientRectangle.Width - Resources.redOR.Width - 2, ClientRectangle.Height - Resources.redUL.Height));

                        g.DrawImage(Resources.redO, new Rectangle(Resources.redOL.Width, 0, ClientRectangle.Width - Resources.redOL.Width - Resources.redOR.Width - 2, Resources.redO.Height));
                        g.DrawImage(Resources.redU, new Rectangle(Resources.redUL.Width, ClientRectangle.Height - Resources.redU.Height, ClientRectangle.Width - Resources.redUL.Width - Resources.redUR.Width - 2, Resources.redU.Height));

                        g.DrawImage(Resources.redL, new Rectangle(0, Resources.redOL.Height, Resources.redL.Width, ClientRectangle.Height - Resources.redOL.Height - Resources.redUL.Height + 1));
                        g.DrawImage(Resources.redR, new Rectangle(ClientRectangle.Width - Resources.redR.Width - 2, Resources.redOR.Height, Resources.redR.Width, ClientRectangle.Height - Resources.redOR.Height - Resources.redUR.Height + 1));

                        g.DrawImage(Resources.redM, new Rectangle(Resources.redL.Width, Resources.redO.Height, ClientRectangle.Width - Resources.redOL.Width - Resources.redOR.Width, ClientRectangle.Height - Resources.redOR.Height - Resources.redUR.Height + 1));
                    }
                    break;
                // Same geometry again; only the image set differs.
                case UIColorStyle.Inset:
                    {
                        topBorderWidth = Resources.insetO.Height;
                        bottomBorderWidth = Resources.insetU.Height;
                        leftBorderWidth = Resources.insetL.Width;
                        rightBorderWidth = Resources.insetR.Width;

                        g.DrawImage(Resources.insetOL, new Point(0, 0));
                        g.DrawImage(Resources.insetOR, new Point(ClientRectangle.Width - Resources.insetOR.Width - 2, 0));
                        g.DrawImage(Resources.insetUL, new Point(0, ClientRectangle.Height - Resources.insetUL.Height));
                        g.DrawImage(Resources.insetUR, new Point(ClientRectangle.Width - Resources.insetOR.Width - 2, ClientRectangle.Height - Resources.insetUL.Height));

                        g.DrawImage(Resources.insetO, new Rectangle(Resources.insetOL.Width, 0, ClientRectangle.Width - Resources.insetOL.Width - Resources.insetOR.Width - 2, Resources.insetO.Height));
                        g.DrawImage(Resources.insetU, new Rectangle(Resources.insetUL.Width, ClientRectangle.Height - Resources.insetU.Height, ClientRectangle.Width - Resources.insetUL.Width - Resources.insetUR.Width - 2, Resources.insetU.Height));

                        g.DrawImage(Resources.insetL, new Rectangle(0, Resources.insetOL.Height, Resources.insetL.Width, ClientRectangle.Height - Resources.insetOL.Height - Resources.insetUL.Height + 1));
                        g.DrawImage(Resources.insetR, new Rectangle(ClientRectangle.Width - Resources.insetR.Width - 2, Resources.insetOR.Height, Resources.insetR.Width, ClientRectangle.Height - Resources.insetOR.Height - Resources.insetUR.Height + 1));

                        g.DrawImage(Resources.insetM, new Rectangle(Resources.insetL.Width, Resources.insetO.Height, ClientRectangle.Width - Resources.insetOL.Width - Resources.insetOR.Width, ClientRectangle.Height - Resources.insetOR.Height - Resources.insetUR.Height + 1));
                    }
                    break;
                case UIColorStyle.GreenInset:
                    {
                        topBorderWidth = Resources.greenInsetO.Height;
                        bottomBorderWidth = Resources.greenInsetU.Height;
                        leftBorderWidth = Resources.greenInsetL.Width;
                        rightBorderWidth = Resources.greenInsetR.Width;

                        g.DrawImage(Resources.greenInsetOL, new Point(0, 0));
                        g.DrawImage(Resources.greenInsetOR, new Point(ClientRectangle.Width - Resources.greenInsetOR.Width - 2, 0));
                        g.DrawImage(Resources.greenInsetUL, new Point(0, ClientRectangle.Height - Resources.greenInsetUL.Height));
                        g.DrawImage(Resources.greenInsetUR, new Point(ClientRectangle.Width - Resources.greenInsetOR.Width - 2, ClientRectangle.Height - Resources.greenInsetUL.Height));

                        g.DrawImage(Resources.greenInsetO, new Rectangle(Resources.greenInsetOL.Width, 0, ClientRectangle.Width - Resources.greenInsetOL.Width - Resources.greenInsetOR.Width - 2, Resources.greenInsetO.Height));
                        g.DrawImage(Resources.greenInsetU, new Rectangle(Resources.greenInsetUL.Width, ClientRectangle.Height - Resources.greenInsetU.Height, ClientRectangle.Width - Resources.greenInsetUL.Width - Resources.greenInsetUR.Width - 2, Resources.greenInsetU.Height));

                        g.DrawImage(Resources.greenInsetL, new Rectangle(0, Resources.greenInsetOL.Height, Resources.greenInsetL.Width, ClientRectangle.Height - Resources.greenInsetOL.Height - Resources.greenInsetUL.Height + 1));
                        g.DrawImage(Resources.greenInsetR, new Rectangle(ClientRectangle.Width - Resources.greenInsetR.Width - 2, Resources.greenInsetOR.Height, Resources.greenInsetR.Width, ClientRectangle.Height - Resources.greenInsetOR.Height - Resources.greenInsetUR.Height + 1));

                        g.DrawImage(Resources.greenInsetM, new Rectangle(Resources.greenInsetL.Width, Resources.greenInsetO.Height, ClientRectangle.Width - Resources.greenInsetOL.Width - Resources.greenInsetOR.Width, ClientRectangle.Height - Resources.greenInsetOR.Height - Resources.greenInsetUR.Height + 1));
                    }
                    break;
            }
        }

        /// <summary>
        /// The components container is disposed only when called from Dispose() and when one
        /// exists. The child controls are released by base.Dispose through the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Designer-built layout. The picture is anchored on all four sides, so it grows with the
        /// tile, while the labels are anchored to the bottom and keep their distance from it. Their
        /// texts are placeholders that the constructor overwrites. The labels are added before the
        /// picture, which puts them in front of it wherever they overlap.
        /// </summary>
        private void InitializeComponent()
        {
            picImage = new PictureBox();
            lblPrice = new Label();
            lblNumber = new Label();
            lblName = new Label();
            ((System.ComponentModel.ISupportInitialize)picImage).BeginInit();
            SuspendLayout();
            // 
            // picImage
            // 
            picImage.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            picImage.Image = Resources.product_placeholder;
            picImage.Location = new Point(12, 12);
            picImage.Margin = new Padding(6);
            picImage.Name = "picImage";
            picImage.Size = new Size(295, 139);
            picImage.SizeMode = PictureBoxSizeMode.Zoom;
            picImage.TabIndex = 0;
            picImage.TabStop = false;

            // 
            // lblPrice
            // 
            lblPrice.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            lblPrice.AutoSize = true;
            lblPrice.BackColor = Color.White;
            lblPrice.Font = new Font("Microsoft Sans Serif", 17.75F);
            lblPrice.ForeColor = Color.Red;
            lblPrice.Location = new Point(150, 169);
            lblPrice.Margin = new Padding(12);
            lblPrice.Name = "lblPrice";
            lblPrice.Size = new Size(105, 29);
            lblPrice.TabIndex = 1;
            lblPrice.Text = "100 €/" + Core.volumeUnit;
            // 
            // lblNumber
            // 
            lblNumber.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            lblNumber.AutoSize = true;
            lblNumber.BackColor = Color.White;
            lblNumber.Font = new Font("Microsoft Sans Serif", 17.75F);
            lblNumber.ForeColor = Color.Gray;
            lblNumber.Location = new Point(7, 169);
            lblNumber.Margin = new Padding(12);
            lblNumber.Name = "lblNumber";
            lblNumber.Size = new Size(91, 29);
            lblNumber.TabIndex = 2;
            lblNumber.Text = "123456";
            // 
            // lblName
            // 
            lblName.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            lblName.AutoSize = true;
            lblName.BackColor = Color.White;
            lblName.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblName.ForeColor = Color.Black;
            lblName.Location = new Point(8, 215);
            lblName.Margin = new Padding(12);
            lblName.Name = "lblName";
            lblName.Size = new Size(122, 24);
            lblName.TabIndex = 3;
            lblName.Text = "Produktname";
            //
            // ProductButton
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lblName);
            Controls.Add(lblNumber);
            Controls.Add(lblPrice);
            Controls.Add(picImage);
            Name = "ProductButton";
            Size = new Size(321, 251);
            ((System.ComponentModel.ISupportInitialize)picImage).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}

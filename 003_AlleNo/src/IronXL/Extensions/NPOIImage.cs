/*
 * Wraps a sheet picture with a caller-given id so it can be handled as an image; its format, bytes
 * and resizing all pass straight through to that picture and its picture data.
 */
using IronXL.Drawing;
using IronXL.Drawing.Images;

namespace IronXL.Extensions
{
    /// <summary>
    /// Image placed on a sheet
    /// </summary>
    internal class NPOIImage : IImage
    {
        private readonly SheetPicture picture;
        private readonly int id;
        private readonly Position position;

        internal NPOIImage(SheetPicture picture, int id)
        {
            this.picture = picture;
            position = new Position(picture.ClientAnchor);
            this.id = id;
        }

        internal SheetPicture Picture
        {
            get { return picture; }
        }

        public int Id
        {
            get { return id; }
        }

        public Position Position
        {
            // A fresh Position is built from the anchor on every read, so it reflects any resize
            // done after construction.
            get { return new Position(picture.ClientAnchor); }
        }

        public ImageFormat ImageFormat
        {
            // The numeric picture type is cast as is, so each ImageFormat member is matched by its
            // number.
            get { return (ImageFormat)Picture.PictureData.PictureType; }
        }

        public byte[] Data
        {
            get { return Picture.PictureData.Data; }
        }

        public void Resize()
        {
            // Resizing goes to the underlying picture's anchor, which Position above reads on
            // each access.
            Picture.Resize();
        }

        public void Resize(double scale)
        {
            Picture.Resize(scale);
        }

        /// <summary>
        /// Width and height scale separately, e.g. 2 and 0.5 double the width and halve the height.
        /// </summary>
        public void Resize(double scaleX, double scaleY)
        {
            Picture.Resize(scaleX, scaleY);
        }
    }
}

/*
 * Wraps an NPOI picture as an IImage, passing resize calls to the picture and exposing its id,
 * anchor position, format and raw bytes. ImageFormat is a plain cast of the NPOI picture type, so
 * it is only meaningful while both enums share numeric values. ToImage and ToAnyBitmap each decode
 * from a new MemoryStream over Data.
 */
using System.IO;
using IronSoftware.Drawing;
using IronXL.Drawing;
using IronXL.Drawing.Images;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using SixLabors.ImageSharp;

namespace AlleNo.Extensions
{
    internal class ImageImpl : IImage
    {
        private readonly IPicture picture;
        private readonly int imageIndex;
        private readonly Position position;

        internal ImageImpl(IPicture picture, int imageIndex)
        {
            this.picture = picture;
            // The initial position is read from the anchor here; the Position property reads the current anchor.
            position = new Position(picture.ClientAnchor);
            this.imageIndex = imageIndex;
        }

        internal IPicture Picture
        {
            get { return picture; }
        }

        public int Id
        {
            get { return imageIndex; }
        }

        public Position Position
        {
            // A new Position is built from the current anchor on each read, so it reflects any
            // later Resize.
            get { return new Position(picture.ClientAnchor); }
        }

        public ImageFormat ImageFormat
        {
            get { return (ImageFormat) Picture.PictureData.PictureType; }
        }

        public byte[] Data
        {
            get { return Picture.PictureData.Data; }
        }
        
        /// <summary>
        /// Each Resize overload changes the picture's anchor, which Position then reports.
        /// </summary>
        public void Resize()
        {
            Picture.Resize();
        }

        public void Resize(double newSizeRatio)
        {
            Picture.Resize(newSizeRatio);
        }

        public void Resize(double newWidthRatio, double newHeightRatio)
        {
            Picture.Resize(newWidthRatio, newHeightRatio);
        }
        
        public SixLabors.ImageSharp.Image ToImage()
        {
            return SixLabors.ImageSharp.Image.Load(new MemoryStream(Data));
        }

        public AnyBitmap ToAnyBitmap()
        {
            return new AnyBitmap(new MemoryStream(Data));
        }
    }
}

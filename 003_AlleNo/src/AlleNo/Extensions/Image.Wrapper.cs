/*
 * Adapts an NPOI sheet picture to the IronXL image interface, returning its id, anchor position,
 * format and raw bytes, and passing resize calls to NPOI. The raw bytes are decoded on demand into
 * ImageSharp or AnyBitmap images.
 */
namespace AlleNo.Extensions
{
    using IronXL.Drawing;
    using IronXL.Drawing.Images;
    using IronSoftware.Drawing;
    using System.IO;
    using NPOI.SS.UserModel;

    /// <summary>
    /// Wraps an NPOI picture; the position is read from the picture's anchor on each access.
    /// </summary>
    internal class Image : IImage
    {
        private readonly IPicture _npoiPicture;
        private readonly int _id;
        private readonly Position _position = null;

        internal Image(IPicture npoiPicture, int id)
        {
            _npoiPicture = npoiPicture;
            _position = new Position(npoiPicture.ClientAnchor);
            this._id = id;
        }

        internal IPicture PictureInternal
        {
            get
            {
                return _npoiPicture;
            }
        }

        public int Id
        {
            get
            {
                return _id;
            }
        }

        public Position Position
        {
            get
            {
                return new Position(_npoiPicture.ClientAnchor);
            }
        }

        public ImageFormat ImageFormat
        {
            get
            {
                // The NPOI picture type is cast by its numeric value, so ImageFormat must keep the
                // same numbering.
                return (ImageFormat)this.PictureInternal.PictureData.PictureType;
            }
        }

        public byte[] Data
        {
            get
            {
                return this.PictureInternal.PictureData.Data;
            }
        }

        public void Resize()
        {
            // Without a scale factor NPOI resizes the picture to its image's own size; the
            // overloads below scale it by one factor or by separate width and height factors.
            PictureInternal.Resize();
        }

        public void Resize(double scaleFactor)
        {
            PictureInternal.Resize(scaleFactor);
        }

        public void Resize(double scaleFactorX, double scaleFactorY)
        {
            PictureInternal.Resize(scaleFactorX, scaleFactorY);
        }

        public SixLabors.ImageSharp.Image ToImage()
        {
            // Each call decodes the bytes again into a new image; nothing is cached.
            return SixLabors.ImageSharp.Image.Load(new MemoryStream(this.Data));
        }

        public AnyBitmap ToAnyBitmap()
        {
            return new AnyBitmap(new MemoryStream(this.Data));
        }
    }
}

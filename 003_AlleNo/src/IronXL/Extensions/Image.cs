using System.Drawing;
using System.IO;
using IronXL.Drawing;
using IronXL.Drawing.Images;

namespace IronXL.Extensions
{
    /// <summary>
    /// Wraps a worksheet picture as an <see cref="IImage"/>.
    /// </summary>
    internal class Image : IImage
    {
        private readonly Drawing.Images.Image picture;
        private readonly int id;
        private readonly Position position;

        /// <summary>
        /// Creates the wrapper for a worksheet picture
        /// </summary>
        /// <param name="source"><see cref="SourceImage"/></param>
        /// <param name="imageId"><see cref="Id"/></param>
        internal Image(Drawing.Images.Image source, int imageId)
        {
            picture = source;
            id = imageId;
            position = new Position(source.ClientAnchor);
        }

        /// <summary>
        /// Object representation of the image
        /// </summary>
        internal Drawing.Images.Image SourceImage
        {
            get
            {
                return picture;
            }
        }

        /// <summary>
        /// Unique identification per image
        /// </summary>
        public int Id
        {
            get
            {
                return id;
            }
        }

        /// <summary>
        /// Position of image within a worksheet;
        /// from top-left to bottom-right
        /// </summary>
        public Position Position
        {
            get
            {
                return new Position(picture.ClientAnchor);
            }
        }

        /// <summary>
        /// Format of image
        /// </summary>
        public ImageFormat ImageFormat
        {
            get
            {
                return (ImageFormat)SourceImage.PictureData.PictureType;
            }
        }

        /// <summary>
        /// Image as byte array
        /// </summary>
        public byte[] Data
        {
            get
            {
                return SourceImage.PictureData.Data;
            }
        }

        /// <summary>
        /// Resizes the image to its natural dimensions
        /// </summary>
        public void Resize()
        {
            SourceImage.Resize();
        }

        /// <summary>
        /// Resizes the image to the same scale width and height
        /// </summary>
        /// <param name="scale">Scale factor for both axes</param>
        public void Resize(double scale)
        {
            SourceImage.Resize(scale);
        }

        /// <summary>
        /// Resizes the image to the specified height and width
        /// </summary>
        /// <param name="scaleX">X-Axis</param>
        /// <param name="scaleY">Y-Axis</param>
        public void Resize(double scaleX, double scaleY)
        {
            SourceImage.Resize(scaleX, scaleY);
        }

        /// <summary>
        /// Converts image to type Image
        /// </summary>
        /// <returns>the image built from <see cref="Data"/></returns>
        public System.Drawing.Image ToImage()
        {
            return System.Drawing.Image.FromStream(new MemoryStream(Data));
        }

        /// <summary>
        /// Converts image to type Bitmap
        /// </summary>
        /// <returns>the bitmap built from <see cref="Data"/></returns>
        public Bitmap ToBitmap()
        {
            return new Bitmap(new MemoryStream(Data));
        }
    }
}

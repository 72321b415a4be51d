using System;
using System.IO;
using IronSoftware.Drawing;
using NPOI.SS.UserModel;
using SixLabors.ImageSharp.PixelFormats;

namespace IronXL.Drawing.Images
{
    internal class Image : IImage
    {
        private readonly IPicture _picture;
        
        /// <summary>
        /// The given index is stored unchanged as Id; Position is read from the picture's client
        /// anchor on each access.
        /// </summary>
        internal Image(IPicture picture, int index)
        {
            _picture = picture;
            
            Id = index;
        }

        internal IPicture _imageInternal => _picture;
        
        /// <summary>
        /// Get image id
        /// </summary>
        public int Id { get; }

        /// <summary>
        /// Get image position
        /// </summary>
        public Position Position => new Position(_picture.ClientAnchor);

        /// <summary>
        /// Get the original format of image
        /// </summary>
        public ImageFormat ImageFormat => (ImageFormat)_imageInternal.PictureData.PictureType;

        /// <summary>
        /// Get the image data bytes
        /// </summary>
        public byte[] Data => _imageInternal.PictureData.Data;
        
        /// <summary>
        /// Resize image by increasing its size
        /// </summary>
        public void Resize()
        {
            // Every Resize overload acts on the underlying NPOI picture, so the new size is
            // written with the workbook.
            _imageInternal.Resize();
        }

        /// <summary>
        /// Resize image by scale
        /// </summary>
        /// <param name="scale">a float value by which we will scale the image</param>
        public void Resize(double scale)
        {
            _imageInternal.Resize(scale);
        }

        /// <summary>
        /// Resize image by scale
        /// </summary>
        /// <param name="scaleX">scale of x</param>
        /// <param name="scaleY">scale of y</param>
        public void Resize(double scaleX, double scaleY)
        {
            _imageInternal.Resize(scaleX, scaleY);
        }

        /// <summary>
        /// Convert to image object so we can perform manipulation
        /// For more detailed manipulation, please refere to ImageSharp offical site https://docs.sixlabors.com/api/ImageSharp/SixLabors.ImageSharp.Image.html and
        /// Drawing offical site https://docs.sixlabors.com/api/SixLabors.Shapes/SixLabors.Shapes.html
        /// </summary>
        /// <returns></returns>
        public SixLabors.ImageSharp.Image ToImage()
        {
           // Each call wraps the embedded bytes in a new stream. Edits to the returned image do
           // not change the picture in the workbook, and data ImageSharp cannot decode throws
           // here.
           return SixLabors.ImageSharp.Image.Load(new MemoryStream(Data));
        }
        /// <summary>
        /// Gets this image Image instance as an AnyBitmap, which can then be easily 
        /// resized, saved in different formats and stamped over PDF documents for example.
        /// </summary>
        public AnyBitmap ToAnyBitmap()
        {
            // As with ToImage, the bitmap is built from the raw bytes and changes to it do not
            // reach the workbook.
            return new AnyBitmap(new MemoryStream(Data));
        }
    }
}

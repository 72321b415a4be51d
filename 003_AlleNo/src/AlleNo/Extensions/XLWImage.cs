/*
 * Wraps an NPOI picture for the IronXL image interface, hands resizing to NPOI, and exposes the
 * raw picture bytes for conversion to ImageSharp or AnyBitmap images.
 */
using IronSoftware.Drawing;
using IronXL;
using IronXL.Drawing;
using IronXL.Drawing.Images;
using NPOI.SS.UserModel;
using System.IO;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Exposes an embedded picture, fixing its id when the wrapper is built; the position is
    /// read from the picture's anchor on each access.
    /// </summary>
    internal class XLWImage : IronXL.Drawing.Images.IImage
    {
        readonly NPOI.SS.UserModel.IPicture Picture;
        readonly int XlId;
        readonly IronXL.Drawing.Position XlPosition;

        internal XLWImage(IPicture picture, int xlId)
        {
            Picture = picture;
            XlPosition = new IronXL.Drawing.Position(picture.ClientAnchor);
            XlId = xlId;
        }
        internal IPicture NpoiPicture => Picture;

        public int Id { get => XlId; }
        public Position Position { get => new IronXL.Drawing.Position(Picture.ClientAnchor); }
        /// <summary>
        /// The NPOI picture type is cast by numeric value, so both enums must use the same
        /// numbering.
        /// </summary>
        public IronXL.Drawing.Images.ImageFormat ImageFormat => (IronXL.Drawing.Images.ImageFormat)NpoiPicture.PictureData.PictureType;
        public byte[] Data => NpoiPicture.PictureData.Data;

        public void Resize() => NpoiPicture.Resize();

        public void Resize(double scale) => NpoiPicture.Resize(scale);

        public void Resize(double widthScale, double heightScale) => NpoiPicture.Resize(widthScale, heightScale);

        /// <summary>
        /// Each call decodes a new image from a fresh stream over the picture's bytes, so edits to
        /// the returned image do not reach the workbook.
        /// </summary>
        public SixLabors.ImageSharp.Image ToImage() => SixLabors.ImageSharp.Image.Load(new MemoryStream(Data));

        public AnyBitmap ToAnyBitmap() => new AnyBitmap(new MemoryStream(Data));
    }
}

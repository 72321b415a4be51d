/*
 * Presents an NPOI sheet header through the IronXL header interface, passing the left, center and
 * right section strings straight through with no conversion or caching.
 */
using IronXL.Layout;
using NPOI.SS.UserModel;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Worksheet setting for watermark on the Header of the sheet
    /// </summary>
    /// <inheritdoc/>
    internal class HeaderAdapter : IronXL.Layout.IHeader
    {
        private readonly NPOI.SS.UserModel.IHeader header;

        internal HeaderAdapter(NPOI.SS.UserModel.IHeader header)
        {
            this.header = header;
        }

        /// <summary>
        /// Exposes the wrapped NPOI header inside the assembly; every section write lands on that
        /// object at once.
        /// </summary>
        internal NPOI.SS.UserModel.IHeader NpoiHeader
        {
            get
            {
                return header;
            }
        }

        /// <inheritdoc/>
        public string Left { get { return NpoiHeader.Left; } set { NpoiHeader.Left = value; } }

        /// <inheritdoc/>
        public string Center { get { return NpoiHeader.Center; } set { NpoiHeader.Center = value; } }

        /// <inheritdoc/>
        public string Right { get { return NpoiHeader.Right; } set { NpoiHeader.Right = value; } }
    }
}

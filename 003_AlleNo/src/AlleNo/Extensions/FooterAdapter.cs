/*
 * Presents an NPOI sheet footer through the IronXL footer interface, passing the left, center and
 * right section strings straight through with no conversion or caching.
 */
using IronXL.Layout;
using NPOI.SS.UserModel;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Worksheet setting for watermark on the Footer of the sheet
    /// </summary>
    /// <inheritdoc/>
    internal class FooterAdapter : IronXL.Layout.IFooter
    {
        private readonly NPOI.SS.UserModel.IFooter footer;

        internal FooterAdapter(NPOI.SS.UserModel.IFooter footer)
        {
            this.footer = footer;
        }

        /// <summary>
        /// Exposes the wrapped NPOI footer inside the assembly; every section write lands on that
        /// object at once.
        /// </summary>
        internal NPOI.SS.UserModel.IFooter NpoiFooter
        {
            get
            {
                return footer;
            }
        }

        /// <inheritdoc/>
        public string Left { get { return NpoiFooter.Left; } set { NpoiFooter.Left = value; } }

        /// <inheritdoc/>
        public string Center { get { return NpoiFooter.Center; } set { NpoiFooter.Center = value; } }

        /// <inheritdoc/>
        public string Right { get { return NpoiFooter.Right; } set { NpoiFooter.Right = value; } }
    }
}

/*
 * Adapts an NPOI page header to the IronXL IHeader interface. The left, center and right texts are
 * read from and written to the wrapped NPOI header, so no copy is kept here.
 */
using NPOI.SS.UserModel;

namespace IronXL.Layout
{
    internal class Header : IHeader
    {

        internal Header(NPOI.SS.UserModel.IHeader header)
        {
            _headerInternal = header;
        }

        /// <summary>
        /// The wrapped NPOI header that holds the text. It is set once in the constructor and never
        /// replaced.
        /// </summary>
        internal NPOI.SS.UserModel.IHeader _headerInternal { get; }

        public string Left
        {
            get { return _headerInternal.Left; }
            set { _headerInternal.Left = value; }
        }

        public string Center
        {
            get { return _headerInternal.Center; }
            set { _headerInternal.Center = value; }
        }       

        public string Right
        {
            get { return _headerInternal.Right; }
            set { _headerInternal.Right = value; }
        }
    }
}

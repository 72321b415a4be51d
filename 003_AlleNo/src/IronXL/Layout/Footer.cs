/*
 * Adapts an NPOI page footer to the IronXL IFooter interface. Each of the three text sections
 * reads from and writes to the wrapped NPOI footer, so changes take effect on the NPOI sheet at
 * once.
 */
using NPOI.SS.UserModel;

namespace IronXL.Layout
{
    internal class Footer : IFooter
    {       
        internal Footer(NPOI.SS.UserModel.IFooter footer)
        {
            _footerInternal = footer;
        }

        /// <summary>
        /// The wrapped NPOI footer that holds the text. It is set once in the constructor and never
        /// replaced.
        /// </summary>
        internal NPOI.SS.UserModel.IFooter _footerInternal { get; }

        public string Left
        {
            get { return _footerInternal.Left; }
            set { _footerInternal.Left = value; }
        }

        public string Center
        {
            get { return _footerInternal.Center; }
            set { _footerInternal.Center = value; }
        }

        public string Right
        {
            get { return _footerInternal.Right; }
            set { _footerInternal.Right = value; }
        }
    }
}

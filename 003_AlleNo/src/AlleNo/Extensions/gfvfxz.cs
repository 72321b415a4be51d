using System;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Represents an exception that records the line number where the error occurred.
    /// </summary>
    internal sealed class gfvfxz : Exception
    {
        private int _lineNumber = 0;

        /// <summary>
        /// Gets the line number indicating where the error occurred.
        /// </summary>
        /// <value>The line number indicating where the error occurred.</value>
        public int dhtnuv { get { return _lineNumber; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="gfvfxz"/> class.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        public gfvfxz(String message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="gfvfxz"/> class.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="lineNumber">
        /// The line number indicating where the error occurred.
        /// </param>
        public gfvfxz(String message, int lineNumber) : base(message)
        {
            _lineNumber = lineNumber;
        }

        public override String Message
        {
            get { return string.Format(gfvgif.fmuscf(gfviil.cnjjig("", 60244), gfviii.cnjjhw(1107)), dhtnuv, base.Message); }
        }
    }
}

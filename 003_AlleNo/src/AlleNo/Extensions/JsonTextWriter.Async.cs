/*
 * Holds the output buffer and layout settings that the writing methods of this class append
 * through, and returns the accumulated text; indentLevel is raised and lowered by those methods
 * around nested content.
 */
using System;
using System.Text;

namespace AlleNo.Extensions
{
    internal sealed partial class JsonTextWriter
    {
        private int indentLevel;
        private StringBuilder builder;
        private string newLine;
        private bool indented;
        private int indentSize;
        public string NewLine
        {
            get { return newLine; }
            set
            {
                this.newLine = value;
            }
        }
        public bool Indented
        {
            get { return indented; }
            set
            {
                this.indented = value;
            }
        }
        public int IndentSize
        {
            get { return indentSize; }
            set
            {
                this.indentSize = value;
            }
        }
        /// <summary>
        /// Starts with an empty buffer and the platform line separator; Indented stays false until
        /// set.
        /// </summary>
        public JsonTextWriter()
        {
            builder = new StringBuilder();
            NewLine = Environment.NewLine;
            IndentSize = pymsha.mckicj(6);
        }
        /// <summary>
        /// Returns everything written so far; the buffer is never cleared, so successive writes
        /// accumulate.
        /// </summary>
        public override string ToString()
        {
            return builder.ToString();
        }
    }
}

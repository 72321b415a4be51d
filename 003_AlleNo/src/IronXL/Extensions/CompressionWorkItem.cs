/*
 * Bundles an index with its own MemoryStream, hknzrp bit writer and hknzrq compressor, so output
 * written through this item's compressor collects in this item's buffer rather than a shared
 * stream.
 */
using System.IO;
using System.Runtime.CompilerServices;

namespace IronXL.Extensions
{
    internal sealed class CompressionWorkItem
    {
        public CompressionWorkItem(int index, int blockSize)
        {
            buffer             =   new MemoryStream();
            bitWriter             =   new hknzrp(buffer);
            this.index =   index;
            // The compressor is built on this item's bit writer, which writes into buffer.
            Compressor           =   new hknzrq(bitWriter, blockSize);
        }

        #region ::Fields::
        public int index;
        private hknzrq compressor;
        public MemoryStream buffer;
        /// <summary>
        /// Not set by the constructor, so callers assign it.
        /// </summary>
        public int ordinal;
        public hknzrp bitWriter;
        #endregion

        #region ::Properties::
        public hknzrq Compressor
        {
            get { return compressor; }
            private set { compressor = value; }
        }
        #endregion
    }
}

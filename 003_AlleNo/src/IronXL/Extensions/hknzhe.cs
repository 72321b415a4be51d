/*
 * Read-only stream that joins the byte streams of successive hknzgi items pulled from a parser. It
 * fetches the first item lazily on the first read. Whenever the current stream runs dry, it
 * switches to the next item. It reports end of data once the parser yields null. Read and ReadByte
 * share currentStream and first, so calls to the two can be mixed.
 */
namespace IronXL.Extensions {
    internal sealed class hknzhe : hknzcv
    {
        private readonly hknzgp parser;
        /// <summary>
        /// Stays true until the first item is fetched. After currentStream is cleared at the end, a
        /// false value stops any further parser reads.
        /// </summary>
        private bool first;
        private System.IO.Stream currentStream;
        internal hknzhe(
            hknzgp parser)
        {
            first = true;
            this.parser = parser;
        }

        public override int Read(
            byte[] buffer,
            int offset,
            int count)
        {
            if (null == currentStream)
            {
                if (!first)
                    return 0;
                hknzgi octetParser = (hknzgi)parser.ngufpu();
                if (null == octetParser)
                    return 0;
                first = false;
                currentStream = octetParser.xtqpce();
            }
            int totalRead = 0;
            // Keeps filling until count bytes are read or the items run out. For example, count 10
            // with items of 4 and 8 bytes reads 4 bytes, then 6 from the second item, and returns
            // 10.
            for (;;)
            {
                int numRead = currentStream.Read(buffer, offset + totalRead, count - totalRead);
                if (numRead > 0)
                {
                    totalRead += numRead;
                    if (totalRead == count)
                        return totalRead;
                }
                else
                {
                    hknzgi nextParser = (hknzgi)parser.ngufpu();
                    if (null == nextParser)
                    {
                        currentStream = null;
                        return totalRead;
                    }
                    currentStream = nextParser.xtqpce();
                }
            }
        }

        public override int ReadByte()
        {
            if (null == currentStream)
            {
                if (!first)
                    return -1;
                hknzgi octetParser = (hknzgi)parser.ngufpu();
                if (null == octetParser)
                    return -1;
                first = false;
                currentStream = octetParser.xtqpce();
            }
            for (;;)
            {
                int value = currentStream.ReadByte();
                if (value >= 0)
                    return value;
                hknzgi nextParser = (hknzgi)parser.ngufpu();
                if (null == nextParser)
                {
                    currentStream = null;
                    return -1;
                }
                currentStream = nextParser.xtqpce();
            }
        }
    }
}

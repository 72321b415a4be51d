/*
 * Collects string key/value pairs into a dictionary that callers read through Entries, and keeps
 * its scanning state in fields: a UTF-8 decoder, a text builder, byte and char buffers, and a part
 * index. Four byte constants name the scan modes (marker, key, value, end), and the constructor
 * sets this state up through Reset.
 */
using System.Collections.Generic;
using System.Text;

namespace IronXL.Extensions
{
    internal sealed partial class ContentTypesScanner
    {
        private readonly Dictionary<string, string> entries = new Dictionary<string, string>();
        private string[] parts = new string[NumberTable.Get(4)];
        private readonly StringBuilder text = new StringBuilder();
        /// <summary>
        /// A Decoder keeps incomplete multi-byte UTF-8 sequences between calls, so characters split
        /// across byte chunks still decode correctly.
        /// </summary>
        private readonly Decoder decoder = Encoding.UTF8.GetDecoder();
        private const byte ModeMarker = 0;
        private const byte ModeKey = 1;
        private const byte ModeValue = 2;
        private const byte ModeEnd = 3;
        private int byteCount;
        private byte[] byteBuffer;
        private char[] charBuffer;
        private int partIndex;
        private static readonly byte[] marker;
        public ContentTypesScanner()
        {
            // Reset runs here so a new scanner starts in the same state as one that has been
            // reset.
            Reset();
        }
        public Dictionary<string, string> Entries
        {
            get
            {
                // Returns the live dictionary, not a copy, so callers see entries added later.
                return entries;
            }
        }
    }
}

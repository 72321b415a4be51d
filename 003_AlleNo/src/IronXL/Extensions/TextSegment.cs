/*
 * Immutable piece of text tagged with an hknzxd kind and an integer index. All three values are
 * fixed through readonly fields.
 */
namespace IronXL.Extensions
{
    internal sealed class TextSegment
    {
        private readonly int index;

        private readonly string text;

        private readonly hknzxd kind;
        /// <summary>
        /// No checks are made here. Text may be null, and index may be any int, including a
        /// negative one.
        /// </summary>
        public TextSegment(string text, hknzxd kind, int index)
        {
            this.text = text;
            this.index = index;
            this.kind = kind;
        }

        public int Index
        {
            get
            {
                return index;
            }
        }

        public string Text
        {
            get
            {
                return text;
            }
        }

        public hknzxd Kind
        {
            get
            {
                return kind;
            }
        }
    }
}

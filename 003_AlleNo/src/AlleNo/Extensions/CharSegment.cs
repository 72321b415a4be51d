/*
 * Describes a slice of a char array as the array, a start offset and a count. The array is held by
 * reference, so later writes to it show through.
 */
namespace AlleNo.Extensions
{
    internal readonly struct CharSegment
    {
        private readonly char[] array;
        private readonly int offset;
        private readonly int count;

        public char this[int i]
        {
            // Indexes the underlying array directly, so i counts from the start of Array rather
            // than from Offset.
            get { return array[i]; }
        }

        public char[] Array
        {
            get { return array; }
        }

        public int Offset
        {
            get { return offset; }
        }

        public int Count
        {
            get { return count; }
        }

        public CharSegment(char[] array, int offset, int count)
        {
            this.array = array;
            this.offset = offset;
            this.count = count;
        }

        public override string ToString()
        {
            // Copies exactly the described slice into a new string; an offset or count outside the
            // array makes this throw.
            return new string(array, offset, count);
        }
    }
}

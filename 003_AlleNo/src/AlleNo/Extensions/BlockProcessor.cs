/*
 * Abstract base for processors that walk data-block and byte-buffer arrays, advancing both indices
 * by reference, and report completion through a flag.
 */
namespace AlleNo.Extensions
{
    internal abstract class BlockProcessor
    {
        protected bool isFinished;

        public abstract void Reset();

        public abstract void Process(DataBlock[] blocks, ref int blockIndex, int blockCount, byte[][] buffers, ref int bufferIndex, int bufferCount);

        public bool IsFinished()
        {
            // Only subclasses set this flag; this base class never changes it.
            return isFinished;
        }

        protected BlockProcessor()
        {
        }
    }
}

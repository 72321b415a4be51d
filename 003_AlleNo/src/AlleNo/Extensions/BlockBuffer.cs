/*
 * Holds a position, a length and a stride next to a jagged byte array. Only Position and Data can
 * change after construction, and nothing here checks the numbers or ties them to the array.
 */
namespace AlleNo.Extensions {
    internal sealed class BlockBuffer {
        private int      position;
        private readonly int      length;
        private readonly int      stride;
        private byte[][] data;

        /// <summary>
        /// Data is not set here and stays null until it is assigned.
        /// </summary>
        public BlockBuffer(int position, int length, int stride) {
            Position = position;
            this.stride = stride;
            this.length = length;
        }

        public int Position {
            get {
                return position;
            }

            set {
                position = value;
            }
        }

        public int Length {
            get {
                return length;
            }
        }

        public int Stride {
            get {
                return stride;
            }
        }

        public byte[][] Data {
            get {
                return data;
            }

            set {
                data = value;
            }
        }
    }
}

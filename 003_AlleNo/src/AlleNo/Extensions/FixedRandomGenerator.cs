using System;
using System.IO;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Returns the seed bytes in order and never repeats them. The position only grows, so one
    /// instance supplies a fixed total number of bytes.
    /// </summary>
    internal sealed class FixedRandomGenerator : pymntu
    {
        public static FixedRandomGenerator FromSeeds(params byte[][] seeds)
        {
            MemoryStream memoryStream = new MemoryStream();
            for (int i = 0; i < seeds.Length; i++)
            {
                try
                {
                    byte[] array = seeds[i];
                    memoryStream.Write(array, 0, array.Length);
                }
                catch (IOException)
                {
                    throw new ArgumentException(pymoah.vflain(pymsgz.mckicg(111140), pymsha.mckicj(1179)));
                }
            }
            return new FixedRandomGenerator(memoryStream.ToArray());
        }

        private FixedRandomGenerator(byte[] data)
        {
            this.data = data;
        }

        public override void NextBytes(byte[] buffer)
        {
            // A request past the end of data makes Array.Copy throw ArgumentException.
            Array.Copy(this.data, this.position, buffer, 0, buffer.Length);
            this.position += buffer.Length;
        }

        public override void NextBytes(byte[] buffer, int offset, int count)
        {
            Array.Copy(this.data, this.position, buffer, offset, count);
            this.position += count;
        }

        private byte[] data;

        private int position;
    }
}

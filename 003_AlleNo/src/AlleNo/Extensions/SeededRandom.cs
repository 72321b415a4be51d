/*
 * Acts as a random source that hands out the bytes of one joined seed in order. Any consumer
 * drawing the same amounts therefore gets the same values each time. Create joins the seed arrays,
 * and each NextBytes call continues where the previous one stopped.
 */
using System;
using System.IO;
using Babel.Licensing;

namespace AlleNo.Extensions
{
    /// <summary>
    /// A sequence against a given seed which will always produce the same returns.
    /// </summary>
    internal sealed class SeededRandom : SecureRandom
    {
        private byte[] seed;

        private int position;

        private SeededRandom(byte[] seed)
        {
            this.seed = seed;
        }

        public static SeededRandom Create(params byte[][] seeds)
        {
            MemoryStream memoryStream = new MemoryStream();
            // Seeds are appended in the order given; seeds of 3 and 5 bytes give one 8-byte
            // sequence.
            for (int index = 0; index < seeds.Length; index++)
            {
                try
                {
                    byte[] bytes = seeds[index];
                    memoryStream.Write(bytes, 0, bytes.Length);
                }
                catch (IOException)
                {
                    throw new ArgumentException(StringTable.Decrypt(StringKeys.Get(94685), IntTable.Get(1179)));
                }
            }

            return new SeededRandom(memoryStream.ToArray());
        }

        public override void NextBytes(byte[] array)
        {
            // There is no wrap-around: once position plus the requested length passes the seed's
            // end, Array.Copy throws ArgumentException.
            Array.Copy(seed, position, array, 0, array.Length);
            position += array.Length;
        }

        public override void NextBytes(byte[] array, int offset, int count)
        {
            Array.Copy(seed, position, array, offset, count);
            position += count;
        }
    }
}

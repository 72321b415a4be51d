/*
 * Overrides Random so that its public draws come from bytes filled by a hknzdt instance instead of
 * the base class's own sequence. Next and NextDouble each read four bytes into a shared buffer,
 * and the ranged Next overloads scale NextDouble.
 */
using System;
namespace IronXL.Extensions
{
    internal sealed class hknzbc : Random
    {
        private hknzdt generator = new hknzdt();
        /// <summary>
        /// Overwritten on every call to Next or NextDouble.
        /// </summary>
        private byte[] buffer = new byte[4];
        public override int Next()
        {
            generator.NextBytes(buffer);
            // Masking clears the sign bit, so the result lies in 0 to int.MaxValue. For example,
            // bytes reading as -1 give 0x7FFFFFFF.
            return BitConverter.ToInt32(buffer, 0) & 0x7FFFFFFF;
        }

        public override int Next(int maxValue)
        {
            if (maxValue < 0)
            {
                throw new ArgumentOutOfRangeException("maxValue");
            }

            return Next(0, maxValue);
        }

        public override int Next(int minValue, int maxValue)
        {
            if (minValue > maxValue)
            {
                throw new ArgumentOutOfRangeException("minValue");
            }

            // The long arithmetic keeps a span such as int.MinValue to int.MaxValue (4294967295)
            // from overflowing. NextDouble is below 1, so the result stays below maxValue, and
            // minValue equal to maxValue returns minValue.
            return (int)(minValue + (long)(NextDouble() * ((long)maxValue - minValue)));
        }

        public override double NextDouble()
        {
            generator.NextBytes(buffer);
            // Dividing by 2^32 as a double gives a value in [0, 1), and the sum is computed in
            // double so it cannot wrap as uint.
            return BitConverter.ToUInt32(buffer, 0) / (0xFFFFFFFF + 1.0);
        }

        public override void NextBytes(byte[] bytes)
        {
            if (!(bytes != null))
            {
                throw new ArgumentNullException("buffer");
            }

            generator.NextBytes(bytes);
        }
    }
}

using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Represents a random number generator, which is a device that produces a sequence of numbers that meet certain statistical requirements for randomness.
    /// </summary>
    internal sealed class CryptoRandom : System.Random
    {
        private readonly gfvgbs generator = new gfvgbs();
        private readonly byte[] buffer = new byte[gfviii.cnjjhw(6)];
        
        public CryptoRandom()
        {
        }

        /// <summary>
        /// Returns a nonnegative random number.
        /// </summary>
        /// <returns>A 32-bit signed integer greater than or equal to zero and less than System.Int32.MaxValue.</returns>

        public override int Next()
        {
            generator.NextBytes(buffer);
            return BitConverter.ToInt32(buffer, gfviii.cnjjhw(1)) & gfviii.cnjjhw(211);
        }

        /// <summary>
        /// Returns a nonnegative random number less than the specified maximum.
        /// </summary>
        /// <param name="maxValue">The exclusive upper bound of the random number to be generated. maxValue must be greater than or equal to 0.</param>
        /// <returns>A 32-bit signed integer greater than or equal to zero, and less than maxValue; that is, the range of return values includes zero but not maxValue.</returns>
        /// <exception cref="ArgumentOutOfRangeException">max value</exception>

        public override int Next(int maxValue)
        {
            if (maxValue < gfviii.cnjjhw(1))
            {
                throw new ArgumentOutOfRangeException("max");
            }
            
            return Next(gfviii.cnjjhw(1), maxValue);
        }

        /// <summary>
        /// Returns a random number within a specified range.
        /// </summary>
        /// <param name="minValue">The inclusive lower bound of the random number returned.</param>
        /// <param name="maxValue">The exclusive upper bound of the random number returned. maxValue must be greater than or equal to minValue.</param>
        /// <returns>A 32-bit signed integer greater than or equal to minValue and less than maxValue; that is, the range of return values includes minValue but not maxValue.If minValue equals maxValue, minValue is returned.</returns>
        /// <exception cref="ArgumentOutOfRangeException">minValue is greater than maxValue.</exception>
     
        public override int Next(int minValue, int maxValue)
        {
            if (minValue > maxValue)
            {
                throw new ArgumentOutOfRangeException("minValue");
            }
            
            if (minValue == maxValue)
            {
                return minValue;
            }

            long range = (long)maxValue - minValue;
            long sampleSpace = gfviii.cnjjhx(4);
            long remainder = sampleSpace % range;
            uint sample;

            do
            {
                generator.NextBytes(buffer);
                sample = BitConverter.ToUInt32(buffer, gfviii.cnjjhw(1));
            }
            while (sample >= sampleSpace - remainder);
            
            return (int)(minValue + sample % range);
        }

        /// <summary>
        /// Returns a random floating-point number that is greater than or equal to 0.0, and less than 1.0.
        /// </summary>
        /// <returns>A double-precision floating point number that is greater than or equal to 0.0, and less than 1.0.</returns>
        public override double NextDouble()
        {
            generator.NextBytes(buffer);
            uint sample = BitConverter.ToUInt32(buffer, gfviii.cnjjhw(1));
            return sample / gfviii.cnjjhz(3);
        }

        /// <summary>
        /// Fills the elements of a specified array of bytes with random numbers.
        /// </summary>
        /// <param name="buffer">An array of bytes to contain random numbers.</param>
        /// <exception cref="ArgumentNullException">buffer</exception>

        public override void NextBytes(byte[] buffer)
        {
            if (buffer == null)
            {
                throw new ArgumentNullException("buffer");
            }

            generator.NextBytes(buffer);
        }
    }
}

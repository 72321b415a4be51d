/*
 * Wraps one generator object and exposes helpers that fill or return random bytes, build strings
 * from a fixed character set, and return doubles and longs. The generator is either
 * default-constructed or built over a digest-based generator seeded from an int, and every method
 * draws from that same instance.
 */
using System;
using System.Text;

namespace IronXL.Extensions
{
    // Helper class to represent a random number generator

    internal sealed class Random
    {
        /// <summary>
        /// Public and mutable, and RandomString indexes it by byte modulo its length, so it must
        /// never be empty; with its 33 characters a byte of 200 gives index 2, which is 'e'.
        /// </summary>
        public static String Characters = "qwertyuiop[]asdfghjkl;'zxcvbnm,./";

        private SecureRandom generator;

        public Random()
        {
            generator = new SecureRandom();
        }

        public Random(int seed)
        {
            // BitConverter yields the int's four bytes in machine byte order, so the same seed
            // gives the same bytes only on machines with matching endianness.
            Byte[] seedBytes = BitConverter.GetBytes(seed);

            IRandomGenerator digestGenerator = new DigestRandomGenerator(new HashDigest());
            generator = new SecureRandom(digestGenerator);
            generator.SetSeed(seedBytes);
        }

        public void Seed(int seed)
        {
            generator.SetSeed(BitConverter.GetBytes(seed));
        }

        public String RandomString(int length)
        {
            if (length < 1)
            {
                throw new ArgumentOutOfRangeException("length");
            }

            StringBuilder builder = new StringBuilder();
            int characterCount = Characters.Length;
            // One random byte is drawn per output character.
            byte[] bytes = new byte[length];

            generator.NextBytes(bytes);
            for (int index = 0; index < length; index++)
            {
                builder.Append(Characters[bytes[index] % characterCount]);
            }

            return builder.ToString();
        }

        public Byte[] RandomBytes(int length)
        {
            if (length < 1)
            {
                throw new ArgumentOutOfRangeException("length");
            }

            byte[] bytes = new byte[length];

            generator.NextBytes(bytes);

            return bytes;
        }

        public void GetBytes(Byte[] buffer, Int32 offset, Int32 count)
        {
            if (buffer == null)
            {
                throw new ArgumentNullException("buffer");
            }
            if (offset < 0)
            {
                throw new ArgumentOutOfRangeException("offset");
            }
            // The count must fit after the offset; for a 10-byte buffer at offset 8, count may be
            // at most 2.
            if (count < 0 || buffer.Length - offset < count)
            {
                throw new ArgumentOutOfRangeException("bytes");
            }

            generator.NextBytes(buffer, offset, count);
        }

        public Double NextDouble()
        {
            return generator.NextDouble();
        }

        public Double GetSecureNextDouble()
        {
            return generator.NextSecureDouble();
        }

        public Int64 NextInt64()
        {
            return generator.NextLong();
        }

        public Double NextDouble(Int32 minValue, Int32 maxValue)
        {
            return generator.Next(minValue, maxValue);
        }
    }
}

/*
 * Turns one shared generator into random strings, byte arrays and numbers. Each public method
 * checks its arguments and then draws from the same `generator` field, so every call advances one
 * common sequence. The seeded constructor builds the generator over a source object and feeds it
 * the seed's bytes before any draw. `Seed` can later feed new seed bytes to that same generator.
 */
using AlleNo.Extensions;
using System;
using System.Linq;
using System.Text;

namespace Babel.Licensing
{
    internal sealed class Rnd
    {
        public static string Alphabet = qqyoen.nqiuyv(qqytdy.bvtfwe(81499), qqytdz.bvtfwh(1372));
        private qqynxy generator;
        public Rnd() { generator = new qqynxy(); }
        public Rnd(int seed)
        {
            var seedBytes = BitConverter.GetBytes(seed);
            qqynys source = new qqynyr(new qqyoad());
            generator = new qqynxy(source);
            // The seed reaches the generator as the four bytes of the int, not as a number.
            generator.ewlwnk(seedBytes);
        }

        public void Seed(int seed) { generator.ewlwnk(BitConverter.GetBytes(seed)); }
        public string String(int length)
        {
            if (length <= 0)
                throw new ArgumentOutOfRangeException(qqyoen.nqiuyv(qqytdy.bvtfwe(81419), qqytdz.bvtfwh(1368)));

            // One random byte is drawn for each output character.
            byte[] bytes = new byte[length];
            generator.NextBytes(bytes);
            StringBuilder builder = new StringBuilder();
            int alphabetLength = Alphabet.Length;
            for (int index = 0; index < length; index++)
            {
                // A byte picks its character by remainder: with a 62-character alphabet, byte 200
                // gives index 200 % 62 = 14.
                builder.Append(Alphabet[bytes[index] % alphabetLength]);
            }
            return builder.ToString();
        }

        public byte[] Array(int size)
        {
            if (size <= 0)
                throw new ArgumentOutOfRangeException(qqyoen.nqiuyv(qqytdy.bvtfwe(81438), qqytdz.bvtfwh(1369)));

            byte[] bytes = new byte[size];
            generator.NextBytes(bytes);
            return bytes;
        }

        public void Fill(byte[] array, int start, int count)
        {
            if (array == null)
                throw new ArgumentNullException(qqyoen.nqiuyv(qqytdy.bvtfwe(81515), qqytdz.bvtfwh(271)));

            if (start < 0)
                throw new ArgumentOutOfRangeException(qqyoen.nqiuyv(qqytdy.bvtfwe(81531), qqytdz.bvtfwh(1370)));

            // Comparing against `array.Length - start` avoids the overflow `start + count` could
            // hit. For example, with length 10, start 8 and count 3, 2 < 3 throws.
            if (count < 0 || array.Length - start < count)
                throw new ArgumentOutOfRangeException(qqyoen.nqiuyv(qqytdy.bvtfwe(81483), qqytdz.bvtfwh(1371)));

            generator.NextBytes(array, start, count);
        }

        public double Double()
        {
            return generator.NextDouble();
        }
        public double Int()
        {
            return generator.ewlwnl();
        }
        public long Long()
        {
            return generator.ewlwnm();
        }
        /// <summary>
        /// The bounds go to the generator unchecked, and the integer result is widened to double.
        /// </summary>
        public double Int(int min, int max)
        {
            return generator.Next(min, max);
        }
    }
}

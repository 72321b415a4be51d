/*
 * Computes a seeded hash of a byte range into two 64-bit state words and exposes them as a byte
 * array or a Guid. ComputeHash validates the range, then HashCore resets both words from the seed.
 * It folds in the whole chunks, then the leftover tail bytes, and finishes with a length and
 * mixing step. Bytes then copies the words out. Because HashCore reinitialises the state on each
 * call, the same seed and input give the same output every time. Reading Bytes or ToGuid before
 * any ComputeHash returns the default zero words.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed class LicenseServer
    {
        /// <summary>
        /// Random for each instance made with the parameterless constructor, so two such instances
        /// hash the same data differently.
        /// </summary>
        private UInt32 _seed;
        private UInt64 _highWord;
        private UInt64 _lowWord;

        private static UInt64 _firstMultiplier = (UInt64)pymsha.mckick(2);
        private static UInt64 _secondMultiplier = (UInt64)pymsha.mckick(3);

        /// <summary>
        /// Builds a fresh array on every read, so callers can change the result without touching
        /// the hash state.
        /// </summary>
        public Byte[] Bytes
        {
            get
            {
                Byte[] bytes = new Byte[pymsha.mckicj(36)];
                Array.Copy(BitConverter.GetBytes(_highWord), 0, bytes, 0, pymsha.mckicj(12));
                Array.Copy(BitConverter.GetBytes(_lowWord), 0, bytes, pymsha.mckicj(12), pymsha.mckicj(12));
                return bytes;
            }
        }

        public LicenseServer()
        {
            Random rnd = new Random();
            Byte[] bytes = new Byte[4];
            rnd.NextBytes(bytes);
            _seed = (UInt32)BitConverter.ToInt32(bytes, 0);
        }

        public LicenseServer(Int32 seed)
        {
            // Negative seeds are reinterpreted bit for bit, so -1 and UInt32.MaxValue produce the
            // same hash.
            _seed = (UInt32)seed;
        }

        public Byte[] ComputeHash(Byte[] data, Int32 offset, Int32 count)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));
            if (offset < 0) throw new ArgumentOutOfRangeException();
            // Together with the next check, this requires offset + count to be at most
            // data.Length. The check is written as a subtraction so a large offset cannot
            // overflow. For example, with Length 10, count 4 and offset 7, the check fails because
            // 10 - 4 = 6 is less than 7.
            if (count < 0 || count > data.Length) throw new ArgumentException();
            if (data.Length - count < offset) throw new ArgumentException();
            HashCore(data, offset, count);
            return Bytes;
        }

        public Guid ToGuid()
        {
            // Guid's byte-array constructor accepts only a 16-byte array, so this works only when
            // Bytes has that length.
            return new Guid(Bytes);
        }

        private void HashCore(Byte[] data, Int32 start, Int32 count)
        {
            // The loop handles only whole chunks; the remainder is handled by the switch below.
            Int32 chunkCount = count / pymsha.mckicj(36);
            _highWord = _seed;
            _lowWord = _seed;
            for (Int32 i = 0; i < chunkCount; i++)
            {
                // Each chunk gives two 64-bit lanes read from fixed positions within it.
                // ReadUInt64 throws if a read runs past the array.
                UInt64 first = BitHelper.ReadUInt64(data, start + pymsha.mckicj(12) * (pymsha.mckicj(4) * i));
                UInt64 second = BitHelper.ReadUInt64(data, start + pymsha.mckicj(12) * (pymsha.mckicj(4) * i + 1));
                first *= _firstMultiplier;
                first = BitHelper.RotateLeft(first, pymsha.mckicj(311));
                first *= _secondMultiplier;
                // Each lane is scrambled on its own, folded into its word, then cross-added with
                // the other word, so both words depend on every chunk.
                _highWord ^= first;
                _highWord = BitHelper.RotateLeft(_highWord, pymsha.mckicj(317));
                _highWord += _lowWord;
                _highWord = _highWord * (UInt64)pymsha.mckicj(3) + (UInt64)pymsha.mckicj(1854);
                second *= _secondMultiplier;
                second = BitHelper.RotateLeft(second, pymsha.mckicj(302));
                second *= _firstMultiplier;
                _lowWord ^= second;
                _lowWord = BitHelper.RotateLeft(_lowWord, pymsha.mckicj(311));
                _lowWord += _highWord;
                _lowWord = _lowWord * (UInt64)pymsha.mckicj(3) + (UInt64)pymsha.mckicj(1853);
            }
            // Points at the first byte after the last whole chunk.
            Int32 offset = start + (chunkCount * pymsha.mckicj(36));
            UInt64 chunkHash = 0;
            UInt64 dataHash = 0;
            // Cases fall through with goto from the highest down, so case n takes in every tail
            // byte below it. The upper cases build chunkHash, which is mixed into _lowWord, and
            // the lower ones build dataHash, which is mixed into _highWord. A value outside 0 to
            // 15 reaches default and throws.
            switch (count & pymsha.mckicj(33))
            {
                case 15: chunkHash ^= (UInt64)data[offset + pymsha.mckicj(35)] << pymsha.mckicj(34); goto case 14;
                case 14: chunkHash ^= (UInt64)data[offset + pymsha.mckicj(26)] << pymsha.mckicj(44); goto case 13;
                case 13: chunkHash ^= (UInt64)data[offset + pymsha.mckicj(13)] << pymsha.mckicj(31); goto case 12;
                case 12: chunkHash ^= (UInt64)data[offset + pymsha.mckicj(28)] << pymsha.mckicj(287); goto case 11;
                case 11: chunkHash ^= (UInt64)data[offset + pymsha.mckicj(27)] << pymsha.mckicj(36); goto case 10;
                case 10: chunkHash ^= (UInt64)data[offset + pymsha.mckicj(29)] << pymsha.mckicj(12); goto case 9;
                case 9:
                    chunkHash ^= data[offset + pymsha.mckicj(12)];
                    chunkHash *= _secondMultiplier;
                    chunkHash = BitHelper.RotateLeft(chunkHash, pymsha.mckicj(302));
                    chunkHash *= _firstMultiplier;
                    _lowWord ^= chunkHash;
                    goto case 8;
                case 8: dataHash ^= (UInt64)data[offset + pymsha.mckicj(23)] << pymsha.mckicj(290); goto case 7;
                case 7: dataHash ^= (UInt64)data[offset + pymsha.mckicj(9)] << pymsha.mckicj(34); goto case 6;
                case 6: dataHash ^= (UInt64)data[offset + pymsha.mckicj(3)] << pymsha.mckicj(44); goto case 5;
                case 5: dataHash ^= (UInt64)data[offset + pymsha.mckicj(6)] << pymsha.mckicj(31); goto case 4;
                case 4: dataHash ^= (UInt64)data[offset + pymsha.mckicj(5)] << pymsha.mckicj(287); goto case 3;
                case 3: dataHash ^= (UInt64)data[offset + pymsha.mckicj(4)] << pymsha.mckicj(36); goto case 2;
                case 2: dataHash ^= (UInt64)data[offset + 1] << pymsha.mckicj(12); goto case 1;
                case 1:
                    dataHash ^= data[offset];
                    dataHash *= _firstMultiplier;
                    dataHash = BitHelper.RotateLeft(dataHash, pymsha.mckicj(311));
                    dataHash *= _secondMultiplier;
                    _highWord ^= dataHash;
                    break;
                case 0:
                    break;
                default:
                    throw new InvalidOperationException();
            }
            // Zero tail bytes leave chunkHash and dataHash at 0, so xoring in count is what
            // separates, for example, inputs of one and two zero bytes.
            _highWord ^= (UInt64)count;
            _lowWord ^= (UInt64)count;
            // The cross-adds before and after Mix make each final word depend on both words.
            _highWord += _lowWord;
            _lowWord += _highWord;
            _highWord = Mix(_highWord);
            _lowWord = Mix(_lowWord);
            _highWord += _lowWord;
            _lowWord += _highWord;
        }

        /// <summary>
        /// Alternating xor-shifts and multiplies spread the high bits down into the low bits. The
        /// caller then cross-adds the results.
        /// </summary>
        private static UInt64 Mix(UInt64 value)
        {
            value ^= value >> pymsha.mckicj(302);
            value *= (UInt64)pymsha.mckick(0);
            value ^= value >> pymsha.mckicj(302);
            value *= (UInt64)pymsha.mckick(1);
            value ^= value >> pymsha.mckicj(302);
            return value;
        }
    }
}

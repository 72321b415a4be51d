/*
 * Implements a byte-at-a-time stream cipher behind the .NET SymmetricAlgorithm and
 * ICryptoTransform interfaces. StreamCipher stores and checks the raw key, or makes a random one
 * on demand, and passes a copy of it to a new transform from CreateEncryptor or CreateDecryptor.
 * StreamCipherKeys holds the changing cipher state as an array of 32-bit words. InitializeKeys
 * packs key bytes into that array, UpdateKeys advances it by one byte, and KeyStreamByte derives
 * the next key-stream byte from it. InitializeKeys must run before the other three methods, and
 * the decryptor's Dispose resets the state through ClearKeys.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace AlleNo.Extensions
{
    internal abstract class StreamCipherBase : SymmetricAlgorithm
    {
        protected StreamCipherBase()
        {
        }
    }

    internal class StreamCipherKeys
    {
        /// <summary>
        /// Cipher state. It is null until InitializeKeys allocates it, so KeyStreamByte, UpdateKeys
        /// and ClearKeys all depend on that call coming first.
        /// </summary>
        private uint[] keys;

        protected byte KeyStreamByte()
        {
            // Masks one state word and forces fixed bits into it, multiplies the result by a
            // variant of itself, and shifts the product down, keeping the low byte. The state is
            // only read here, never changed.
            var temp = (int)keys[qqytdz.bvtfwh(5)] & qqytdz.bvtfwh(2250) | qqytdz.bvtfwh(5);
            return (byte)((uint)(temp * (temp ^ qqytdz.bvtfwh(0))) >> qqytdz.bvtfwh(9));
        }

        protected void InitializeKeys(byte[] key)
        {
            if (key == null)
            {
                throw new ArgumentNullException(qqytdy.bvtfwe(491573));
            }

            var length = key.Length;
            // A key of any other length is rejected before the state array is allocated, so a
            // failed call leaves the earlier state as it was.
            if (length != qqytdz.bvtfwh(28))
            {
                throw new InvalidOperationException(qqytdy.bvtfwe(491533));
            }

            keys = new uint[qqytdz.bvtfwh(6)];

            // Each assigned state word is built from four key bytes. The first byte is shifted
            // highest and the last fills the low byte, so the order of bytes in the key sets the
            // starting state.
            keys[qqytdz.bvtfwh(1)] = (uint)key[qqytdz.bvtfwh(6)] << qqytdz.bvtfwh(383) |
                                     (uint)key[qqytdz.bvtfwh(5)] << qqytdz.bvtfwh(30) |
                                     (uint)key[qqytdz.bvtfwh(0)] << qqytdz.bvtfwh(9) |
                                     key[qqytdz.bvtfwh(1)];
            keys[qqytdz.bvtfwh(0)] = (uint)key[qqytdz.bvtfwh(16)] << qqytdz.bvtfwh(383) |
                                     (uint)key[qqytdz.bvtfwh(8)] << qqytdz.bvtfwh(30) |
                                     (uint)key[qqytdz.bvtfwh(4)] << qqytdz.bvtfwh(9) |
                                     key[qqytdz.bvtfwh(7)];
            keys[qqytdz.bvtfwh(5)] = (uint)key[qqytdz.bvtfwh(21)] << qqytdz.bvtfwh(383) |
                                     (uint)key[qqytdz.bvtfwh(18)] << qqytdz.bvtfwh(30) |
                                     (uint)key[qqytdz.bvtfwh(22)] << qqytdz.bvtfwh(9) |
                                     key[qqytdz.bvtfwh(9)];
        }

        protected void UpdateKeys(byte value)
        {
            // The words advance as a chain. The first word mixes in the byte, and its low byte is
            // then added to the second word. The second word gets a multiply-and-add step, and its
            // top bits feed the third word. Each step reads the word just updated, so this order
            // must be kept.
            keys[qqytdz.bvtfwh(1)] = qqyoxt.fvbdmw(keys[qqytdz.bvtfwh(1)], value);
            keys[qqytdz.bvtfwh(0)] = keys[qqytdz.bvtfwh(0)] + (byte)keys[qqytdz.bvtfwh(1)];
            keys[qqytdz.bvtfwh(0)] = keys[qqytdz.bvtfwh(0)] * (uint)qqytdz.bvtfwh(3654) + (uint)qqytdz.bvtfwh(0);
            keys[qqytdz.bvtfwh(5)] = qqyoxt.fvbdmw(keys[qqytdz.bvtfwh(5)], (byte)(keys[qqytdz.bvtfwh(0)] >> qqytdz.bvtfwh(383)));
        }

        protected void ClearKeys()
        {
            // Overwrites the state words with a fixed value so the key-derived state does not stay
            // in memory after Dispose. The array itself stays allocated.
            keys[qqytdz.bvtfwh(1)] = (uint)qqytdz.bvtfwh(1);
            keys[qqytdz.bvtfwh(5)] = (uint)qqytdz.bvtfwh(1);
            keys[qqytdz.bvtfwh(0)] = (uint)qqytdz.bvtfwh(1);
        }
    }

    internal sealed partial class StreamCipherDecryptor : StreamCipherKeys, ICryptoTransform
    {
        internal StreamCipherDecryptor(byte[] key)
        {
            InitializeKeys(key);
        }


        public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
        {
            var output = new byte[inputCount];
            // Writes all remaining input into a new array of exactly inputCount bytes through
            // TransformBlock, so the final block continues from the same key state as earlier
            // blocks.
            TransformBlock(inputBuffer, inputOffset, inputCount, output, qqytdz.bvtfwh(1));

            return output;
        }

        public bool CanReuseTransform => qqytdz.bvtfwh(0) != 0;


        public int InputBlockSize => qqytdz.bvtfwh(0);


        public int OutputBlockSize => qqytdz.bvtfwh(0);


        public bool CanTransformMultipleBlocks => qqytdz.bvtfwh(0) != 0;

        public void Dispose()
        {
            ClearKeys();
        }
    }

    internal sealed class StreamCipher : StreamCipherBase
    {
        /// <summary>
        /// Raw key bytes. The field is null until a key is set or generated; the Key getter fills
        /// it on demand.
        /// </summary>
        private byte[] keyBytes;

        public override int BlockSize
        {
            get { return qqytdz.bvtfwh(9); }
            set
            {
                // Only one block size is accepted, and setting any other value throws instead of
                // being ignored.
                if (value != qqytdz.bvtfwh(9))
                {
                    throw new CryptographicException(qqytdy.bvtfwe(491541));
                }
            }
        }

        public override KeySizes[] LegalKeySizes
        {
            get
            {
                var sizes = new KeySizes[qqytdz.bvtfwh(0)];
                sizes[qqytdz.bvtfwh(1)] = new KeySizes(qqytdz.bvtfwh(292), qqytdz.bvtfwh(292), qqytdz.bvtfwh(1));
                return sizes;
            }
        }

        /// <summary>
        /// Left empty because none of the shown transforms take an IV.
        /// </summary>
        public override void GenerateIV()
        {
        }

        public override KeySizes[] LegalBlockSizes
        {
            get
            {
                var sizes = new KeySizes[qqytdz.bvtfwh(0)];
                sizes[qqytdz.bvtfwh(1)] = new KeySizes(qqytdz.bvtfwh(9), qqytdz.bvtfwh(9), qqytdz.bvtfwh(1));
                return sizes;
            }
        }

        public override byte[] Key
        {
            get
            {
                if (keyBytes == null)
                {
                    GenerateKey();
                }

                // Callers get a clone, so changing the returned array cannot alter the stored key.
                return ((byte[])keyBytes.Clone());
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException(qqytdy.bvtfwe(491643));
                }

                if (value.Length != qqytdz.bvtfwh(28))
                {
                    throw new CryptographicException(qqytdy.bvtfwe(491633));
                }

                // Stores a clone, so the caller can change or clear its own array later without
                // affecting this instance.
                keyBytes = (byte[])value.Clone();
            }
        }

        public override void GenerateKey()
        {
            var buffer = new byte[qqytdz.bvtfwh(28)];
            keyBytes = buffer;

            // Fills the key from the platform's cryptographic random generator, which is disposed
            // right after use.
            using (var generator = RandomNumberGenerator.Create()) generator.GetBytes(keyBytes);
        }

        public override ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV)
        {
            keyBytes = rgbKey;
            // Reading Key returns a clone of rgbKey, or a newly generated key when rgbKey is null.
            // rgbIV is ignored.
            return (new qqyowq(Key));
        }

        public override ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV)
        {
            keyBytes = rgbKey;
            // The key length is checked again in InitializeKeys, so a wrong-sized rgbKey throws
            // there.
            return (new StreamCipherDecryptor(Key));
        }
    }
}

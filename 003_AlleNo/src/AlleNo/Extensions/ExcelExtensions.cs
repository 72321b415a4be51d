/*
 * Computes an MD5 digest in managed code and defines two classes that expose an assembly, a
 * timestamp, a name and several setting strings through the same imdkez members. A call to md5
 * resets the four chaining words and pads the input. For each 64-byte block it loads sixteen words
 * into a shared buffer and then runs the 64 steps that fold that buffer into the chaining words.
 * imdkdt holds editable values, while imdkds takes a read-only copy of any imdkez when it is
 * constructed.
 */
using System;
using System.Text;
using System.Reflection;
using System.Runtime.Loader;
using System.Runtime;
using System.Runtime.CompilerServices;

using System.Security.Cryptography;

#pragma warning disable
namespace AlleNo.Extensions
{
    #region 64bit Compatible Md5
    /// <summary>
    /// Keeps its working state in fields, so calls on the same instance share h0–h3, buffer and
    /// mdata and must not overlap.
    /// </summary>
    internal sealed class imdkdr
    {
        /// <summary>
        /// Holds one additive constant per step, indexed by the step number i in md5_alg.
        /// </summary>
        private readonly UInt32[] SinTable = new UInt32[] { 0xd76aa478, 0xe8c7b756, 0x242070db, 0xc1bdceee,0xf57c0faf, 0x4787c62a, 0xa8304613, 0xfd469501,0x698098d8, 0x8b44f7af, 0xffff5bb1, 0x895cd7be,0x6b901122, 0xfd987193, 0xa679438e, 0x49b40821,0xf61e2562, 0xc040b340, 0x265e5a51, 0xe9b6c7aa,0xd62f105d, 0x2441453, 0xd8a1e681, 0xe7d3fbc8,0x21e1cde6, 0xc33707d6, 0xf4d50d87, 0x455a14ed,0xa9e3e905, 0xfcefa3f8, 0x676f02d9, 0x8d2a4c8a,0xfffa3942, 0x8771f681, 0x6d9d6122, 0xfde5380c,0xa4beea44, 0x4bdecfa9, 0xf6bb4b60, 0xbebfbc70,0x289b7ec6, 0xeaa127fa, 0xd4ef3085, 0x4881d05,0xd9d4d039, 0xe6db99e5, 0x1fa27cf8, 0xc4ac5665,0xf4292244, 0x432aff97, 0xab9423a7, 0xfc93a039,0x655b59c3, 0x8f0ccc92, 0xffeff47d, 0x85845dd1,0x6fa87e4f, 0xfe2ce6e0, 0xa3014314, 0x4e0811a1,0xf7537e82, 0xbd3af235, 0x2ad7d2bb, 0xeb86d391 };

        /// <summary>
        /// Holds the left-rotate amount for each of the 64 steps, with four values repeating in
        /// each group of sixteen.
        /// </summary>
        private readonly Int32[] shifts = new Int32[] { 7, 12, 17, 22, 7, 12, 17, 22, 7, 12, 17, 22, 7, 12, 17, 22, 5, 9, 14, 20, 5, 9, 14, 20, 5, 9, 14, 20, 5, 9, 14, 20, 4, 11, 16, 23, 4, 11, 16, 23, 4, 11, 16, 23, 4, 11, 16, 23, 6, 10, 15, 21, 6, 10, 15, 21, 6, 10, 15, 21, 6, 10, 15, 21 };

        /// <summary>
        /// Holds the chaining words, which each md5 call resets and each block adds into.
        /// </summary>
        private UInt32 h0;
        private UInt32 h1;
        private UInt32 h2;
        private UInt32 h3;

        /// <summary>
        /// Holds the current 64-byte block as sixteen words; md5_phase1 fills it and md5_alg reads
        /// it.
        /// </summary>
        private readonly UInt32[] buffer = new UInt32[16];

        /// <summary>
        /// Stores the input so that md5_inittail can pad it without a parameter.
        /// </summary>
        private Byte[] mdata;

        /// <summary>
        /// Encodes the string as UTF-8 first, so strings with the same characters give the same
        /// digest.
        /// </summary>
        public byte[] md5(String s)
        {
            return md5(Encoding.UTF8.GetBytes(s));
        }



        public byte[] md5(Byte[] data)
        {
            byte[] resdata;

            UInt32 len, i;

            mdata = data;

            h0 = 0x67452301;
            h1 = 0xefcdab89;
            h2 = 0x98badcfe;
            h3 = 0x10325476;

            // Builds a copy of the input whose length is a multiple of 64 bytes, with the end
            // marker and the bit length appended.
            var hash_tail = md5_inittail();

            //计算填充后的长度
            len = (UInt32)(hash_tail.Length * 8) / 32;


            // Shifting the word count right by four gives the number of 64-byte blocks; a 3-byte
            // input pads to 16 words, which is one block.
            for (i = 0; i < (len >> 4); i++)
            {

                // Must run before md5_alg, because md5_alg only reads the buffer filled here.
                md5_phase1(hash_tail, i);

                md5_alg();

            }

            resdata = new Byte[16];

            // BitConverter writes each word in the platform byte order, which is little-endian on
            // common .NET platforms.
            Buffer.BlockCopy(BitConverter.GetBytes(h0), 0, resdata, 0, 4);

            Buffer.BlockCopy(BitConverter.GetBytes(h1), 0, resdata, 4, 4);

            Buffer.BlockCopy(BitConverter.GetBytes(h2), 0, resdata, 8, 4);

            Buffer.BlockCopy(BitConverter.GetBytes(h3), 0, resdata, 12, 4);


            return resdata;
        }

        private void md5_alg()
        {
            // Initialize hash value for this chunk:
            UInt32 A = h0,
                B = h1,
                C = h2,
                D = h3,
                F = 0;
            Int32 g = 0;
            // Main loop:
            for (Int32 i = 0; i < 64; i++)
            {
                // Each group of sixteen steps uses its own mixing function and its own order for
                // picking message words.
                if (i >= 0 && i <= 15)
                {
                    F = (B & C) | ((~B) & D);
                    g = i;
                }
                else if (i >= 16 && i <= 31)
                {
                    F = (B & D) | (C & (~D));
                    // Picks words in a stride-5 order; for example, i=17 gives (85+1)%16=6.
                    g = (5 * i + 1) % 16;
                }
                else if (i >= 32 && i <= 47)
                {
                    F = B ^ C ^ D;
                    g = (3 * i + 5) % 16;
                }
                else if (i >= 48 && i <= 63)
                {
                    F = (C ^ (B | (~D)));
                    g = 7 * i % 16;
                }

                // Rotates the four working words, so the newly mixed value lands in B and the old
                // D becomes A.
                UInt32 dTemp = D;
                D = C;
                C = B;
                UInt32 temp = A + F + SinTable[i] + buffer[g];
                // Rotates left by shifts[i]; UInt32 arithmetic wraps modulo 2^32, which the sums
                // depend on.
                temp = (temp << shifts[i]) | (temp >> (32 - shifts[i]));
                B = B + temp;
                A = dTemp;
            }

            // Adds the block's result into the chaining state instead of replacing it, so every
            // block affects the digest.
            h0 += A;
            h1 += B;
            h2 += C;
            h3 += D;
        }

        private void md5_phase1(Byte[] data, UInt32 phase)
        {
            // Turns the block index into a byte offset; block 2 starts at byte 128.
            phase = phase << 6;

            for (UInt32 j = 0; j < 64; j += 4)
            {           //补位 数据按照UINT32存储
                        //位补满后 将4个8位数据拼成UINT32

                buffer[(Int32)(j >> 2)] =
                    (UInt32)(data[phase + (j + 3)] << (24)) |
                    (UInt32)(data[phase + (j + 2)] << (16)) |
                    (UInt32)(data[phase + (j + 1)] << (8)) |
                    (data[phase + (j)]);

            }
        }

        /// <summary>
        /// The padded length is the data plus at least one byte plus eight length bytes, rounded to
        /// a multiple of 64; 3 bytes pad to 64, and 56 or 60 bytes pad to 128.
        /// </summary>
        private Byte[] md5_inittail()
        {
            Int32 k = 448 - (mdata.Length * 8 % 512);

            //确保填充后的长度符合要求（512）
            UInt32 padding = (UInt32)((k + 512) % 512);
            // When the data already ends 8 bytes short of a block, a whole 64-byte block of
            // padding is added, because the 0x80 marker needs room.
            if (padding == 0)
            {
                padding = 512;
            }

            //填充后的长度
            UInt32 len = (UInt32)(mdata.Length + (long)(padding / 8) + 8);

            Byte[] tail = new Byte[len];

            for (Int32 i = 0; i < mdata.Length; i++)
            {
                tail[i] = mdata[i];
            }

            //首位补“1” 在0x80中 1为1000 0000
            tail[mdata.Length] |= 0x80;

            // The length is stored in bits, not bytes, and it spans all 64 bits.
            UInt64 bits = (UInt64)mdata.Length * 8;

            //补64位 用整个数据长度占位  十六进制0xFF为 1111 1111
            for (Int32 i = 8; i > 0; i--)
            {
                // Writes the length least significant byte first: for i=8 the lowest byte goes to
                // len-8.
                tail[len - i] = (Byte)((bits >> ((8 - i) * 8)) & 0xFF);
            }

            return tail;
        }
    }
    #endregion

    /// <summary>
    /// Copies the values of an imdkez once at construction and never changes them afterwards.
    /// </summary>
    internal class imdkds : imdkez
    {
        private readonly Assembly assembly;

        private readonly DateTime timestamp;

        private readonly string fixedName;

        private readonly string name;

        private readonly string firstSetting;

        private readonly string secondSetting;

        private readonly string thirdSetting;

        private readonly string fourthSetting;

        private readonly string fixedSetting;

        public Assembly viqwwt { get { return assembly; } }

        public DateTime viqwwu { get { return timestamp; } }

        /// <summary>
        /// Returns the value from imdkgv.cmwfsd, not the source's viqwwv; the source's viqwwv is
        /// exposed through viqwws instead.
        /// </summary>
        public string viqwwv { get { return fixedName; } }

        public string viqwws { get { return name; } }

        public string viqwww { get { return firstSetting; } }

        public string viqwwx { get { return secondSetting; } }

        public string viqwwy { get { return thirdSetting; } }

        public string viqwwz { get { return fourthSetting; } }

        public string viqwxa { get { return fixedSetting; } }

        public imdkds(imdkez ka)
        {
            assembly = ka.viqwwt;
            secondSetting = ka.viqwwx;
            fixedSetting = ka.viqwxa;
            // Reads the source timestamp once; from an imdkdt source this fixes the UTC time at
            // the moment of copying.
            timestamp = ka.viqwwu;
            fourthSetting = ka.viqwwz;
            fixedName = imdkgv.cmwfsd(18857);
            name = ka.viqwwv;
            thirdSetting = ka.viqwwy;
            firstSetting = ka.viqwww;
        }
    }

    /// <summary>
    /// Offers mutable name and setting values; viqwwt and viqwwu are computed each time they are
    /// read.
    /// </summary>
    internal class imdkdt : imdkez
    {
        private string name;

        public Assembly viqwwt { get { return typeof(imdkdt).Assembly; } }

        /// <summary>
        /// Returns a new UTC time on every read.
        /// </summary>
        public DateTime viqwwu { get { return System.DateTime.UtcNow; } }

        public string viqwwv { get { return name; } set { name = value; } }

        public string viqwww { get { return firstSetting; } set { firstSetting = value; } }

        public string viqwwx { get { return secondSetting; } set { secondSetting = value; } }

        public string viqwwy { get { return thirdSetting; } set { thirdSetting = value; } }

        public string viqwwz { get { return fourthSetting; } set { fourthSetting = value; } }

        public string viqwxa { get { return fixedSetting; } }

        /// <summary>
        /// Takes its default from imdkgv.cmwfsd until a setter replaces it.
        /// </summary>
        private string firstSetting = imdkgv.cmwfsd(10687);

        private string secondSetting = imdkgv.cmwfsd(10666);

        private string thirdSetting = imdkgv.cmwfsd(10589);

        private string fourthSetting = imdkgv.cmwfsd(10550);

        private readonly string fixedSetting = imdkgv.cmwfsd(10531);

        public imdkdt(string a)
        {
            viqwwv = a;
        }
    }

}

#pragma warning restore IDE1006 // 命名样式

/*
 * FileMS gives a read-only, block-buffered view over a wrapped stream whose total length is fixed
 * when it is built. Read fills the caller's array from encryptedData. It calls loadBytes whenever
 * no block is held and drops the block each time the position reaches a block boundary, so
 * lastPos, encryptedData and totalMem together track progress. The symmetric algorithm is built
 * once in the constructor from the hkobsx argument. Base64XL turns a string into text through the
 * character table map1 and back through the lookup string map2, working in fixed-size groups of
 * bytes and characters.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System.Text;
using System.Collections;
using System.Text.RegularExpressions;

namespace IronXL.Extensions
{
    internal sealed partial class FileMS : Stream
    {
        private int lastIndex;
        /// <summary>
        /// lastPos is the logical read position, from zero up to totalMem, which is the length
        /// passed to the constructor; Available derives the remaining count from both.
        /// </summary>
        private long lastPos = 0, totalMem;
        private hkobru registereddocstream;
        /// <summary>
        /// Holds the block now loaded; null means the next Read must call loadBytes before it
        /// copies anything.
        /// </summary>
        private Byte[] encryptedData;
        private SymmetricAlgorithm enccrypt;

        private hkobsx enc;

        public FileMS(hkobru sr, long sze,
        hkobsx e)
            : base()
        {
            try
            {
                totalMem = sze;
                this.registereddocstream = sr;
                this.enc = e;
                // The algorithm instance is created from fields of e before any read; a
                // CryptographicException from this call is passed on to the caller.
                this.enccrypt = e.yvspjb(e.rsqjvk.whpegt.xpcywo, e.rsqjvk.whpegt.xpcywl, e.rsqjvj, e.rsqjvk.whpegt.xpcywr);
            }
            catch (CryptographicException s)
            {
                throw s;
            }
        }

        /// <summary>
        /// Returns the byte as a value from 0 to 255, or -1 when Read delivers no byte, which
        /// happens once lastPos reaches totalMem.
        /// </summary>
        public int ReadByte()
        {
            Byte[] b = new Byte[1];
            if (Read(b) != 1)
            {
                return -1;
            }
            return (int)b[0];
        }

        public int Read(byte[] b)
        {
            return Read(b, 0, b.Length);
        }

        public override Int32 Read(Byte[] b, Int32 offset, Int32 len)
        {
            Int32 curpos = 0;
            // Loops until the request is filled or no bytes remain, so one call can span several
            // loaded blocks; the return value is the sum of all copied chunks and is 0 at the end
            // of the data.
            while (len > 0)
            {
                if (Available() <= 0)
                {
                    break;
                }
                if (encryptedData == null)
                {
                    try
                    {
                        // A CryptographicException during loading is rethrown as NPOI's
                        // EncryptedDocumentException with the same message.
                        encryptedData = loadBytes();
                    }
                    catch (CryptographicException excep)
                    {
                        throw new NPOI.EncryptedDocumentException(excep.Message);
                    }
                }
                // The masked lastPos is the offset inside the current block, and t is the number
                // of block bytes still unread from there.
                int t = (int)(hkocwy.eudxrm(168) - (lastPos & hkocwy.eudxrm(281)));

                // The copy size is the smallest of what is left in the block, what the caller
                // still wants and what remains in the data, so a copy never runs past totalMem.
                int grabbed = (int)Math.Min(Math.Min(t, len), Available());

                Array.Copy((Array)encryptedData, (int)(lastPos & hkocwy.eudxrm(281)),
                        (Array)b, (int)offset, (int)grabbed);
                offset += grabbed;
                len -= grabbed;
                lastPos += grabbed;
                // A masked position of zero means the block was read exactly to its end; clearing
                // the buffer makes the next pass load a fresh block.
                if ((lastPos & hkocwy.eudxrm(281)) == 0)
                {
                    encryptedData = null;
                }
                curpos += grabbed;
            }
            return curpos;
        }
        /// <summary>
        /// Skips forward up to t bytes without copying, capped by Available, and returns how many
        /// bytes were skipped.
        /// </summary>
        public long Read(long t)
        {
            long total = lastPos;
            long skipped = Math.Min((long)Available(), t);
            // The XOR shows which position bits changed; if any bit chosen by this mask changed,
            // the skip left the current block, so the buffer is dropped and the next Read reloads.
            if ((((lastPos + skipped) ^ total) & hkocwy.eudxrm(3417)) != 0)
            {
                encryptedData = null;
            }
            lastPos += skipped;
            return skipped;
        }

        public Int32 Available()
        {
            // For example, totalMem 1000 and lastPos 400 give 600; the result reaches 0 at the end
            // of the data and is cast to Int32.
            return (Int32)(totalMem - lastPos);
        }
        public override void Close()
        {
            // Closing this stream also closes the wrapped stream.
            registereddocstream.Close();
        }

        public Boolean DecryptPossible()
        {
            return true;
        }

        public override Boolean CanRead
        {
            get { return registereddocstream.CanRead; }
        }
        public override Int64 Seek(Int64 offset, SeekOrigin origin)
        {
            // Only the wrapped stream moves; lastPos and the buffered block stay as they are.
            return registereddocstream.Seek(offset, origin);
        }
    }

    internal sealed class Base64XL
    {
        private static char[] map1;
        private static String map2;

        public static String EncodeInt(String strNum)
        {
            // The string is turned into bytes with Encoding.Default, so the result depends on the
            // platform's default encoding.
            ArrayList b64 = new ArrayList(Encoding.Default.GetBytes(strNum));
            Byte n = 0;

            Int32 b64len = b64.Count;
            Int32 rlen = b64len / hkocwy.eudxrm(4);
            Int32 rmod;

            // When the byte count is not a whole number of groups, zero bytes are appended to
            // complete the last group, and rlen counts one more group.
            if ((rmod = b64len % hkocwy.eudxrm(4)) > 0) //append null
            {
                for (Int32 act = 0; act < hkocwy.eudxrm(4) - rmod; act++)
                {
                    b64.Add(n);
                }
                rlen++;
            }

            StringBuilder sb = new StringBuilder(rlen * hkocwy.eudxrm(5));

            for (Int32 j = 0; j < rlen; j++)
            {
                Byte[] b = new Byte[hkocwy.eudxrm(4)];
                b[0] = (Byte)b64[j * hkocwy.eudxrm(4)];
                b[1] = (Byte)b64[j * hkocwy.eudxrm(4) + 1];
                b[hkocwy.eudxrm(3)] = (Byte)b64[j * hkocwy.eudxrm(4) + hkocwy.eudxrm(3)];

                Int32[] i = new Int32[hkocwy.eudxrm(5)];
                // Shifts and masks split each group's bytes into output indexes, and each index
                // picks one character from map1.
                i[0] = b[0] >> hkocwy.eudxrm(3);
                i[1] = ((b[0] & hkocwy.eudxrm(4)) << hkocwy.eudxrm(5)) ^ (b[1] >> hkocwy.eudxrm(5));
                i[hkocwy.eudxrm(3)] = ((b[1] & hkocwy.eudxrm(32)) << hkocwy.eudxrm(3)) ^ (b[hkocwy.eudxrm(3)] >> hkocwy.eudxrm(8));
                // A zero byte here picks the fixed padding index instead of its masked value, so
                // when decoding, a zero byte in this place looks the same as padding.
                if (!(b[hkocwy.eudxrm(3)].Equals(n)))
                {
                    i[hkocwy.eudxrm(4)] = b[hkocwy.eudxrm(3)] & hkocwy.eudxrm(124);
                }
                else
                {
                    i[hkocwy.eudxrm(4)] = hkocwy.eudxrm(24);
                }

                sb.Append(map1[i[0]]);
                sb.Append(map1[i[1]]);
                sb.Append(map1[i[hkocwy.eudxrm(3)]]);
                sb.Append(map1[i[hkocwy.eudxrm(4)]]);
            }

            return sb.ToString();
        }

        public static Byte[] DecodeInt(String str)
        {

            // The input must be a whole number of character groups and may contain only letters,
            // digits and the listed punctuation; otherwise an ArgumentException with an empty
            // message is thrown.
            if ((str.Length % hkocwy.eudxrm(5)) != 0)
            {
                throw new ArgumentException("");
            }

            if (!Regex.IsMatch(str, "^[a-zA-Z0-9\\.,:;\\-_+#]*$", RegexOptions.IgnoreCase))
            {
                throw new ArgumentException("");
            }

            var rlen = str.Length / hkocwy.eudxrm(5);

            ArrayList al = new ArrayList(rlen * hkocwy.eudxrm(4));
            for (var i = 0; i < rlen; i++)
            {
                Byte[] b = new Byte[hkocwy.eudxrm(5)];
                // Each character is turned back into its index by its position in map2, and the
                // shifts below undo the split done in EncodeInt.
                b[0] = (Byte)map2.IndexOf(str[i * hkocwy.eudxrm(5)]);
                b[1] = (Byte)map2.IndexOf(str[i * hkocwy.eudxrm(5) + 1]);
                b[hkocwy.eudxrm(3)] = (Byte)map2.IndexOf(str[i * hkocwy.eudxrm(5) + hkocwy.eudxrm(3)]);
                b[hkocwy.eudxrm(4)] = (Byte)map2.IndexOf(str[i * hkocwy.eudxrm(5) + hkocwy.eudxrm(4)]);

                Byte[] e = new Byte[hkocwy.eudxrm(4)];
                e[0] = (Byte)((b[0] << hkocwy.eudxrm(3)) ^ ((b[1] & hkocwy.eudxrm(33)) >> hkocwy.eudxrm(5)));
                // The padding index marks an absent byte, which is set to zero.
                if (b[hkocwy.eudxrm(3)] == hkocwy.eudxrm(24))
                {
                    e[1] = 0;
                }
                else
                {
                    e[1] = (Byte)((b[1] << hkocwy.eudxrm(5)) ^ ((b[hkocwy.eudxrm(3)] & hkocwy.eudxrm(33)) >> hkocwy.eudxrm(3)));
                }
                if (b[hkocwy.eudxrm(4)] != hkocwy.eudxrm(24))
                {
                    e[hkocwy.eudxrm(3)] = (Byte)((b[1] << hkocwy.eudxrm(8)) ^ b[hkocwy.eudxrm(4)]);
                }
                else
                {
                    e[hkocwy.eudxrm(3)] = 0;
                }

                // Zero bytes after the first one in a group are not added, so padding and real
                // zero bytes in those places are both dropped from the result.
                al.Add(e[0]);
                if (e[1] != 0)
                {
                    al.Add(e[1]);
                }
                if (e[hkocwy.eudxrm(3)] != 0)
                {
                    al.Add(e[hkocwy.eudxrm(3)]);
                }
            }
            return (Byte[])al.ToArray(typeof(Byte));
        }
    }

}

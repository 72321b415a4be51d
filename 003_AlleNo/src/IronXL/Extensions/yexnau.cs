/*
 * Converts between byte arrays and strings by packing fixed-size bit groups into characters.
 * qwicjd walks the bytes with a bit cursor, cutting each group from one byte or splicing it from
 * two neighbours, and maps it to a character through gywtvr(byte). qwicjc reverses this: it feeds
 * character values from gywtvr(char) into an integer accumulator and emits its low bits as bytes.
 * zih accepts exactly the three character ranges that gywtvr(char) decodes, so gywtvr(string) and
 * qwicje can check input before decoding.
 */
using System;
using System.Text;

#pragma warning disable

namespace IronXL.Extensions
{
    internal sealed class yexnau : yexnaw
    {
        /// <summary>
        /// Throws on null, then tests characters with zih from the starting index onward and
        /// returns as soon as one falls outside the accepted ranges.
        /// </summary>
        public static bool gywtvr(string akh)
        {
            if (akh == null)
            {
                throw new System.ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(77711), yexryu.qobowp(1254)));
            }
            for (int i = yexryu.qobowp(1); i < akh.Length; i += yexryu.qobowp(0))
            {
                if (!zih(akh[i]))
                {
                    return yexryu.qobowp(1) != 0;
                }
            }
            return yexryu.qobowp(0) != 0;
        }
        public string qwicjd(byte[] sgh)
        {
            if(sgh == null)
            {
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(77717), yexryu.qobowp(1728)));
            }
            StringBuilder result = new StringBuilder();

            // bit is the cursor inside the current byte sgh[i], and i only advances once a group
            // has consumed the rest of that byte.
            int bit = yexryu.qobowp(2);
            int i = yexryu.qobowp(1);
            byte b;
            while (i < sgh.Length)
            {
                if (bit <= yexryu.qobowp(12))
                {
                    // When the group ends exactly at the byte boundary it is the byte's top bits,
                    // so a right shift alone isolates it and the cursor moves to the next byte.
                    if (bit == yexryu.qobowp(12))
                    {
                        b = (byte)(sgh[i] >> yexryu.qobowp(4));
                        i += yexryu.qobowp(0);
                        bit = yexryu.qobowp(2);
                    }
                    else
                    {
                        // The inner cast to byte drops bits shifted above the byte before shifting
                        // back down, leaving only the group's bits.
                        b = (byte)((byte)(sgh[i] << (yexryu.qobowp(12) - bit)) >> yexryu.qobowp(4));
                        bit += yexryu.qobowp(2);
                    }
                }
                else
                {
                    // The group straddles two bytes: the high part of sgh[i] supplies its low
                    // bits.
                    b = (byte)(sgh[i] >> (bit - yexryu.qobowp(2)));
                    i += yexryu.qobowp(0);
                    if (i != sgh.Length)
                    {
                        // Bits from the next byte are shifted above those from sgh[i] and merged
                        // with OR; for the last byte this step is skipped, so the missing bits
                        // stay zero.
                        b = (byte)((byte)(sgh[i] << (yexryu.qobowp(35) - bit)) >> yexryu.qobowp(4) | b);
                    }
                    bit -= yexryu.qobowp(4);
                }
                result.Append(gywtvr(b));
            }

            return result.ToString();
        }
        public byte[] qwicjc(string sgd)
        {
            if(sgd == null)
            {
                throw new System.ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(77733), yexryu.qobowp(844)));
            }
            // The length is scaled with integer division, so trailing bits that do not fill a
            // whole byte are dropped.
            byte[] buffer = new byte[sgd.Length * yexryu.qobowp(2) / yexryu.qobowp(12)];

            // Short inputs skip the accumulator: two specific lengths set only the first byte, and
            // any other short length returns the buffer unchanged.
            if (sgd.Length < yexryu.qobowp(4))
            {
                if (sgd.Length == yexryu.qobowp(3))
                {
                    buffer[yexryu.qobowp(1)] = (byte)(gywtvr(sgd[yexryu.qobowp(1)]) | gywtvr(sgd[yexryu.qobowp(0)]) << yexryu.qobowp(2));
                }
                else if (sgd.Length == yexryu.qobowp(0))
                {
                    buffer[yexryu.qobowp(1)] = (byte)gywtvr(sgd[yexryu.qobowp(1)]);
                }
                return buffer;
            }

            // The accumulator starts with the first two character values, the second shifted above
            // the first, and bit counts how many valid bits it holds.
            int b = gywtvr(sgd[yexryu.qobowp(1)]) | gywtvr(sgd[yexryu.qobowp(0)]) << yexryu.qobowp(2);
            int bit = yexryu.qobowp(26);
            int i = yexryu.qobowp(3);
            for (int index = yexryu.qobowp(1); index < buffer.Length; index += yexryu.qobowp(0))
            {
                buffer[index] = (byte)b;
                b = b >> yexryu.qobowp(12);
                bit -= yexryu.qobowp(12);
                // After each byte is emitted, more characters are shifted in above the remaining
                // bits until enough are held for the next byte or the input runs out.
                while (bit < yexryu.qobowp(12) && i < sgd.Length)
                {
                    b = b | gywtvr(sgd[i]) << bit;
                    i += yexryu.qobowp(0);
                    bit += yexryu.qobowp(2);
                }
            }
            return buffer;
        }
        public bool qwicje(char sgl)
        {
            return zih(sgl);
        }
        /// <summary>
        /// Each range is turned into a value by subtracting its own offset; characters outside all
        /// three ranges throw, so zih can be used to test first.
        /// </summary>
        private static int gywtvr(char aki)
        {
            if (aki < yexryu.qobowp(453) && aki > yexryu.qobowp(24))
            {
                return aki - yexryu.qobowp(48);
            }
            if (aki < yexryu.qobowp(974) && aki > yexryu.qobowp(46))
            {
                return aki - yexryu.qobowp(730);
            }
            if (aki < yexryu.qobowp(476) && aki > yexryu.qobowp(408))
            {
                return aki - yexryu.qobowp(342);
            }
            throw new ArgumentException(yexnkv.crgplb(yexryt.qobowp(77747), yexryu.qobowp(1729)));
        }
        /// <summary>
        /// Inverse of the character mapping: values below the first limit get one offset, values
        /// below the second get another, and larger values throw.
        /// </summary>
        private static char gywtvr(byte akj)
        {
            if (akj < yexryu.qobowp(47))
            {
                return (char)(akj + yexryu.qobowp(48));
            }
            if (akj < yexryu.qobowp(31))
            {
                return (char)(akj + yexryu.qobowp(730));
            }
            throw new ArgumentException(yexnkv.crgplb(yexryt.qobowp(77580), yexryu.qobowp(1730)));
        }
        private static bool zih(char akk)
        {
            if ((akk < yexryu.qobowp(453) && akk > yexryu.qobowp(24)) || (akk < yexryu.qobowp(974) && akk > yexryu.qobowp(46)) || (akk < yexryu.qobowp(476) && akk > yexryu.qobowp(408)))
            {
                return yexryu.qobowp(0) != 0;
            }
            return yexryu.qobowp(1) != 0;
        }
    }
}

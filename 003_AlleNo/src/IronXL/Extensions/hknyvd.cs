/*
 * Converts between text and byte arrays by reading characters in pairs of digits and writing digit
 * pairs back out. uiroay parses text into bytes, uiroaz formats bytes as text, and qrytem wraps
 * uiroay so that a parse failure comes back as a result instead of an exception. ParseDigit,
 * ToDigitChar and IsDigitChar share the same character ranges, so the two directions and the
 * validity check stay consistent with one another.
 */
namespace IronXL.Extensions
{
    internal sealed class hknyvd : hknzai
    {
        public static bool qrytem(string text, out byte[] bytes)
        {
            // Assigned before the try so that the out parameter is set even when parsing throws;
            // after a failure the caller gets null.
            bytes = null;
            try
            {
                hknyvd encoder = new hknyvd();
                // Any exception from uiroay, including one for a bad character or null text, is
                // caught below and turned into the failure return value.
                bytes = encoder.uiroay(text);
                return hkocwy.eudxrm(0) != 0;
            }
            catch (System.Exception)
            {
            }
            return hkocwy.eudxrm(1) != 0;
        }

        public byte[] uiroay(string text)
        {
            if ((text != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0)
            {
                throw new System.ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 61628), hkocwy.eudxrm(429)));
            }
            // Rounds the text length up to a whole number of digit groups, so text with a leftover
            // character still gets a byte for it.
            int length = (text.Length + hkocwy.eudxrm(0)) / hkocwy.eudxrm(3);
            byte[] result = new byte[length];
            // Pads on the left so that the last digits stay in the low-order position and every
            // loop step has a full group to read.
            text = text.PadLeft(length * hkocwy.eudxrm(3), (char)hkocwy.eudxrm(33));
            for (int index = hkocwy.eudxrm(1); index < text.Length; index += hkocwy.eudxrm(3))
            {
                int high = ParseDigit(text[index]);
                int low = ParseDigit(text[index + hkocwy.eudxrm(0)]);
                // The first character gives the upper part of the byte and the next one gives the
                // lower part, combined by a shift and a bitwise OR.
                result[index / hkocwy.eudxrm(3)] = (byte)(high << hkocwy.eudxrm(5) | low);
            }
            return result;
        }

        public string uiroaz(byte[] bytes)
        {
            if ((bytes != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0)
            {
                throw new System.ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 62402), hkocwy.eudxrm(430)));
            }
            // Reserves capacity for the full output up front, since each byte produces a fixed
            // number of characters.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(bytes.Length * hkocwy.eudxrm(3));
            for (int index = hkocwy.eudxrm(1); index < bytes.Length; index += hkocwy.eudxrm(0))
            {
                byte value = bytes[index];
                builder.Append(ToDigitChar((byte)(value >> hkocwy.eudxrm(5))));
                // The shift gives the upper part and the mask gives the lower part of the byte,
                // the reverse of how uiroay combines them.
                builder.Append(ToDigitChar((byte)(value & hkocwy.eudxrm(32))));
            }
            return builder.ToString();
        }

        public bool uiroba(char digit)
        {
            return IsDigitChar(digit);
        }

        /// <summary>
        /// Checks three separate character ranges and subtracts a different offset for each one;
        /// any other character throws ArgumentException.
        /// </summary>
        private static int ParseDigit(char digit)
        {
            int code = digit;
            if (code > hkocwy.eudxrm(24) && code < hkocwy.eudxrm(162))
            {
                return code - hkocwy.eudxrm(108);
            }
            if (code < hkocwy.eudxrm(118) && code > hkocwy.eudxrm(45))
            {
                return code - hkocwy.eudxrm(33);
            }
            if (code < hkocwy.eudxrm(204) && code > hkocwy.eudxrm(172))
            {
                return code - hkocwy.eudxrm(155);
            }
            throw new System.ArgumentException(hknzkg.nwhvvs(hkocxb.eudxrw("", 59997), hkocwy.eudxrm(431)));
        }

        private static char ToDigitChar(byte value)
        {
            if (value < hkocwy.eudxrm(26))
            {
                return (char)(value + hkocwy.eudxrm(33));
            }
            return (char)(value + hkocwy.eudxrm(108));
        }

        /// <summary>
        /// Accepts the same three ranges as ParseDigit without converting, so a character passes
        /// here only if ParseDigit would accept it.
        /// </summary>
        private static bool IsDigitChar(char digit)
        {
            if (digit < hkocwy.eudxrm(162) && digit > hkocwy.eudxrm(24))
            {
                return hkocwy.eudxrm(0) != 0;
            }
            if (digit < hkocwy.eudxrm(118) && digit > hkocwy.eudxrm(45))
            {
                return hkocwy.eudxrm(0) != 0;
            }
            if (digit < hkocwy.eudxrm(204) && digit > hkocwy.eudxrm(172))
            {
                return hkocwy.eudxrm(0) != 0;
            }
            return hkocwy.eudxrm(1) != 0;
        }
    }
}

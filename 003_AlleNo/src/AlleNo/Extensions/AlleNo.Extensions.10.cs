/*
 * Builds message text from a pmjcve record's fields, computes short text and integer fingerprints
 * with seeded add-then-multiply hashes, and produces a fixed-size byte digest from a four-word
 * block transform. Each formatting method in pmjctr fills a string array with lookup text from
 * pmjcxa.qwfbnk and record fields, then joins it with string.Concat. Some of them then append a
 * separator and the caller's extra text. The pmjcts methods share one loop: start from a constant,
 * fold in each character, and turn the 64-bit result into text or an int. pmjctu pads its input,
 * then loads and processes it block by block through the shared blockWords array. pmjctv copies a
 * pmjcve but swaps in a fixed name.
 */
using System;
using System.Text;

namespace AlleNo.Extensions
{
    internal static class pmjctr
    {
        /// <summary>
        /// string.Concat treats null array slots as empty, so any index of parts that is never
        /// assigned adds nothing to the result.
        /// </summary>
        public static String kulwpn(pmjcve info)
        {
            // The array size and every slot index come from pmjcxb.qwfbnn, so where each piece
            // lands in the joined text follows those values, not the order of the assignments
            // below.
            string[] parts = new string[pmjcxb.qwfbnn(4)];
            parts[pmjcxb.qwfbnn(0)] = pmjcxa.qwfbnk(30569);
            parts[pmjcxb.qwfbnn(1)] = info.umvyye;
            parts[pmjcxb.qwfbnn(5)] = pmjcxa.qwfbnk(30468);
            parts[pmjcxb.qwfbnn(6)] = EnsureEnding(info.umvyyf);
            parts[pmjcxb.qwfbnn(7)] = pmjcxa.qwfbnk(30289);
            parts[pmjcxb.qwfbnn(8)] = EnsureEnding(info.umvyyj);
            string message = string.Concat(parts);
            return (message);
        }
        /// <summary>
        /// ToUpper() with no argument uses the current culture, so the uppercased name can differ
        /// between machines. umvyym goes through TrimTrailingMark, which drops a single trailing
        /// mark.
        /// </summary>
        public static String kulwpo(pmjcve info, String extra = null)
        {
            string[] parts = new string[pmjcxb.qwfbnn(8)];
            parts[pmjcxb.qwfbnn(0)] = pmjcxa.qwfbnk(30316);
            parts[pmjcxb.qwfbnn(1)] = info.umvyye.ToUpper();
            parts[pmjcxb.qwfbnn(5)] = pmjcxa.qwfbnk(30976);
            parts[pmjcxb.qwfbnn(6)] = TrimTrailingMark(info.umvyym);
            parts[pmjcxb.qwfbnn(7)] = pmjcxa.qwfbnk(30832);
            String message = string.Concat(parts);
            // When extra is null or empty, the message is returned without the separator, so
            // callers never get a dangling separator.
            if (String.IsNullOrEmpty(extra) != true)
            {
                message = (message + (pmjcxa.qwfbnk(30782) + extra));
            }
            return (message);
        }
        /// <summary>
        /// Same layout as kulwpo, but the name is kept as given and umvyyf is passed through
        /// EnsureEnding instead of trimmed.
        /// </summary>
        public static String kulwpp(pmjcve info, String extra = null)
        {
            string[] parts = new string[pmjcxb.qwfbnn(8)];
            parts[pmjcxb.qwfbnn(0)] = pmjcxa.qwfbnk(30759);
            parts[pmjcxb.qwfbnn(1)] = info.umvyye;
            parts[pmjcxb.qwfbnn(5)] = pmjcxa.qwfbnk(31579);
            parts[pmjcxb.qwfbnn(6)] = EnsureEnding(info.umvyyf);
            parts[pmjcxb.qwfbnn(7)] = pmjcxa.qwfbnk(31492);
            String message = string.Concat(parts);
            if (String.IsNullOrEmpty(extra) != true)
            {
                message = (message + (pmjcxa.qwfbnk(31634) + extra));
            }
            return (message);
        }
        public static String kulwpq(pmjcve info, String extra = null)
        {
            // EnsureEnding turns a null or empty umvyyf into empty text, so in that case the
            // message is only the lookup prefix.
            String message = (pmjcxa.qwfbnk(31643) + EnsureEnding(info.umvyyf));
            if (String.IsNullOrEmpty(extra) != true)
            {
                message = (message + (pmjcxa.qwfbnk(32056) + extra));
            }
            return (message);
        }
        /// <summary>
        /// product and text are inserted verbatim, and a null for either becomes empty in the
        /// Concat. count is rendered through a format string taken from the lookup table.
        /// </summary>
        public static String kulwpr(String product, int count, String text, String extra = null)
        {
            string[] parts = new string[pmjcxb.qwfbnn(12)];
            parts[pmjcxb.qwfbnn(0)] = pmjcxa.qwfbnk(32213);
            parts[pmjcxb.qwfbnn(1)] = product;
            parts[pmjcxb.qwfbnn(5)] = pmjcxa.qwfbnk(32250);
            parts[pmjcxb.qwfbnn(6)] = String.Format(pmjcxa.qwfbnk(32146), count);
            parts[pmjcxb.qwfbnn(7)] = pmjcxa.qwfbnk(32179);
            parts[pmjcxb.qwfbnn(8)] = text;
            // This slot is filled last, but its place in the output is set by its index value, not
            // by when it is assigned.
            parts[pmjcxb.qwfbnn(4)] = pmjcxa.qwfbnk(31849);
            String message = string.Concat(parts);
            if (String.IsNullOrEmpty(extra) != true)
            {
                message = (message + (pmjcxa.qwfbnk(31917) + extra));
            }
            return (message);
        }
        /// <summary>
        /// Only null versus non-null matters: true and false both return the same text.
        /// </summary>
        public static String kulwps(bool? flag = null)
        {
            if (flag == null)
            {
                return (pmjcxa.qwfbnk(32594));
            }
            return (pmjcxa.qwfbnk(32536));
        }
        public static String kulwpt(String text, string label)
        {
            string[] parts = new string[pmjcxb.qwfbnn(8)];
            parts[pmjcxb.qwfbnn(0)] = pmjcxa.qwfbnk(32676);
            parts[pmjcxb.qwfbnn(1)] = label;
            parts[pmjcxb.qwfbnn(5)] = pmjcxa.qwfbnk(16728);
            parts[pmjcxb.qwfbnn(6)] = text;
            parts[pmjcxb.qwfbnn(7)] = pmjcxa.qwfbnk(16713);
            string message = string.Concat(parts);
            return (message);
        }
        /// <summary>
        /// Both numbers go through one format string, which sits between a fixed prefix and a fixed
        /// suffix.
        /// </summary>
        public static String kulwpu(int first, int second)
        {
            return (pmjcxa.qwfbnk(16748) + String.Format(pmjcxa.qwfbnk(16697), first, second) + pmjcxa.qwfbnk(16882));
        }
        /// <summary>
        /// The two endings are checked with else-if, so at most one of them is cut, and the first
        /// one takes precedence. The third check then runs on the already shortened text, so one
        /// call can remove two endings.
        /// </summary>
        static String TrimKnownEnding(String text)
        {
            if (String.IsNullOrEmpty(text) == true)
            {
                return (string.Empty);
            }
            String result = text;
            if (result.EndsWith(pmjcxa.qwfbnk(17320)) == true)
            {
                result = result.Substring(pmjcxb.qwfbnn(0), (result.Length - pmjcxb.qwfbnn(4)));
            }
            else if (result.EndsWith(pmjcxa.qwfbnk(16986)) == true)
            {
                result = result.Substring(pmjcxb.qwfbnn(0), (result.Length - pmjcxb.qwfbnn(8)));
            }
            if (result.EndsWith(pmjcxa.qwfbnk(16967)) == true)
            {
                result = result.Substring(pmjcxb.qwfbnn(0), (result.Length - pmjcxb.qwfbnn(1)));
            }
            return (result);
        }
        /// <summary>
        /// Only one trailing mark is removed. If the mark is repeated, the earlier copies stay.
        /// </summary>
        static String TrimTrailingMark(String text)
        {
            if (String.IsNullOrEmpty(text) == true)
            {
                return (string.Empty);
            }
            if (text.EndsWith(pmjcxa.qwfbnk(17013)) == true)
            {
                text = text.Substring(pmjcxb.qwfbnn(0), (text.Length - pmjcxb.qwfbnn(1)));
            }
            return (text);
        }
        /// <summary>
        /// If the marker already appears anywhere, the text is returned unchanged. Otherwise the
        /// terminator is added unless the text already ends with it, and then the marker is
        /// appended. With terminator T and marker M, "abc" gives "abcTM", "abcT" gives "abcTM", and
        /// "aMb" is left alone. Because the output always contains M, a second call changes
        /// nothing.
        /// </summary>
        static String EnsureEnding(String text)
        {
            if (String.IsNullOrEmpty(text) == true)
            {
                return (string.Empty);
            }
            if (text.Contains(pmjcxa.qwfbnk(17003)) != true)
            {
                if (text.EndsWith(pmjcxa.qwfbnk(16900)) != true)
                {
                    text = (text + pmjcxa.qwfbnk(16900));
                }
                text = (text + pmjcxa.qwfbnk(17003));
            }
            return (text);
        }
    }
    internal static class pmjcts
    {
        /// <summary>
        /// The hash starts at a table constant, and each character is added and then multiplied in.
        /// ulong arithmetic wraps mod 2^64 in the default unchecked context. The seed element is
        /// only XORed in at the end, so different seeds change the output without altering the
        /// per-character work.
        /// </summary>
        public static String ulludh(String text, int[] seed)
        {
            ulong hash = (ulong)pmjcxb.qwfbno(0);
            for (int i = pmjcxb.qwfbnn(0); i < text.Length; i = (i + pmjcxb.qwfbnn(1)))
            {
                hash = (hash + ((ulong)text[i]));
                hash = (hash * (ulong)pmjcxb.qwfbno(1));
            }
            // The 8 bytes from BitConverter follow the machine's byte order. The lookup suffix
            // lengthens the text before the fixed-length Substring cut.
            String result = (pmjctp.nsdqyl(BitConverter.GetBytes((hash ^ ((ulong)seed[pmjcxb.qwfbnn(1)]))), pmjcxb.qwfbnn(0) != 0) + pmjcxa.qwfbnk(16928));
            return (result.Substring(pmjcxb.qwfbnn(0), pmjcxb.qwfbnn(4)));
        }
        /// <summary>
        /// Characters are read from last to first, so the same text hashes differently than a
        /// front-to-back walk would. No seed is involved.
        /// </summary>
        public static String ulludi(String text)
        {
            ulong hash = (ulong)pmjcxb.qwfbno(2);
            for (int i = pmjcxb.qwfbnn(0); i < text.Length; i = (i + pmjcxb.qwfbnn(1)))
            {
                hash = (hash + ((ulong)text[(text.Length - pmjcxb.qwfbnn(1) - i)]));
                hash = (hash * (ulong)pmjcxb.qwfbno(3));
            }
            return (pmjctp.nsdqyl(BitConverter.GetBytes(hash), pmjcxb.qwfbnn(0) != 0) + pmjcxa.qwfbnk(17119)).Substring(pmjcxb.qwfbnn(0), pmjcxb.qwfbnn(4));
        }
        /// <summary>
        /// Unlike its neighbours, this method formats the ulong with ToString and a lookup format
        /// string instead of converting bytes through pmjctp.nsdqyl.
        /// </summary>
        public static String ulludj(String text)
        {
            ulong hash = (ulong)pmjcxb.qwfbno(4);
            for (int i = pmjcxb.qwfbnn(0); i < text.Length; i = (i + pmjcxb.qwfbnn(1)))
            {
                hash = (hash + ((ulong)text[i]));
                hash = (hash * (ulong)pmjcxb.qwfbno(5));
            }
            String result = (hash.ToString(pmjcxa.qwfbnk(17096)) + pmjcxa.qwfbnk(17143));
            return (result.Substring(pmjcxb.qwfbnn(0), pmjcxb.qwfbnn(41)));
        }
        /// <summary>
        /// Here the seed only shifts the starting value. Each character then goes through the same
        /// add-then-multiply step as in ulludj.
        /// </summary>
        public static String ulludk(String text, int[] seed)
        {
            ulong hash = ((ulong)pmjcxb.qwfbno(6) + ((ulong)seed[pmjcxb.qwfbnn(6)]));
            for (int i = pmjcxb.qwfbnn(0); i < text.Length; i = (i + pmjcxb.qwfbnn(1)))
            {
                hash = (hash + ((ulong)text[i]));
                hash = (hash * (ulong)pmjcxb.qwfbno(7));
            }
            string result = (hash.ToString(pmjcxa.qwfbnk(17125)) + pmjcxa.qwfbnk(17042));
            return (result.Substring(pmjcxb.qwfbnn(0), pmjcxb.qwfbnn(28)));
        }
        /// <summary>
        /// The seed element is added once per character, so its effect grows with the text length.
        /// For empty text the loop never runs, and every seed gives the same result.
        /// </summary>
        public static String ulludl(String text, int[] seed)
        {
            ulong hash = (ulong)pmjcxb.qwfbno(8);
            for (int i = pmjcxb.qwfbnn(0); i < text.Length; i = (i + pmjcxb.qwfbnn(1)))
            {
                hash = (hash + ((ulong)seed[pmjcxb.qwfbnn(0)]));
                hash = (hash + ((ulong)text[i]));
                hash = (hash * (ulong)pmjcxb.qwfbno(9));
            }
            String result = (pmjctp.nsdqyl(BitConverter.GetBytes(hash), pmjcxb.qwfbnn(0) != 0) + pmjcxa.qwfbnk(17024));
            return (result.Substring(pmjcxb.qwfbnn(0), pmjcxb.qwfbnn(4)));
        }
        public static String ulludm(String text, int[] seed)
        {
            // Converting a negative int to ulong sign-extends it, and the subtraction wraps rather
            // than failing. The start value therefore depends on the difference between the two
            // seed elements.
            ulong hash = (((ulong)pmjcxb.qwfbno(6)) + ((ulong)seed[pmjcxb.qwfbnn(6)]) - ((ulong)seed[pmjcxb.qwfbnn(0)]));
            for (int i = pmjcxb.qwfbnn(0); i < text.Length; i = (i + pmjcxb.qwfbnn(1)))
            {
                hash = (hash + ((ulong)text[i]));
                hash = (hash * (ulong)pmjcxb.qwfbno(10));
            }
            String result = (pmjctp.nsdqyl(BitConverter.GetBytes(hash), pmjcxb.qwfbnn(0) != 0) + pmjcxa.qwfbnk(17058));
            return (result.Substring(pmjcxb.qwfbnn(0), pmjcxb.qwfbnn(4)));
        }
        /// <summary>
        /// Characters are read from the end. When i is a multiple of the seed element, i is bumped
        /// by one, so that character is skipped. With an element of 3 and a length of 6, the
        /// indices used are 4, 3, 1 and 0, and indices 5 and 2 are skipped. An element of zero
        /// throws DivideByZeroException at the modulo.
        /// </summary>
        public static int ulludn(String text, int[] seed)
        {
            ulong hash = (ulong)pmjcxb.qwfbno(11);
            for (int i = pmjcxb.qwfbnn(0); i < text.Length; i = (i + pmjcxb.qwfbnn(1)))
            {
                if ((i % seed[pmjcxb.qwfbnn(1)]) == pmjcxb.qwfbnn(0))
                {
                    i++;
                }
                hash = (hash + ((ulong)text[(text.Length - pmjcxb.qwfbnn(1) - i)]));
                hash = (hash * ((ulong)pmjcxb.qwfbno(12)));
            }
            // The cast keeps the low 32 bits. Math.Abs throws OverflowException when those bits
            // equal int.MinValue.
            return (Math.Abs((int)hash));
        }
    }
    /// <summary>
    /// Holds running state between calls. asbvtt restores stateA to stateD after each digest, but
    /// sharing one instance across threads at the same time changes the results.
    /// </summary>
    sealed class pmjctu
    {
        /// <summary>
        /// Indexed by step in ProcessBlock; one constant is added per step.
        /// </summary>
        readonly uint[] roundConstants;
        /// <summary>
        /// Per-step shift amounts, masked before use in the rotation.
        /// </summary>
        readonly int[] shiftAmounts;
        uint stateA;
        uint stateB;
        uint stateC;
        uint stateD;
        /// <summary>
        /// Written by LoadBlock and read by ProcessBlock, so each block must be loaded before it is
        /// processed.
        /// </summary>
        readonly uint[] blockWords;
        /// <summary>
        /// Set by asbvtt just before PadMessage, which reads it instead of taking a parameter.
        /// </summary>
        byte[] message;
        public byte[] asbvts(String text)
        {
            // The text is encoded as UTF-8 before hashing. A null string throws from
            // Encoding.GetBytes.
            return (asbvtt(Encoding.UTF8.GetBytes(text)));
        }
        public byte[] asbvtt(byte[] bytes)
        {
            byte[] padded = null;
            uint wordCount, block;
            message = bytes;
            // The state is saved before any block runs, so restoring it afterwards undoes every
            // block's changes, and repeated calls on one instance give the same digest for the
            // same input.
            uint savedA = stateA, savedB = stateB, savedC = stateC, savedD = stateD;
            block = ((uint)pmjcxb.qwfbnn(0));
            padded = PadMessage();
            // The word count comes from the padded byte length through table factors. The loop
            // bound divides it again, giving the number of blocks.
            wordCount = ((uint)(padded.Length * pmjcxb.qwfbnn(28))) / ((uint)pmjcxb.qwfbnn(26));
            for (; block < wordCount / ((uint)pmjcxb.qwfbnn(55)); block = (block + ((uint)pmjcxb.qwfbnn(1))))
            {
                // LoadBlock fills blockWords, which ProcessBlock reads next. The two calls must
                // stay in this order.
                LoadBlock(padded, block);
                ProcessBlock();
            }
            byte[] digest = new byte[pmjcxb.qwfbnn(55)];
            // The four state words are copied into the digest in order A, B, C, D, each in the
            // machine byte order from BitConverter, before the state is restored.
            Array.Copy(BitConverter.GetBytes(stateA), pmjcxb.qwfbnn(0), digest, pmjcxb.qwfbnn(0), pmjcxb.qwfbnn(7));
            Array.Copy(BitConverter.GetBytes(stateB), pmjcxb.qwfbnn(0), digest, pmjcxb.qwfbnn(7), pmjcxb.qwfbnn(7));
            Array.Copy(BitConverter.GetBytes(stateC), pmjcxb.qwfbnn(0), digest, pmjcxb.qwfbnn(28), pmjcxb.qwfbnn(7));
            Array.Copy(BitConverter.GetBytes(stateD), pmjcxb.qwfbnn(0), digest, pmjcxb.qwfbnn(20), pmjcxb.qwfbnn(7));
            stateA = savedA;
            stateB = savedB;
            stateC = savedC;
            stateD = savedD;
            return (digest);
        }
        /// <summary>
        /// Working copies of the four state words go through a fixed number of steps. The else-if
        /// ranges are tested in order, and the first match picks the mixing function and the word
        /// index. A step that matches no range keeps the previous mix and wordIndex. At the end the
        /// working values are added back into the state.
        /// </summary>
        void ProcessBlock()
        {
            uint rotated, regA = stateA, regB = stateB, regC = stateC, regD = stateD, mix = ((uint)pmjcxb.qwfbnn(0));
            int wordIndex = pmjcxb.qwfbnn(0), step;
            uint previousD;
            for (step = pmjcxb.qwfbnn(0); step < pmjcxb.qwfbnn(23); step = (step + pmjcxb.qwfbnn(1)))
            {
                if (step >= pmjcxb.qwfbnn(0) && step <= pmjcxb.qwfbnn(54))
                {
                    mix = (regB & regC | ~regB & regD);
                    wordIndex = step;
                }
                else if (step >= pmjcxb.qwfbnn(55) && step <= pmjcxb.qwfbnn(655))
                {
                    mix = (regB & regD | regC & ~regD);
                    wordIndex = (pmjcxb.qwfbnn(8) * step + pmjcxb.qwfbnn(1)) % pmjcxb.qwfbnn(55);
                }
                else if (step >= pmjcxb.qwfbnn(26) && step <= pmjcxb.qwfbnn(49))
                {
                    mix = (regB ^ regC ^ regD);
                    wordIndex = (pmjcxb.qwfbnn(6) * step + pmjcxb.qwfbnn(8)) % pmjcxb.qwfbnn(55);
                }
                else if (step >= pmjcxb.qwfbnn(24) && step <= pmjcxb.qwfbnn(500))
                {
                    mix = (regC ^ (regB | ~regD));
                    wordIndex = (pmjcxb.qwfbnn(12) * step) % pmjcxb.qwfbnn(55);
                }
                previousD = (regD);
                // The sum wraps mod 2^32 as uint arithmetic.
                rotated = regA + mix + roundConstants[step] + blockWords[wordIndex];
                // A left shift and a right shift of the same sum are ORed together, which forms a
                // rotation when the two shift amounts add up to the word width.
                rotated = rotated << (shiftAmounts[step] & pmjcxb.qwfbnn(655)) | rotated >> (pmjcxb.qwfbnn(26) - shiftAmounts[step] & pmjcxb.qwfbnn(655));
                // The registers rotate: A takes the old D, D takes C, C takes B, and B advances by
                // the rotated sum.
                regA = previousD;
                regD = (regC);
                regC = regB;
                regB = (regB + rotated);
            }
            stateA = (stateA + regA);
            stateB = (stateB + regB);
            stateC = (stateC + regC);
            stateD = (stateD + regD);
        }
        /// <summary>
        /// The block number is shifted into a byte offset. Each word is built from four consecutive
        /// bytes, with the byte at the lowest address placed unshifted in the low bits and the
        /// other three shifted up above it.
        /// </summary>
        private void LoadBlock(byte[] data, uint block)
        {
            block = (block << (pmjcxb.qwfbnn(4)));
            uint offset = ((uint)pmjcxb.qwfbnn(0));
            for (; offset < (((uint)pmjcxb.qwfbnn(1053))); offset = (offset + ((uint)pmjcxb.qwfbnn(7))))
            {
                blockWords[(int)offset >> pmjcxb.qwfbnn(5)] = ((uint)data[(int)block + ((int)offset + pmjcxb.qwfbnn(6))]) << pmjcxb.qwfbnn(127) | ((uint)data[(int)block + ((int)offset + pmjcxb.qwfbnn(5))]) << pmjcxb.qwfbnn(55) | ((uint)data[(int)block + ((int)offset + pmjcxb.qwfbnn(1))]) << pmjcxb.qwfbnn(28) | ((uint)data[(int)(block + offset)]);
            }
        }
        private byte[] PadMessage()
        {
            byte[] padded = null;
            ulong bitLength;
            int index;
            uint padding, length;
            // The remainder is measured on the message length scaled by a table factor. Wrapping
            // it into range and replacing zero with a full unit means some padding is always
            // added.
            int remainder = pmjcxb.qwfbnn(1058) - message.Length * pmjcxb.qwfbnn(28) % pmjcxb.qwfbnn(1059);
            padding = (uint)((remainder + pmjcxb.qwfbnn(1059)) % pmjcxb.qwfbnn(1059));
            if (padding == 0)
            {
                padding = ((uint)pmjcxb.qwfbnn(1059));
            }
            length = ((uint)(message.Length + ((long)(padding / ((uint)pmjcxb.qwfbnn(28)))) + pmjcxb.qwfbnn(28)));
            padded = new byte[(int)length];
            index = pmjcxb.qwfbnn(0);
            bitLength = ((ulong)message.Length) * ((ulong)pmjcxb.qwfbnn(28));
            for (; index < message.Length; index = (index + pmjcxb.qwfbnn(1)))
            {
                padded[index] = message[index];
            }
            // new byte[] starts zeroed, so this OR just sets the marker byte right after the
            // copied message.
            padded[message.Length] |= ((byte)pmjcxb.qwfbnn(1060));
            // The scaled length is written into the last bytes with its lowest byte first. The
            // first pass, at index length minus the unit, uses a shift of zero.
            for (int i = pmjcxb.qwfbnn(28); i > pmjcxb.qwfbnn(0); i = (i - pmjcxb.qwfbnn(1)))
            {
                padded[length - i] = ((byte)((long)(bitLength >> ((pmjcxb.qwfbnn(28) - i) * pmjcxb.qwfbnn(28) & pmjcxb.qwfbnn(500))) & pmjcxb.qwfbnn(675)));
            }
            return (padded);
        }
    }
    /// <summary>
    /// Copies a pmjcve source but replaces its name with fixed lookup text, keeping the source's
    /// name in umvyyb.
    /// </summary>
    class pmjctv : pmjcve
    {
        readonly System.Reflection.Assembly assembly;
        readonly DateTime date;
        readonly string name;
        readonly string originalName;
        readonly string textM;
        readonly string textF;
        readonly string textG;
        readonly string textH;
        readonly string textI;
        readonly string textJ;
        readonly string textK;
        readonly string textL;
        public System.Reflection.Assembly umvyyc
        {
            get
            {
                return (assembly);
            }
        }
        public DateTime umvyyd
        {
            get
            {
                return (date);
            }
        }
        public String umvyye
        {
            get
            {
                return (name);
            }
        }
        public String umvyyb
        {
            get
            {
                return (originalName);
            }
        }
        public String umvyym
        {
            get
            {
                return (textM);
            }
        }
        public String umvyyf
        {
            get
            {
                return (textF);
            }
        }
        public String umvyyg
        {
            get
            {
                return (textG);
            }
        }
        public String umvyyh
        {
            get
            {
                return (textH);
            }
        }
        public String umvyyi
        {
            get
            {
                return (textI);
            }
        }
        public String umvyyj
        {
            get
            {
                return (textJ);
            }
        }
        public String umvyyk
        {
            get
            {
                return (textK);
            }
        }
        public String umvyyl
        {
            get
            {
                return (textL);
            }
        }
        /// <summary>
        /// umvyym and umvyyl are not copied, so these readonly fields stay null. kulwpo then
        /// receives null for umvyym, which TrimTrailingMark turns into empty text.
        /// </summary>
        public pmjctv(pmjcve source)
        {
            assembly = source.umvyyc;
            name = pmjcxa.qwfbnk(7556);
            textJ = source.umvyyj;
            originalName = source.umvyye;
            textK = source.umvyyk;
            textH = source.umvyyh;
            date = source.umvyyd;
            textI = source.umvyyi;
            textF = source.umvyyf;
            textG = source.umvyyg;
        }
    }
}

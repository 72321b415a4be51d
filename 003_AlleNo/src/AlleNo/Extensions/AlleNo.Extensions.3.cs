/*
 * Builds display messages from an ffeunr record, computes short text fingerprints and a four-word
 * block digest, and supplies two ffeunr implementations. The ffeumb formatters read name, text and
 * link fields from any ffeunr, so an ffeumf copy or an ffeumg instance can be passed to them. The
 * ffeumc fingerprints run a multiply-and-add loop over a string, some of them seeded from a
 * caller's int array. ffeume keeps its digest state in instance fields that each call to oiqyjx
 * changes and then restores, so one instance can hash repeatedly but not from two threads at once.
 */
using System;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Formats messages from fixed strings supplied by ffeupp.oktnyk and fields of an ffeunr
    /// record. Array slots that are never assigned stay null, and string.Concat treats them as
    /// empty.
    /// </summary>
    internal static class ffeumb
    {
        /// <summary>
        /// Joins the record's name, its primary text and its footer text between fixed strings.
        /// Both texts pass through AppendMissingSuffix, so a null or empty text adds nothing.
        /// </summary>
        public static string xtnoao(ffeunr info)
        {
            var parts = new string[ffeupq.oktnyn(4)];
            parts[ffeupq.oktnyn(0)] = ffeupp.oktnyk(7577);
            parts[ffeupq.oktnyn(1)] = info.odjdbr;
            parts[ffeupq.oktnyn(5)] = ffeupp.oktnyk(7606);
            parts[ffeupq.oktnyn(6)] = AppendMissingSuffix(info.odjdbs);
            parts[ffeupq.oktnyn(7)] = ffeupp.oktnyk(7491);
            parts[ffeupq.oktnyn(8)] = AppendMissingSuffix(info.odjdbw);
            return string.Concat(parts);
        }

        /// <summary>
        /// Upper-cases the name with the current culture and strips a trailing marker from the link
        /// before joining them. The optional detail is added after a fixed separator, but only when
        /// it is non-empty.
        /// </summary>
        public static string xtnoap(ffeunr info, string detail = null)
        {
            var parts = new string[ffeupq.oktnyn(8)];
            parts[ffeupq.oktnyn(0)] = ffeupp.oktnyk(7298);
            parts[ffeupq.oktnyn(1)] = info.odjdbr.ToUpper();
            parts[ffeupq.oktnyn(5)] = ffeupp.oktnyk(926);
            parts[ffeupq.oktnyn(6)] = TrimTrailingSeparator(info.odjdbz);
            parts[ffeupq.oktnyn(7)] = ffeupp.oktnyk(844);
            var result = string.Concat(parts);
            if (!string.IsNullOrEmpty(detail)) { result += ffeupp.oktnyk(696) + detail; }

            return result;
        }

        /// <summary>
        /// Uses the same layout as xtnoap but with the name as given and the primary text in place
        /// of the link. A null or empty detail is left out along with its separator.
        /// </summary>
        public static string xtnoaq(ffeunr info, string detail = null)
        {
            var parts = new string[ffeupq.oktnyn(8)];
            parts[ffeupq.oktnyn(0)] = ffeupp.oktnyk(709);
            parts[ffeupq.oktnyn(1)] = info.odjdbr;
            parts[ffeupq.oktnyn(5)] = ffeupp.oktnyk(631);
            parts[ffeupq.oktnyn(6)] = AppendMissingSuffix(info.odjdbs);
            parts[ffeupq.oktnyn(7)] = ffeupp.oktnyk(416);
            var result = string.Concat(parts);
            if (!string.IsNullOrEmpty(detail)) { result += ffeupp.oktnyk(266) + detail; }

            return result;
        }

        /// <summary>
        /// Builds a short form: the name, a fixed joiner and the completed primary text, then the
        /// detail with its separator when one is given.
        /// </summary>
        public static string xtnoar(ffeunr info, string detail = null)
        {
            var result = info.odjdbr + ffeupp.oktnyk(271) + AppendMissingSuffix(info.odjdbs);
            if (!string.IsNullOrEmpty(detail)) { result += ffeupp.oktnyk(1927) + detail; }

            return result;
        }

        /// <summary>
        /// Places the number through a fixed format string between the name and the text. Slots are
        /// filled out of order, which is harmless because Concat joins them by index.
        /// </summary>
        public static string xtnoas(string name, int number, string text, string detail = null)
        {
            var parts = new string[ffeupq.oktnyn(17)];
            parts[ffeupq.oktnyn(0)] = ffeupp.oktnyk(1924);
            parts[ffeupq.oktnyn(1)] = name;
            parts[ffeupq.oktnyn(5)] = ffeupp.oktnyk(1957);
            parts[ffeupq.oktnyn(6)] = string.Format(ffeupp.oktnyk(2015), number);
            parts[ffeupq.oktnyn(7)] = ffeupp.oktnyk(2032);
            parts[ffeupq.oktnyn(8)] = text;
            parts[ffeupq.oktnyn(4)] = ffeupp.oktnyk(1826);
            var result = string.Concat(parts);
            if (!string.IsNullOrEmpty(detail)) { result += ffeupp.oktnyk(1762) + detail; }

            return result;
        }

        /// <summary>
        /// Looks only at whether a value is present, so true and false give the same string and
        /// only null gives the other.
        /// </summary>
        public static string xtnoat(bool? flag = null)
        {
            return flag.HasValue ? ffeupp.oktnyk(1583) : ffeupp.oktnyk(1767);
        }

        /// <summary>
        /// Wraps the label and then the value in fixed strings. The parameter order is value then
        /// label, the reverse of the output order.
        /// </summary>
        public static string xtnoau(string value, string label)
        {
            var parts = new string[ffeupq.oktnyn(8)];
            parts[ffeupq.oktnyn(0)] = ffeupp.oktnyk(1526);
            parts[ffeupq.oktnyn(1)] = label;
            parts[ffeupq.oktnyn(5)] = ffeupp.oktnyk(1258);
            parts[ffeupq.oktnyn(6)] = value;
            parts[ffeupq.oktnyn(7)] = ffeupp.oktnyk(1031);
            return string.Concat(parts);
        }

        /// <summary>
        /// Formats both numbers through one format string and places the result between fixed
        /// prefix and suffix strings.
        /// </summary>
        public static string xtnoav(int first, int second)
        {
            return ffeupp.oktnyk(1066) + string.Format(ffeupp.oktnyk(3024), first, second) + ffeupp.oktnyk(3049);
        }

        /// <summary>
        /// Null and empty input both give an empty string. Otherwise, when the text ends with the
        /// marker, it is shortened at the end, once only.
        /// </summary>
        private static string TrimTrailingSeparator(string text)
        {
            if (string.IsNullOrEmpty(text)) { return string.Empty; }

            if (text.EndsWith(ffeupp.oktnyk(2216))) { text = text.Substring(ffeupq.oktnyn(0), text.Length - ffeupq.oktnyn(1)); }

            return text;
        }

        /// <summary>
        /// Null and empty input give an empty string. A text that already contains the marker is
        /// returned unchanged. Otherwise the separator is added unless it is already at the end,
        /// and then the marker is added, so the pair appears once.
        /// </summary>
        private static string AppendMissingSuffix(string text)
        {
            if (string.IsNullOrEmpty(text)) { return string.Empty; }

            if (!text.Contains(ffeupp.oktnyk(2222)))
            {
                if (!text.EndsWith(ffeupp.oktnyk(2241))) { text += ffeupp.oktnyk(2241); }

                text += ffeupp.oktnyk(2222);
            }

            return text;
        }
    }

    /// <summary>
    /// Fingerprints a string with multiply-and-add loops over its UTF-16 chars in ulong arithmetic,
    /// which wraps on overflow without an exception. Each method uses its own start value and
    /// multiplier, so they give different results for the same text. A null text throws, and seeds
    /// must be long enough for the indexes read.
    /// </summary>
    internal static class ffeumc
    {
        /// <summary>
        /// Hashes the chars in order, XORs the result with one seed, converts the eight bytes
        /// through ffeulz.ejodck, appends a padding string so the text is long enough, and cuts it
        /// to a fixed length.
        /// </summary>
        public static string gemhip(string text, int[] seeds)
        {
            var hash = (ulong)ffeupq.oktnyo(0);
            for (var index = ffeupq.oktnyn(0); index < text.Length; index += ffeupq.oktnyn(1))
            {
                hash += text[index];
                hash *= (ulong)ffeupq.oktnyo(1);
            }

            return string.Concat(ffeulz.ejodck(BitConverter.GetBytes(hash ^ (ulong)seeds[ffeupq.oktnyn(1)]), ffeupq.oktnyn(0) != 0), ffeupp.oktnyk(2247)).Substring(ffeupq.oktnyn(0), ffeupq.oktnyn(4));
        }

        /// <summary>
        /// Walks the chars from last to first. A reversed string therefore gives a different
        /// fingerprint than a forward pass would.
        /// </summary>
        public static string gemhiq(string text)
        {
            var hash = (ulong)ffeupq.oktnyo(2);
            for (var index = ffeupq.oktnyn(0); index < text.Length; index += ffeupq.oktnyn(1))
            {
                hash += text[text.Length - ffeupq.oktnyn(1) - index];
                hash *= (ulong)ffeupq.oktnyo(3);
            }

            return string.Concat(ffeulz.ejodck(BitConverter.GetBytes(hash), ffeupq.oktnyn(0) != 0), ffeupp.oktnyk(2289)).Substring(ffeupq.oktnyn(0), ffeupq.oktnyn(4));
        }

        /// <summary>
        /// Formats the hash with a format string rather than byte conversion. The appended filler
        /// keeps Substring from failing when the formatted number is short.
        /// </summary>
        public static string gemhir(string text)
        {
            var hash = (ulong)ffeupq.oktnyo(4);
            for (var index = ffeupq.oktnyn(0); index < text.Length; index += ffeupq.oktnyn(1))
            {
                hash += text[index];
                hash *= (ulong)ffeupq.oktnyo(5);
            }

            return (hash.ToString(ffeupp.oktnyk(2297)) + ffeupp.oktnyk(2303)).Substring(ffeupq.oktnyn(0), ffeupq.oktnyn(47));
        }

        /// <summary>
        /// Adds one seed to the start value, so different seed arrays give different fingerprints
        /// for the same text. The uint-to-ulong cast of a negative seed sign-extends, and the sum
        /// wraps.
        /// </summary>
        public static string gemhis(string text, int[] seeds)
        {
            var hash = (ulong)ffeupq.oktnyo(6) + (ulong)seeds[ffeupq.oktnyn(6)];
            for (var index = ffeupq.oktnyn(0); index < text.Length; index += ffeupq.oktnyn(1))
            {
                hash += text[index];
                hash *= (ulong)ffeupq.oktnyo(7);
            }

            return (hash.ToString(ffeupp.oktnyk(2276)) + ffeupp.oktnyk(2282)).Substring(ffeupq.oktnyn(0), ffeupq.oktnyn(32));
        }

        /// <summary>
        /// Adds a seed before every char, so the seed's effect grows with the text length; for
        /// example, a three-char text adds it three times, each time before a multiply.
        /// </summary>
        public static string gemhit(string text, int[] seeds)
        {
            var hash = (ulong)ffeupq.oktnyo(8);
            for (var index = ffeupq.oktnyn(0); index < text.Length; index += ffeupq.oktnyn(1))
            {
                hash += (ulong)seeds[ffeupq.oktnyn(0)];
                hash += text[index];
                hash *= (ulong)ffeupq.oktnyo(9);
            }

            return string.Concat(ffeulz.ejodck(BitConverter.GetBytes(hash), ffeupq.oktnyn(0) != 0), ffeupp.oktnyk(2059)).Substring(ffeupq.oktnyn(0), ffeupq.oktnyn(4));
        }

        /// <summary>
        /// Starts from the start value plus one seed minus another, wrapping in ulong arithmetic,
        /// and then hashes the chars in order.
        /// </summary>
        public static string gemhiu(string text, int[] seeds)
        {
            var hash = (ulong)ffeupq.oktnyo(6) + (ulong)seeds[ffeupq.oktnyn(6)] - (ulong)seeds[ffeupq.oktnyn(0)];
            for (var index = ffeupq.oktnyn(0); index < text.Length; index += ffeupq.oktnyn(1))
            {
                hash += text[index];
                hash *= (ulong)ffeupq.oktnyo(10);
            }

            return string.Concat(ffeulz.ejodck(BitConverter.GetBytes(hash), ffeupq.oktnyn(0) != 0), ffeupp.oktnyk(2106)).Substring(ffeupq.oktnyn(0), ffeupq.oktnyn(4));
        }

        /// <summary>
        /// Walks the chars backwards, jumping one extra position whenever the index is a multiple
        /// of a seed, so some chars are left out of the hash.
        /// </summary>
        public static int gemhiv(string text, int[] seeds)
        {
            var hash = (ulong)ffeupq.oktnyo(11);
            for (var index = ffeupq.oktnyn(0); index < text.Length; index += ffeupq.oktnyn(1))
            {
                index += (index % seeds[ffeupq.oktnyn(1)] == ffeupq.oktnyn(0) ? 1 : 0);
                hash += text[text.Length - ffeupq.oktnyn(1) - index];
                hash *= (ulong)ffeupq.oktnyo(12);
            }

            // The cast keeps only the low 32 bits. If they form int.MinValue, Math.Abs throws
            // OverflowException.
            return (Math.Abs((int)hash));
        }
    }

    /// <summary>
    /// Computes a digest of four 32-bit words by padding the input, splitting it into blocks and
    /// mixing each block into the words. The tables and starting words are read from fields, and
    /// the result depends on them.
    /// </summary>
    internal sealed class ffeume
    {
        /// <summary>
        /// Per-step additive constants, indexed by the step counter in ProcessBlock.
        /// </summary>
        private readonly uint[] _constants;
        /// <summary>
        /// Per-step rotation amounts. They are masked before use, so any value gives a valid shift.
        /// </summary>
        private readonly int[] _shifts;

        private uint _stateA;

        private uint _stateB;

        private uint _stateC;

        private uint _stateD;

        /// <summary>
        /// Word buffer holding the current block. LoadBlock fills it and ProcessBlock reads it.
        /// </summary>
        private readonly uint[] _block;

        /// <summary>
        /// Input of the current call. Pad reads it, and it stays referenced after the call returns.
        /// </summary>
        private byte[] _input;

        /// <summary>
        /// Encodes the text as UTF-8 before hashing, so equal strings always hash the same whatever
        /// the platform's default encoding.
        /// </summary>
        public byte[] oiqyjw(string text)
        {
            return oiqyjx(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// Pads the data, then runs LoadBlock and ProcessBlock once per block in order, because
        /// each block builds on the words left by the one before. The four words are copied into
        /// the result in the machine's byte order.
        /// </summary>
        public byte[] oiqyjx(byte[] data)
        {
            byte[] padded;
            uint bitCount, blockIndex;

            // The starting state is kept so that every digest begins from the same words.
            uint startA = _stateA, startB = _stateB, startC = _stateC, startD = _stateD;

            _input = data;

            padded = Pad();
            // Derives the padded length in bits. The loop bound below turns it into a block count.
            bitCount = (uint)(padded.Length * ffeupq.oktnyn(32)) / (uint)ffeupq.oktnyn(30);
            blockIndex = (uint)ffeupq.oktnyn(0);
            for (; blockIndex < bitCount / (uint)ffeupq.oktnyn(59); blockIndex += (uint)ffeupq.oktnyn(1)) { LoadBlock(padded, blockIndex); ProcessBlock(); }

            var result = new byte[ffeupq.oktnyn(59)];
            Array.Copy(BitConverter.GetBytes(_stateA), ffeupq.oktnyn(0), result, ffeupq.oktnyn(0), ffeupq.oktnyn(7));
            Array.Copy(BitConverter.GetBytes(_stateB), ffeupq.oktnyn(0), result, ffeupq.oktnyn(7), ffeupq.oktnyn(7));
            Array.Copy(BitConverter.GetBytes(_stateC), ffeupq.oktnyn(0), result, ffeupq.oktnyn(32), ffeupq.oktnyn(7));
            Array.Copy(BitConverter.GetBytes(_stateD), ffeupq.oktnyn(0), result, ffeupq.oktnyn(25), ffeupq.oktnyn(7));
            // Restoring the saved words is what lets the next call start fresh. Without it, a
            // second digest would continue from the first one's state.
            _stateA = startA;
            _stateB = startB;
            _stateC = startC;
            _stateD = startD;
            return result;
        }

        /// <summary>
        /// Runs the mixing steps on working copies of the four words. The step counter picks the
        /// bit function and the block word for each step. Each step feeds the old first word, the
        /// function result, a constant and a block word through a rotation into the second word,
        /// and shifts the other words along.
        /// </summary>
        private void ProcessBlock()
        {
            uint rotated = default;
            uint a = _stateA, b = _stateB, c = _stateC, d = _stateD, e = (uint)ffeupq.oktnyn(0);
            var f = ffeupq.oktnyn(0);
            int g;
            uint saved;
            for (g = ffeupq.oktnyn(0); g < ffeupq.oktnyn(16); g += ffeupq.oktnyn(1))
            {
                if (g >= ffeupq.oktnyn(0) && g <= ffeupq.oktnyn(58))
                {
                    // Selection function: each bit of b chooses the matching bit of c when set and
                    // of d when clear.
                    e = (b & c) | ((~b) & d);
                    f = g;
                }
                else if (g >= ffeupq.oktnyn(59) && g <= ffeupq.oktnyn(657))
                {
                    e = (b & d) | (c & (~d));
                    f = (ffeupq.oktnyn(8) * g + ffeupq.oktnyn(1)) % ffeupq.oktnyn(59);
                }
                else if (g >= ffeupq.oktnyn(30) && g <= ffeupq.oktnyn(54))
                {
                    e = b ^ c ^ d;
                    f = (ffeupq.oktnyn(6) * g + ffeupq.oktnyn(8)) % ffeupq.oktnyn(59);
                }
                else if (g >= ffeupq.oktnyn(28) && g <= ffeupq.oktnyn(502))
                {
                    e = c ^ (b | (~d));
                    f = (ffeupq.oktnyn(17) * g) % ffeupq.oktnyn(59);
                }

                saved = d;
                d = c;
                c = b;
                rotated = a + e + _constants[g] + _block[f];
                // Rotates left; the masks keep both shift counts in range, so the two halves
                // together make one rotation.
                rotated = rotated << (_shifts[g] & ffeupq.oktnyn(657)) | rotated >> (ffeupq.oktnyn(30) - _shifts[g] & ffeupq.oktnyn(657));
                b += rotated;
                a = saved;
            }

            // Adds the block's result onto the running words, so every block changes the final
            // digest.
            _stateA += a;
            _stateB += b;
            _stateC += c;
            _stateD += d;
        }

        /// <summary>
        /// Converts the block number to a byte offset, then packs each group of bytes into one word
        /// with the lowest-addressed byte in the low bits.
        /// </summary>
        private void LoadBlock(byte[] data, uint blockIndex)
        {
            blockIndex <<= ffeupq.oktnyn(4);
            for (uint a = (uint)ffeupq.oktnyn(0); a < (uint)ffeupq.oktnyn(13); a += (uint)ffeupq.oktnyn(7))
            {   _block[(int)a >> ffeupq.oktnyn(5)] = (((uint)data[(int)blockIndex + ((int)a + ffeupq.oktnyn(6))]) << ffeupq.oktnyn(129)) |
                                     (((uint)data[(int)blockIndex + ((int)a + ffeupq.oktnyn(5))]) << ffeupq.oktnyn(59)) |
                                     (((uint)data[(int)blockIndex + ((int)a + ffeupq.oktnyn(1))]) << ffeupq.oktnyn(32)) |
                                     (data[(int)(blockIndex + a)]);
            }
        }

        /// <summary>
        /// Copies the input into a larger array, sets a marker bit in the first byte after the
        /// data, and writes the input's bit length into the trailing bytes one byte per step.
        /// </summary>
        private byte[] Pad()
        {
            byte[] b;
            ulong c;
            int f;

            var e = ffeupq.oktnyn(1058) - ((_input.Length * ffeupq.oktnyn(32)) % ffeupq.oktnyn(1059));
            // The extra modulo turns a negative remainder into a positive one. A zero result is
            // replaced by a full padding unit, so the marker always has room.
            var a = (uint)((e + ffeupq.oktnyn(1059)) % ffeupq.oktnyn(1059));
            if (a == 0u) { a = (uint)ffeupq.oktnyn(1059); }

            var d = (uint)(_input.Length + (long)(ulong)(a / (uint)ffeupq.oktnyn(32)) + ffeupq.oktnyn(32));

            b = new byte[(int)d];
            f = ffeupq.oktnyn(0);
            // Bit length of the original input, taken as a ulong so that large inputs do not
            // overflow.
            c = ((ulong)_input.Length) * (ulong)ffeupq.oktnyn(32);
            for (; f < _input.Length; f += ffeupq.oktnyn(1)) { b[f] = _input[f]; }

            // The byte after the data is new and still zero, so the OR only sets the marker bit.
            ref byte marker = ref b[_input.Length];
            marker = (byte)(marker | ffeupq.oktnyn(1060));
            for (var g = ffeupq.oktnyn(32); g > ffeupq.oktnyn(0); g -= ffeupq.oktnyn(1))
            {
                b[(long)(ulong)d - g] = (byte)((long)(c >> ((ffeupq.oktnyn(32) - g) * ffeupq.oktnyn(32) & ffeupq.oktnyn(502))) & ffeupq.oktnyn(677));
            }

            return b;
        }
    }

    /// <summary>
    /// Read-only copy of another ffeunr record that replaces the name with a fixed string and keeps
    /// the source's name in odjdbo. Every other field is copied once in the constructor.
    /// </summary>
    internal class ffeumf : ffeunr
    {
        private readonly System.Reflection.Assembly _assembly;

        public System.Reflection.Assembly odjdbp { get { return _assembly; } }

        private readonly System.DateTime _timestamp;

        public System.DateTime odjdbq { get { return _timestamp; } }

        private readonly string _name;

        public string odjdbr { get { return _name; } }

        private readonly string _category;

        public string odjdca { get { return _category; } }

        private readonly string _originalName;

        public string odjdbo { get { return _originalName; } }

        private readonly string _link;

        public string odjdbz { get { return _link; } }

        private readonly string _primaryText;

        public string odjdbs { get { return _primaryText; } }

        private readonly string _secondaryText;

        public string odjdbt { get { return _secondaryText; } }

        private readonly string _tertiaryText;

        public string odjdbu { get { return _tertiaryText; } }

        private readonly string _extraText;

        public string odjdbv { get { return _extraText; } }

        private readonly string _footerText;

        public string odjdbw { get { return _footerText; } }

        private readonly string _noteText;

        public string odjdbx { get { return _noteText; } }

        private readonly string _hintText;

        public string odjdby { get { return _hintText; } }

        /// <summary>
        /// Reads every property of the source exactly once, so later changes to a mutable source
        /// such as ffeumg do not show up here.
        /// </summary>
        public ffeumf(ffeunr source)
        {
            _assembly = source.odjdbp;
            _secondaryText = source.odjdbt;
            _footerText = source.odjdbw;
            _tertiaryText = source.odjdbu;
            _timestamp = source.odjdbq;
            _category = source.odjdca;
            _hintText = source.odjdby;
            _name = ffeupp.oktnyk(2091);
            _link = source.odjdbz;
            _originalName = source.odjdbr;
            _extraText = source.odjdbv;
            _noteText = source.odjdbx;
            _primaryText = source.odjdbs;
        }
    }

    /// <summary>
    /// Mutable ffeunr record built from a name, with fixed default texts. The footer, note and hint
    /// have no setters.
    /// </summary>
    internal class ffeumg : ffeunr
    {
        private string _name;

        /// <summary>
        /// Always reports the assembly that contains this type, whatever code creates the instance.
        /// </summary>
        public System.Reflection.Assembly odjdbp { get { return typeof(ffeumg).Assembly; } }

        /// <summary>
        /// Returns the current UTC time on every read, so two reads can differ. ffeumf copies it
        /// once and keeps that value.
        /// </summary>
        public System.DateTime odjdbq { get { return DateTime.UtcNow; } }

        public string odjdbr
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _category;

        public string odjdca
        {
            get { return _category; }
            set { _category = value; }
        }

        private string _primaryText = ffeupp.oktnyk(2166);

        public string odjdbs
        {
            get { return _primaryText; }
            set { _primaryText = value; }
        }

        private string _secondaryText = ffeupp.oktnyk(3988);

        public string odjdbt
        {
            get { return _secondaryText; }
            set { _secondaryText = value; }
        }

        private string _tertiaryText = ffeupp.oktnyk(3983);

        public string odjdbu
        {
            get { return _tertiaryText; }
            set { _tertiaryText = value; }
        }

        private string _extraText = ffeupp.oktnyk(4000);

        public string odjdbv
        {
            get { return _extraText; }
            set { _extraText = value; }
        }

        private readonly string _footerText = ffeupp.oktnyk(4013);

        public string odjdbw { get { return _footerText; } }

        private readonly string _noteText = ffeupp.oktnyk(4035);

        public string odjdbx { get { return _noteText; } }

        private readonly string _hintText = ffeupp.oktnyk(4093);

        public string odjdby { get { return _hintText; } }

        private string _link = ffeupp.oktnyk(4076);

        public string odjdbz
        {
            get { return _link; }
            set { _link = value; }
        }

        /// <summary>
        /// Sets the name as given and a fixed category. All other fields keep their initializer
        /// defaults until their setters are called.
        /// </summary>
        public ffeumg(string name)
        {
            odjdbr = name;
            odjdca = ffeupp.oktnyk(3851);
        }
    }
}

/*
 * Builds and checks license key strings from a hash, a numeric stamp and an optional payload, and
 * derives a salted hardware fingerprint to use as that hash. eefobr writes the key as an
 * alphabet-encoded hash section, a fixed-width encoded stamp, fixed-width groups for the payload
 * bytes, and five check characters taken from a gfvfyx digest over a byte buffer that mirrors
 * those sections. eefobu rebuilds the same buffer from a key and compares the recomputed
 * characters, eefobs recovers the stamp, and eefobt decodes the payload groups. eefobv splits text
 * into groups joined by a separator, and eefobw with its helpers folds per-component digests into
 * one byte array.
 */
using System;
using System.Security;
using System.CodeDom.Compiler;
using System.Security.Permissions;
using System.IO.MemoryMappedFiles;
namespace AlleNo.Extensions { 
using Babel.Licensing;

using IronXL;


using NPOI.HPSF;

using System.Text;
using NPOI.HSSF.Model;

using OfficeOpenXml;



using Babel.Translation;



using NPOI.HSSF.Record.Chart;


using BitMiracle.LibTiff.Classic;

using OfficeOpenXml.ConditionalFormatting.Contracts;

using Babel.Grammar;



using DocumentFormat.OpenXml.Presentation;

using NPOI.Util;


using Google.Protobuf.WellKnownTypes;

using OfficeOpenXml.Drawing.Vml;




using System.Xml.Serialization;

using Babel.Licensing.Repositories;
using AlleNo = IronXL;

using Babel.Text;
using ExcelSheet = IronXL.WorkSheet;

using IronSoftware.Drawing;
using IronSoftware.Drawing.Extensions;
 internal static class gfvfxs { 
 /// <summary>
 /// Output alphabet for every encoded character; its length is the modulus for character indexes,
 /// and both encoding and decoding through gfvfyt use it, so any change makes keys issued earlier
 /// unreadable.
 /// </summary>
 private static readonly string KeyAlphabet = @"ZYXWVUTSRaqponmlkjihgfedcbSRQPONMLKJIHGF9876543210ZYXWVUTHGFEDCBA.=:[,>;+<_*-)(%aponmlkjihgfedcba]$";
/// <summary>
/// Mixing words chosen by the hash byte modulo the table length; eefobr and eefobu both read it, so
/// its order and size must stay the same in both for keys to verify.
/// </summary>
private static readonly int[] MixTable = new int[]{
    gfviii.cnjjhw(0),
    gfviii.cnjjhw(17),
    gfviii.cnjjhw(34),
    gfviii.cnjjhw(51),
    gfviii.cnjjhw(68),
    gfviii.cnjjhw(85),
    gfviii.cnjjhw(102),
    gfviii.cnjjhw(119),
    gfviii.cnjjhw(136),
    gfviii.cnjjhw(153),
    gfviii.cnjjhw(170),
    gfviii.cnjjhw(187),
    gfviii.cnjjhw(204),
    gfviii.cnjjhw(221)
};
 /// <summary>
 /// Assembles the key and, in parallel, a byte buffer holding the hash characters, the stamp
 /// characters and the raw payload; the trailing check characters come from a digest of that
 /// buffer, so eefobu must rebuild it byte for byte the same way.
 /// </summary>
 public static string eefobr(int stamp, byte[] hashBytes, byte[] payload) {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            int hm_len = MixTable.Length;
            int key_len = KeyAlphabet.Length;

            // A null payload becomes a new array so the length arithmetic below still works; a
            // null hashBytes throws NullReferenceException at its Length.
            if (payload == null)
            {
                payload = new byte[gfviii.cnjjhw(1)];
            }

            byte[] buffer = new byte[hashBytes.Length + gfviii.cnjjhw(6) + payload.Length];

            int position = gfviii.cnjjhw(1);

            // Maps hash bytes to alphabet characters: four shifted and masked slices of the mix
            // word are XORed with the byte, combined, cut to a byte and reduced modulo the
            // alphabet length.
            while (position < hashBytes.Length)
            {
                int md5_block = hashBytes[position];

                int mix = MixTable[md5_block % hm_len];

                int p0 = md5_block ^ (mix & gfviii.cnjjhw(226));
                int p1 = md5_block ^ ((mix >> gfviii.cnjjhw(12)) & gfviii.cnjjhw(226));
                int p2 = md5_block ^ ((mix >> gfviii.cnjjhw(36)) & gfviii.cnjjhw(226));
                int p3 = md5_block ^ ((mix >> gfviii.cnjjhw(70)) & gfviii.cnjjhw(226));

                int char_index = (byte) ((p0 | p1) ^ (p2 | p3)) % key_len;

                char first_char = KeyAlphabet[char_index];

                sb.Append(first_char);
                // The buffer stores the masked character code rather than the hash byte, which is
                // what eefobu can recompute from the key text alone.
                buffer[position] = (byte) (first_char & gfviii.cnjjhw(226));
                position += gfviii.cnjjhw(0);
            }

            // This value comes from the masked leading characters; XORing the stamp with it ties
            // the stamp section to the hash section, and eefobs undoes it with the same
            // derivation.
            int ha_int = System.BitConverter.ToInt32(buffer, gfviii.cnjjhw(1)) & gfviii.cnjjhw(1072);

            // The stamp is padded on the left with an alphabet character to a fixed width, so
            // eefobs can read it at a fixed offset.
            string time_suffix = gfvfyt.aqxxqy(stamp ^ ha_int, KeyAlphabet).PadLeft(gfviii.cnjjhw(6), KeyAlphabet[gfviii.cnjjhw(1)]);

            int index_for = gfviii.cnjjhw(1);

            while (index_for < gfviii.cnjjhw(6))
            {
                char ch = time_suffix[index_for];

                sb.Append(ch);
                buffer[position + index_for] = (byte) (ch & gfviii.cnjjhw(226));
                index_for += gfviii.cnjjhw(0);
            }

            int offset = gfviii.cnjjhw(1);

            // Each payload byte becomes a fixed-width group, padded like the stamp; eefobt depends
            // on that width to split the section, while the raw byte goes into the buffer.
            while (offset < payload.Length)
            {
                byte item = payload[offset];

                string encoded = gfvfyt.aqxxqy(item, KeyAlphabet).PadLeft(gfviii.cnjjhw(4), KeyAlphabet[gfviii.cnjjhw(1)]);

                sb.Append(encoded);
                buffer[position + gfviii.cnjjhw(6) + offset] = item;

                offset += gfviii.cnjjhw(0);
            }

            // Digest over the full buffer; the five characters taken from it end the key in this
            // order, and eefobu compares each against a fixed position from the key end.
            byte[] digest = new gfvfyx(gfviii.cnjjhw(1073)).rsnjlg(buffer, gfviii.cnjjhw(1), buffer.Length);

            sb.Append(KeyAlphabet[digest[gfviii.cnjjhw(33)] % key_len]);
            sb.Append(KeyAlphabet[digest[gfviii.cnjjhw(1)] % key_len]);
            sb.Append(KeyAlphabet[digest[gfviii.cnjjhw(6)] % key_len]);
            sb.Append(KeyAlphabet[digest[gfviii.cnjjhw(29)] % key_len]);
            sb.Append(KeyAlphabet[digest[gfviii.cnjjhw(26)] % key_len]);

            return sb.ToString();
        }
 /// <summary>
 /// Recovers the stamp passed to eefobr, returning -1 when the key is too short or the stamp
 /// section does not decode.
 /// </summary>
 public static int eefobs(string key) {
            // Removing this string first means the length check and fixed offsets below apply to
            // the key without it.
            key = key.Replace(gfvgif.fmuscf(gfviil.cnjjig("b101010", 63511), gfviii.cnjjhw(741)), string.Empty);

            if (key.Length < gfviii.cnjjhw(80)) return -1;

            byte[] ha = new byte[gfviii.cnjjhw(6)];

            int index_for = gfviii.cnjjhw(1);

            while (index_for < gfviii.cnjjhw(6))
            {
                char ch = key[index_for];

                // Same masking as the buffer in eefobr, so the XOR value computed next matches the
                // one used when the key was built.
                ha[index_for] = (byte) (ch & gfviii.cnjjhw(226));
                index_for += gfviii.cnjjhw(0);
            }

            int ha_int = System.BitConverter.ToInt32(ha, gfviii.cnjjhw(1)) & gfviii.cnjjhw(1072);

            int time_int;

            if (!gfvfyt.aqxxra(key.Substring(gfviii.cnjjhw(36), gfviii.cnjjhw(6)), KeyAlphabet, out time_int)) {
                return -1;
            }

            // XOR is its own inverse, so this yields the original stamp when the leading
            // characters are unchanged.
            return time_int ^ ha_int;
        }
 /// <summary>
 /// Decodes the payload section back to bytes; a length that is negative or not a whole number of
 /// groups gives a new array instead of an exception.
 /// </summary>
 public static byte[] eefobt(string key) {
            key = key.Replace(gfvgif.fmuscf(gfviil.cnjjig("b101010", 60049), gfviii.cnjjhw(1074)), string.Empty);

            // Payload length is what remains after the fixed-size sections (hash characters, stamp
            // and check characters) are taken away.
            int mb_len = key.Length - gfviii.cnjjhw(80);

            if (mb_len % gfviii.cnjjhw(4) != 0 || mb_len < 0) return new byte[gfviii.cnjjhw(1)];

            byte[] ne_md5_bytes = new byte[mb_len / gfviii.cnjjhw(4)];

            string mb_section = key.Substring(gfviii.cnjjhw(10), mb_len);

            int index_for = gfviii.cnjjhw(1);

            while (index_for < mb_section.Length)
            {
                int md5_part;

                // A group that does not decode is skipped, leaving the default zero byte in its
                // slot rather than failing the call.
                if (gfvfyt.aqxxra(mb_section.Substring(index_for, gfviii.cnjjhw(4)), KeyAlphabet, out md5_part)) {
                    ne_md5_bytes[index_for / gfviii.cnjjhw(4)] = (byte) md5_part;
                }

                index_for += gfviii.cnjjhw(4);
            }

            return ne_md5_bytes;
        }
 /// <summary>
 /// Returns true only when the key's hash characters match those derived from hashBytes and its
 /// five check characters match a digest of the rebuilt buffer; the payload is not read from the
 /// key but supplied by the caller, so a different payload fails the check.
 /// </summary>
 public static bool eefobu(string key, byte[] hashBytes, byte[] payload) {
            key = key.Replace(gfvgif.fmuscf(gfviil.cnjjig("b101010", 61950), gfviii.cnjjhw(1075)), string.Empty);

            if (key.Length < gfviii.cnjjhw(80))
            {
                return gfviii.cnjjhw(1) != 0;
            }

            if (payload == null)
            {
                payload = new byte[gfviii.cnjjhw(1)];
            }

            int hm_len = MixTable.Length;
            int key_len = KeyAlphabet.Length;

            byte[] buffer = new byte[hashBytes.Length + gfviii.cnjjhw(6) + payload.Length];

            int position = gfviii.cnjjhw(1);

            while (position < hashBytes.Length)
            {
                int md5_block = hashBytes[position];

                int mix = MixTable[md5_block % hm_len];

                int p0 = md5_block ^ (mix & gfviii.cnjjhw(226));
                int p1 = md5_block ^ ((mix >> gfviii.cnjjhw(12)) & gfviii.cnjjhw(226));
                int p2 = md5_block ^ ((mix >> gfviii.cnjjhw(36)) & gfviii.cnjjhw(226));
                int p3 = md5_block ^ ((mix >> gfviii.cnjjhw(70)) & gfviii.cnjjhw(226));

                int char_index = (byte) ((p0 | p1) ^ (p2 | p3)) % key_len;

                char first_char = KeyAlphabet[char_index];

                // Fails on the first hash character that differs, before any digest work.
                if (first_char != key[position])
                {
                    return gfviii.cnjjhw(1) != 0;
                }

                buffer[position] = (byte) (first_char & gfviii.cnjjhw(226));
                position += gfviii.cnjjhw(0);
            }

            int index_for = gfviii.cnjjhw(1);

            while (index_for < gfviii.cnjjhw(6))
            {
                // The stamp characters are taken from the key itself, so any stamp passes this
                // part and only the digest comparison protects it.
                buffer[position + index_for] = (byte) (key[position + index_for] & gfviii.cnjjhw(226));
                index_for += gfviii.cnjjhw(0);
            }

            int offset = gfviii.cnjjhw(1);

            while (offset < payload.Length)
            {
                buffer[position + gfviii.cnjjhw(6) + offset] = payload[offset];
                offset += gfviii.cnjjhw(0);
            }

            byte[] digest = new gfvfyx(gfviii.cnjjhw(1073)).rsnjlg(buffer, gfviii.cnjjhw(1), buffer.Length);

            int key_end = key.Length;

            // The digest indexes and end offsets pair up with the append order in eefobr; changing
            // either side alone makes every key fail.
            if (KeyAlphabet[digest[gfviii.cnjjhw(1)] % key_len] != key[key_end - gfviii.cnjjhw(3)]) return gfviii.cnjjhw(1) != 0;
            if (KeyAlphabet[digest[gfviii.cnjjhw(6)] % key_len] != key[key_end - gfviii.cnjjhw(6)]) return gfviii.cnjjhw(1) != 0;
            if (KeyAlphabet[digest[gfviii.cnjjhw(29)] % key_len] != key[key_end - gfviii.cnjjhw(5)]) return gfviii.cnjjhw(1) != 0;
            if (KeyAlphabet[digest[gfviii.cnjjhw(26)] % key_len] != key[key_end - gfviii.cnjjhw(4)]) return gfviii.cnjjhw(1) != 0;
            if (KeyAlphabet[digest[gfviii.cnjjhw(33)] % key_len] != key[key_end - gfviii.cnjjhw(0)]) return gfviii.cnjjhw(1) != 0;

            return gfviii.cnjjhw(0) != 0;
        }
 /// <summary>
 /// Returns text split into groups of groupSize characters with a separator character between
 /// groups; the last group holds whatever remains.
 /// </summary>
 public static string eefobv(string text, int groupSize) {
            // A null text is rejected with ArgumentNullException instead of failing inside the
            // loop.
            if (text == null) {
                throw new ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("b0201010", 60239), gfviii.cnjjhw(1076)));
            }

            if (groupSize < gfviii.cnjjhw(1)) {
                throw new ArgumentOutOfRangeException(gfvgif.fmuscf(gfviil.cnjjig("b0201010", 62788), gfviii.cnjjhw(1077)), gfvgif.fmuscf(gfviil.cnjjig("", 57963), gfviii.cnjjhw(1078)));
            }

            if (groupSize == 0) {
                return text;
            }

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            int length = text.Length;

            for (int i = gfviii.cnjjhw(1); i < length; i += groupSize) {
                // The separator goes before every group except the one at the starting index, so
                // the result neither begins nor ends with it.
                if (i != 0) {
                    sb.Append((char) gfviii.cnjjhw(11));
                }

                // A short final group is cut to the remaining length so Substring never runs past
                // the end.
                if (i + groupSize < length) {
                    sb.Append(text.Substring(i, groupSize));
                }
                else {
                    sb.Append(text.Substring(i, length - i));
                }
            }

            return sb.ToString();
        }
 /// <summary>
 /// Collects the strings for each component flag set in components, in a fixed order, and hashes
 /// them with the salt into one array.
 /// </summary>
 public static byte[] eefobw(ISystemInformation info, HardwareComponents components, byte[] salt) {
            System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();

            if ((components & HardwareComponents.Cpu) == HardwareComponents.Cpu)
            {
                string processorId = info.ProcessorId;

                // A selected component that reports an empty value throws
                // InvalidOperationException instead of being left out, so the fingerprint never
                // silently drops a component that was asked for.
                if (processorId.Length == 0)
                {
                    throw new InvalidOperationException(gfvgif.fmuscf(gfviil.cnjjig("b01010101", 60659), gfviii.cnjjhw(1079)));
                }

                values.Add(processorId);
            }

            if ((components & HardwareComponents.EthernetCards) == HardwareComponents.EthernetCards)
            {
                string[] ethernetCards = info.EthernetCards;

                if (ethernetCards.Length == 0)
                {
                    throw new InvalidOperationException(gfvgif.fmuscf(gfviil.cnjjig("b10101", 59566), gfviii.cnjjhw(429)));
                }

                // Every reported card or disk serial counts as a separate value, so adding or
                // removing a device changes the fingerprint.
                values.AddRange(ethernetCards);
            }

            if ((components & HardwareComponents.DiskControllers) == HardwareComponents.DiskControllers)
            {
                string[] diskSerials = info.DiskSerialNumbers;

                if (diskSerials.Length == 0)
                {
                    throw new InvalidOperationException(gfvgif.fmuscf(gfviil.cnjjig("b10101010", 63589), gfviii.cnjjhw(1080)));
                }

                values.AddRange(diskSerials);
            }

            if ((components & HardwareComponents.Motherboard) == HardwareComponents.Motherboard)
            {
                string motherboardSerial = info.MotherboardSerialNumber;

                if (motherboardSerial.Length == 0)
                {
                    throw new InvalidOperationException(gfvgif.fmuscf(gfviil.cnjjig("b101010101", 62593), gfviii.cnjjhw(1081)));
                }

                values.Add(motherboardSerial);
            }

            if ((components & HardwareComponents.Bios) == HardwareComponents.Bios)
            {
                string biosSerial = info.BiosSerialNumber;

                if (biosSerial.Length == 0)
                {
                    throw new InvalidOperationException(gfvgif.fmuscf(gfviil.cnjjig("b1010101010", 58795), gfviii.cnjjhw(1082)));
                }

                values.Add(biosSerial);
            }

            if ((components & HardwareComponents.Name) == HardwareComponents.Name)
            {
                string systemName = info.SystemName;

                if (systemName.Length == 0)
                {
                    throw new InvalidOperationException(gfvgif.fmuscf(gfviil.cnjjig("b101010101010", 58568), gfviii.cnjjhw(1083)));
                }

                values.Add(systemName);
            }

            return CombineHashes(values.ToArray(), salt);
        }
 /// <summary>
 /// Hashes the salt followed by each value's UTF-8 bytes and XORs every digest into a fixed-size
 /// result, which starts as all zero bytes.
 /// </summary>
 private static byte[] CombineHashes(string[] values, byte[] salt) {
            byte[] result = new byte[gfviii.cnjjhw(36)];

            // A null salt becomes a new array so Concatenate still has a first array to copy.
            if (salt == null)
            {
                salt = new byte[gfviii.cnjjhw(1)];
            }

            gfvfyx hasher = new gfvfyx(gfviii.cnjjhw(1073));

            for (int i = gfviii.cnjjhw(1); i < values.Length; i += gfviii.cnjjhw(0))
            {
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(values[i]);

                bytes = Concatenate(salt, bytes);

                byte[] digest = hasher.rsnjlg(bytes, gfviii.cnjjhw(1), bytes.Length);

                // If rsnjlg returns the same digest for the same input, two identical values
                // cancel each other out.
                result = XorInto(result, digest);
            }

            return result;
        }
 /// <summary>
 /// XORs source into target in place, up to target's length, and returns the same array; source
 /// must be at least as long as target, or indexing throws.
 /// </summary>
 private static byte[] XorInto(byte[] target, byte[] source) {
            for (int i = gfviii.cnjjhw(1); i < target.Length; i += gfviii.cnjjhw(0))
            {
                target[i] ^= source[i];
            }

            return target;
        }
 /// <summary>
 /// Returns a new array with first's bytes followed by second's; neither input is changed.
 /// </summary>
 private static byte[] Concatenate(byte[] first, byte[] second) {
            byte[] result = new byte[first.Length + second.Length];

            first.CopyTo(result, gfviii.cnjjhw(1));
            second.CopyTo(result, first.Length);

            return result;
        }
 } 
} 

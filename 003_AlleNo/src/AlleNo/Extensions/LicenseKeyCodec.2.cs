/*
 * Builds and checks license key strings from a data byte array, an integer number and optional
 * extra bytes, and derives a hardware identifier from machine information. Encode maps each data
 * byte to one Alphabet symbol through Table, appends the number (XORed with a checksum taken from
 * the leading symbol bytes) and each extra byte as fixed-width Alphabet numerals, then appends
 * five symbols picked from a hash of a buffer that mirrors what was written. IsValid rebuilds that
 * buffer from the key plus the caller's data and extra, then compares the data symbols and the
 * trailing hash symbols. DecodeNumber and DecodeData read the number and extra fields back out.
 * ComputeHardwareId collects the requested component strings, and HashComponents folds their
 * salted hashes together by XOR.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Babel.Licensing;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyCodec
    {
        /// <summary>
        /// Symbol set used as digits everywhere; its Length is the modulus for every symbol index,
        /// so keys only match when encoder and checker share the same Alphabet.
        /// </summary>
        private static readonly string Alphabet;
        /// <summary>
        /// Masks indexed by data byte modulo the table length; four shifted slices of a mask are
        /// XORed with the byte to pick its symbol.
        /// </summary>
        private static readonly int[] Table;

        /// <summary>
        /// Key layout is one symbol per data byte, then a fixed-width number field, then a
        /// fixed-width chunk per extra byte, then five hash symbols; no separators are added here.
        /// </summary>
        public static string Encode(int number, byte[] data, byte[] extra)
        {
            StringBuilder builder = new StringBuilder();
            int tableLength = Table.Length;
            int alphabetLength = Alphabet.Length;
            // A null extra is replaced by a freshly allocated array so the code below can read
            // extra.Length without null checks.
            if (extra == null)
            {
                extra = new byte[fkgozg.fmodpn(1)];
            }

            // Mirrors the key in byte form: masked symbols for data and number field, raw bytes
            // for extra; hashing it ties all three parts to the check symbols.
            byte[] buffer = new byte[data.Length + fkgozg.fmodpn(7) + extra.Length];
            int position;
            for (position = fkgozg.fmodpn(1); position < data.Length; position += fkgozg.fmodpn(0))
            {
                int value = data[position];
                int mask = Table[value % tableLength];
                int part0 = value ^ (mask & fkgozg.fmodpn(350));
                int part1 = value ^ ((mask >> fkgozg.fmodpn(9)) & fkgozg.fmodpn(350));
                int part2 = value ^ ((mask >> fkgozg.fmodpn(34)) & fkgozg.fmodpn(350));
                int part3 = value ^ ((mask >> fkgozg.fmodpn(391)) & fkgozg.fmodpn(350));
                // The byte cast happens before the modulo, so the index is non-negative and always
                // inside Alphabet.
                int symbolIndex = (byte)((part0 | part1) ^ (part2 | part3)) % alphabetLength;
                char symbol = Alphabet[symbolIndex];
                builder.Append(symbol);
                // The masked symbol is stored rather than the data byte, the same form IsValid
                // stores, so both sides hash identical input.
                buffer[position] = (byte)(symbol & fkgozg.fmodpn(350));
            }

            // The checksum comes from the buffer's leading bytes, i.e. the masked leading data
            // symbols; DecodeNumber recomputes it from the key's leading characters.
            int checksum = BitConverter.ToInt32(buffer, fkgozg.fmodpn(1)) & fkgozg.fmodpn(1953);
            // The XORed number is written with Alphabet as digits and left-padded with an Alphabet
            // symbol to a fixed width, which DecodeNumber relies on.
            string numberText = fkgjnx.mmxgiz(number ^ checksum, Alphabet)
                .PadLeft(fkgozg.fmodpn(7), Alphabet[fkgozg.fmodpn(1)]);
            // PadLeft never truncates, so if the text is longer than the field only its leading
            // characters are copied.
            for (int i = fkgozg.fmodpn(1); i < fkgozg.fmodpn(7); i += fkgozg.fmodpn(0))
            {
                char symbol = numberText[i];
                builder.Append(symbol);
                // position keeps its final value from the data loop, so the number field lands
                // right after the data symbols in the buffer.
                buffer[position + i] = (byte)(symbol & fkgozg.fmodpn(350));
            }

            for (int i = fkgozg.fmodpn(1); i < extra.Length; i += fkgozg.fmodpn(0))
            {
                byte value = extra[i];
                // Each extra byte becomes a padded fixed-width chunk; DecodeData splits on exactly
                // this width.
                string chunk = fkgjnx.mmxgiz(value, Alphabet)
                    .PadLeft(fkgozg.fmodpn(5), Alphabet[fkgozg.fmodpn(1)]);
                builder.Append(chunk);
                // The raw extra byte, not its chunk text, goes into the hashed buffer.
                buffer[position + fkgozg.fmodpn(7) + i] = value;
            }

            // Five bytes of this hash become the check symbols that IsValid compares against the
            // key's last characters.
            byte[] hash = new fkgjnz(fkgozg.fmodpn(1954)).xklysz(buffer, fkgozg.fmodpn(1), buffer.Length);
            builder.Append(Alphabet[hash[fkgozg.fmodpn(1)] % alphabetLength]);
            builder.Append(Alphabet[hash[fkgozg.fmodpn(7)] % alphabetLength]);
            builder.Append(Alphabet[hash[fkgozg.fmodpn(26)] % alphabetLength]);
            builder.Append(Alphabet[hash[fkgozg.fmodpn(21)] % alphabetLength]);
            builder.Append(Alphabet[hash[fkgozg.fmodpn(30)] % alphabetLength]);
            return builder.ToString();
        }

        /// <summary>
        /// Returns -1 for keys that are too short or whose number field fails to parse.
        /// </summary>
        public static int DecodeNumber(string key)
        {
            // Removes the string returned by fkgjxv.ueyice first, so every offset below counts
            // only the remaining characters.
            key = key.Replace(fkgjxv.ueyice(fkgozf.fmodpk(79200), fkgozg.fmodpn(720)), string.Empty);
            if (key.Length < fkgozg.fmodpn(393))
            {
                return -1;
            }

            byte[] prefix = new byte[fkgozg.fmodpn(7)];
            for (int i = fkgozg.fmodpn(1); i < fkgozg.fmodpn(7); i += fkgozg.fmodpn(0))
            {
                // Same masking as Encode's buffer, so the prefix equals the bytes the checksum was
                // computed from.
                prefix[i] = (byte)(key[i] & fkgozg.fmodpn(350));
            }

            int checksum = BitConverter.ToInt32(prefix, fkgozg.fmodpn(1)) & fkgozg.fmodpn(1953);
            int value;
            // The number field is read at a fixed offset and width; a failed parse by mmxgjb
            // returns -1.
            if (!fkgjnx.mmxgjb(key.Substring(fkgozg.fmodpn(34), fkgozg.fmodpn(7)), Alphabet, out value))
            {
                return -1;
            }

            // XORing again undoes Encode: with number 5 and checksum 3, 5^3 = 6 is stored and 6^3
            // = 5 comes back.
            return value ^ checksum;
        }

        /// <summary>
        /// Recovers the extra bytes: the characters left after the fixed overhead must be a
        /// positive multiple of the chunk width.
        /// </summary>
        public static byte[] DecodeData(string key)
        {
            key = key.Replace(fkgjxv.ueyice(fkgozf.fmodpk(79204), fkgozg.fmodpn(952)), string.Empty);
            int length = key.Length - fkgozg.fmodpn(393);
            if (length <= fkgozg.fmodpn(1) || length % fkgozg.fmodpn(5) != 0)
            {
                return new byte[fkgozg.fmodpn(1)];
            }

            byte[] result = new byte[length / fkgozg.fmodpn(5)];
            string text = key.Substring(fkgozg.fmodpn(24), length);
            for (int i = fkgozg.fmodpn(1); i < text.Length; i += fkgozg.fmodpn(5))
            {
                int value;
                // A chunk that fails to parse leaves its slot at the array's default of zero
                // instead of aborting.
                if (fkgjnx.mmxgjb(text.Substring(i, fkgozg.fmodpn(5)), Alphabet, out value))
                {
                    // The cast keeps only the low eight bits of the parsed value.
                    result[i / fkgozg.fmodpn(5)] = (byte)value;
                }
            }

            return result;
        }

        /// <summary>
        /// The number field is not an input, so it is taken from the key as is; data and extra come
        /// from the caller and must equal the ones used to encode.
        /// </summary>
        public static bool IsValid(string key, byte[] data, byte[] extra)
        {
            key = key.Replace(fkgjxv.ueyice(fkgozf.fmodpk(79208), fkgozg.fmodpn(1955)), string.Empty);
            // Short keys are rejected before any indexing so the character reads below stay in
            // range.
            if (key.Length < fkgozg.fmodpn(393))
            {
                return fkgozg.fmodpn(1) != 0;
            }

            if (extra == null)
            {
                extra = new byte[fkgozg.fmodpn(1)];
            }

            int tableLength = Table.Length;
            int alphabetLength = Alphabet.Length;
            byte[] buffer = new byte[data.Length + fkgozg.fmodpn(7) + extra.Length];
            int position;
            for (position = fkgozg.fmodpn(1); position < data.Length; position += fkgozg.fmodpn(0))
            {
                int value = data[position];
                int mask = Table[value % tableLength];
                int part0 = value ^ (mask & fkgozg.fmodpn(350));
                int part1 = value ^ ((mask >> fkgozg.fmodpn(9)) & fkgozg.fmodpn(350));
                int part2 = value ^ ((mask >> fkgozg.fmodpn(34)) & fkgozg.fmodpn(350));
                int part3 = value ^ ((mask >> fkgozg.fmodpn(391)) & fkgozg.fmodpn(350));
                int symbolIndex = (byte)((part0 | part1) ^ (part2 | part3)) % alphabetLength;
                char symbol = Alphabet[symbolIndex];
                // Returns on the first data symbol that differs from the key.
                if (symbol != key[position])
                {
                    return fkgozg.fmodpn(1) != 0;
                }

                buffer[position] = (byte)(symbol & fkgozg.fmodpn(350));
            }

            for (int i = fkgozg.fmodpn(1); i < fkgozg.fmodpn(7); i += fkgozg.fmodpn(0))
            {
                // Copies the key's number-field characters with the same mask Encode used for
                // them.
                buffer[position + i] = (byte)(key[position + i] & fkgozg.fmodpn(350));
            }

            for (int i = fkgozg.fmodpn(1); i < extra.Length; i += fkgozg.fmodpn(0))
            {
                // Extra comes from the caller, not the key, so a key only validates together with
                // the same extra bytes.
                buffer[position + fkgozg.fmodpn(7) + i] = extra[i];
            }

            // Built exactly as in Encode so identical buffers give identical hashes.
            byte[] hash = new fkgjnz(fkgozg.fmodpn(1954)).xklysz(buffer, fkgozg.fmodpn(1), buffer.Length);
            int keyLength = key.Length;
            // Hash symbols are compared against positions counted from the end of the key, which
            // does not depend on the data length.
            if (Alphabet[hash[fkgozg.fmodpn(1)] % alphabetLength] != key[keyLength - fkgozg.fmodpn(4)])
            {
                return fkgozg.fmodpn(1) != 0;
            }

            if (Alphabet[hash[fkgozg.fmodpn(7)] % alphabetLength] != key[keyLength - fkgozg.fmodpn(7)])
            {
                return fkgozg.fmodpn(1) != 0;
            }

            if (Alphabet[hash[fkgozg.fmodpn(26)] % alphabetLength] != key[keyLength - fkgozg.fmodpn(6)])
            {
                return fkgozg.fmodpn(1) != 0;
            }

            if (Alphabet[hash[fkgozg.fmodpn(21)] % alphabetLength] != key[keyLength - fkgozg.fmodpn(5)])
            {
                return fkgozg.fmodpn(1) != 0;
            }

            if (Alphabet[hash[fkgozg.fmodpn(30)] % alphabetLength] != key[keyLength - fkgozg.fmodpn(0)])
            {
                return fkgozg.fmodpn(1) != 0;
            }

            return fkgozg.fmodpn(0) != 0;
        }

        /// <summary>
        /// Splits text into groups of groupSize characters joined by a single separator character;
        /// the last group may be shorter.
        /// </summary>
        public static string InsertSeparators(string text, int groupSize)
        {
            if (text == null)
            {
                throw new ArgumentNullException(fkgjxv.ueyice(fkgozf.fmodpk(79212), fkgozg.fmodpn(1956)));
            }

            if (groupSize < fkgozg.fmodpn(1))
            {
                throw new ArgumentOutOfRangeException(
                    fkgjxv.ueyice(fkgozf.fmodpk(79222), fkgozg.fmodpn(1957)),
                    fkgjxv.ueyice(fkgozf.fmodpk(78994), fkgozg.fmodpn(1958)));
            }

            // Returning unchanged on zero also keeps the loop below from stepping by zero.
            if (groupSize == 0)
            {
                return text;
            }

            StringBuilder builder = new StringBuilder();
            int length = text.Length;
            for (int i = fkgozg.fmodpn(1); i < length; i += groupSize)
            {
                // A separator goes before every group except the one starting at index 0.
                if (i != 0)
                {
                    builder.Append((char)fkgozg.fmodpn(43));
                }

                // When a full group would reach or pass the end, the remaining characters form the
                // final group.
                if (i + groupSize < length)
                {
                    builder.Append(text.Substring(i, groupSize));
                }
                else
                {
                    builder.Append(text.Substring(i, length - i));
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Each requested component must be present and non-empty or InvalidOperationException is
        /// thrown, so an identifier is never built from fewer parts than asked for.
        /// </summary>
        public static byte[] ComputeHardwareId(ISystemInformation systemInformation, HardwareComponents components, byte[] salt)
        {
            List<string> parts = new List<string>();
            // The test requires every bit of the mask to be set in components.
            if (((int)components & fkgozg.fmodpn(0)) == fkgozg.fmodpn(0))
            {
                string processorId = systemInformation.ProcessorId;
                if (processorId.Length == 0)
                {
                    throw new InvalidOperationException(fkgjxv.ueyice(fkgozf.fmodpk(79081), fkgozg.fmodpn(1959)));
                }

                parts.Add(processorId);
            }

            if (((int)components & fkgozg.fmodpn(5)) == fkgozg.fmodpn(5))
            {
                string[] ethernetCards = systemInformation.EthernetCards;
                if (ethernetCards.Length == 0)
                {
                    throw new InvalidOperationException(fkgjxv.ueyice(fkgozf.fmodpk(78914), fkgozg.fmodpn(1960)));
                }

                // Each card or disk string is added separately, so each one is hashed on its own.
                parts.AddRange(ethernetCards);
            }

            if (((int)components & fkgozg.fmodpn(7)) == fkgozg.fmodpn(7))
            {
                string[] diskSerialNumbers = systemInformation.DiskSerialNumbers;
                if (diskSerialNumbers.Length == 0)
                {
                    throw new InvalidOperationException(fkgjxv.ueyice(fkgozf.fmodpk(76780), fkgozg.fmodpn(1961)));
                }

                parts.AddRange(diskSerialNumbers);
            }

            if (((int)components & fkgozg.fmodpn(9)) == fkgozg.fmodpn(9))
            {
                string motherboardSerialNumber = systemInformation.MotherboardSerialNumber;
                if (motherboardSerialNumber.Length == 0)
                {
                    throw new InvalidOperationException(fkgjxv.ueyice(fkgozf.fmodpk(76641), fkgozg.fmodpn(1962)));
                }

                parts.Add(motherboardSerialNumber);
            }

            if (((int)components & fkgozg.fmodpn(34)) == fkgozg.fmodpn(34))
            {
                string biosSerialNumber = systemInformation.BiosSerialNumber;
                if (biosSerialNumber.Length == 0)
                {
                    throw new InvalidOperationException(fkgjxv.ueyice(fkgozf.fmodpk(76504), fkgozg.fmodpn(377)));
                }

                parts.Add(biosSerialNumber);
            }

            if (((int)components & fkgozg.fmodpn(28)) == fkgozg.fmodpn(28))
            {
                string systemName = systemInformation.SystemName;
                if (systemName.Length == 0)
                {
                    throw new InvalidOperationException(fkgjxv.ueyice(fkgozf.fmodpk(76348), fkgozg.fmodpn(1963)));
                }

                parts.Add(systemName);
            }

            return HashComponents(parts.ToArray(), salt);
        }

        /// <summary>
        /// Each component is UTF-8 encoded, prefixed with the salt, hashed and XORed into the
        /// result; because XOR is commutative the order of components does not change the result,
        /// and two identical components cancel out.
        /// </summary>
        private static byte[] HashComponents(string[] components, byte[] salt)
        {
            byte[] result = new byte[fkgozg.fmodpn(34)];
            // A null salt is replaced by a new array so Concatenate always receives two arrays.
            if (salt == null)
            {
                salt = new byte[fkgozg.fmodpn(1)];
            }

            // One hasher instance serves all components.
            fkgjnz hasher = new fkgjnz(fkgozg.fmodpn(1954));
            for (int i = fkgozg.fmodpn(1); i < components.Length; i += fkgozg.fmodpn(0))
            {
                string component = components[i];
                byte[] bytes = Encoding.UTF8.GetBytes(component);
                bytes = Concatenate(salt, bytes);
                byte[] hash = hasher.xklysz(bytes, fkgozg.fmodpn(1), bytes.Length);
                // XorInto modifies result in place and returns the same array.
                result = XorInto(result, hash);
            }

            return result;
        }

        /// <summary>
        /// Walks the target's length, so source must be at least as long as target.
        /// </summary>
        private static byte[] XorInto(byte[] target, byte[] source)
        {
            for (int i = fkgozg.fmodpn(1); i < target.Length; i += fkgozg.fmodpn(0))
            {
                target[i] ^= source[i];
            }

            return target;
        }

        /// <summary>
        /// Returns a new array holding first followed by second; neither input is changed.
        /// </summary>
        private static byte[] Concatenate(byte[] first, byte[] second)
        {
            byte[] result = new byte[first.Length + second.Length];
            first.CopyTo(result, fkgozg.fmodpn(1));
            second.CopyTo(result, first.Length);
            return result;
        }
    }
}

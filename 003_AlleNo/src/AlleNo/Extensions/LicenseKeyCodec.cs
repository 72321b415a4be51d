/*
 * Builds license key strings and recovers or checks their parts. EncodeKey writes one character
 * per prefix byte, then a fixed-width encoding of the integer value, then a fixed-width chunk per
 * data byte, then five checksum characters taken from the digest that qqynur.xtbcsb returns over a
 * parallel byte buffer. DecodeValue and DecodeData read those sections back at fixed positions,
 * and IsKeyValid rebuilds the same buffer and digest and compares them with the key. GetHardwareId
 * collects the chosen system values and folds their salted digests into one byte array.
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
        /// Every key character comes from this string, and qqynup uses it as the digit set when
        /// encoding and parsing numbers. Changing it makes all existing keys undecodable.
        /// </summary>
        private static readonly string KeyAlphabet;
        /// <summary>
        /// Indexed by a prefix byte modulo its length. Each entry supplies the bit groups that,
        /// shifted and masked, turn one prefix byte into one key character.
        /// </summary>
        private static readonly int[] MixTable;

        /// <summary>
        /// The byte buffer mirrors the key layout, except that the data section holds the raw bytes
        /// rather than their encoded text. The trailing checksum therefore covers the data itself,
        /// and IsKeyValid can rebuild the same buffer from a key plus the expected data.
        /// </summary>
        public static string EncodeKey(int value, byte[] prefix, byte[] data)
        {
            StringBuilder key = new StringBuilder();
            int alphabetLength = KeyAlphabet.Length;
            int tableLength = MixTable.Length;

            // A null data array is replaced by a new array from the size helper, so the length
            // arithmetic below never dereferences null.
            if (data == null) data = new byte[qqytdz.bvtfwh(1)];
            byte[] buffer = new byte[prefix.Length + qqytdz.bvtfwh(7) + data.Length];

            int offset;
            // The loop variable stays in scope after the loop because its final value is the start
            // of the value section in the buffer.
            for (offset = qqytdz.bvtfwh(1); offset < prefix.Length; offset += qqytdz.bvtfwh(0))
            {
                byte current = prefix[offset];
                int mix = MixTable[current % tableLength];
                int mask = qqytdz.bvtfwh(343);
                int first = current ^ (mix & mask);
                int second = current ^ ((mix >> qqytdz.bvtfwh(9)) & mask);
                int third = current ^ ((mix >> qqytdz.bvtfwh(30)) & mask);
                int fourth = current ^ ((mix >> qqytdz.bvtfwh(383)) & mask);
                // The mixed bits are cut to a byte and reduced modulo the alphabet length. For
                // example, a mixed byte of 200 with a 32-character alphabet selects index 8.
                int charIndex = (byte)((first | second) ^ (third | fourth)) % alphabetLength;
                char keyChar = KeyAlphabet[charIndex];
                // The buffer stores the masked character code rather than the prefix byte, so a
                // checker holding only the key text can rebuild it.
                buffer[offset] = (byte)(keyChar & mask);
                key.Append(keyChar);
            }

            // The first bytes of the character-derived prefix are read as an int and masked.
            // XORing this with the value ties the value section to the prefix, and DecodeValue
            // repeats the same step to undo it.
            int prefixHash = BitConverter.ToInt32(buffer, qqytdz.bvtfwh(1)) & qqytdz.bvtfwh(1943);

            // The value is left-padded with the alphabet's first character to a fixed width, so
            // the data section always starts at the same position.
            string encodedValue = qqynup.ecadis(value ^ prefixHash, KeyAlphabet).PadLeft(qqytdz.bvtfwh(7), KeyAlphabet[qqytdz.bvtfwh(1)]);

            for (int index = qqytdz.bvtfwh(1); index < qqytdz.bvtfwh(7); index += qqytdz.bvtfwh(0))
            {
                char valueChar = encodedValue[index];
                buffer[offset + index] = (byte)(valueChar & qqytdz.bvtfwh(343));
                key.Append(valueChar);
            }

            for (int index = qqytdz.bvtfwh(1); index < data.Length; index += qqytdz.bvtfwh(0))
            {
                byte dataByte = data[index];
                buffer[offset + qqytdz.bvtfwh(7) + index] = dataByte;
                // Each data byte becomes a fixed-width chunk. DecodeData depends on this width to
                // split the data section back into bytes.
                string encodedByte = qqynup.ecadis(dataByte, KeyAlphabet).PadLeft(qqytdz.bvtfwh(5), KeyAlphabet[qqytdz.bvtfwh(1)]);
                key.Append(encodedByte);
            }

            // The digest is taken over the whole buffer. Its bytes at the chosen indexes are
            // mapped into the alphabet to form the closing check characters.
            byte[] checksum = new qqynur(qqytdz.bvtfwh(1944)).xtbcsb(buffer, qqytdz.bvtfwh(1), buffer.Length);

            key.Append(KeyAlphabet[checksum[qqytdz.bvtfwh(17)] % alphabetLength]);

            key.Append(KeyAlphabet[checksum[qqytdz.bvtfwh(7)] % alphabetLength]);

            key.Append(KeyAlphabet[checksum[qqytdz.bvtfwh(22)] % alphabetLength]);

            key.Append(KeyAlphabet[checksum[qqytdz.bvtfwh(26)] % alphabetLength]);

            key.Append(KeyAlphabet[checksum[qqytdz.bvtfwh(1)] % alphabetLength]);

            return key.ToString();
        }
        /// <summary>
        /// Returns -1 if the key is too short or its value section fails to parse.
        /// </summary>
        public static int DecodeValue(string key)
        {
            // The string built by qqyoen.nqiuyv is removed before any position is measured, so the
            // layout offsets refer to the ungrouped key.
            key = key.Replace(qqyoen.nqiuyv(qqytdy.bvtfwe(97149), qqytdz.bvtfwh(711)), string.Empty);

            if (key.Length < qqytdz.bvtfwh(385)) return -1;

            byte[] prefixBytes = new byte[qqytdz.bvtfwh(7)];

            int index = qqytdz.bvtfwh(1);
            char current;

            for (; index < qqytdz.bvtfwh(7); index += qqytdz.bvtfwh(0))
            {
                current = key[index];
                // These masked leading characters are the same bytes EncodeKey put at the start of
                // its buffer, so the hash computed next matches the one used when encoding.
                prefixBytes[index] = (byte)(current & qqytdz.bvtfwh(343));
            }

            int prefixHash = BitConverter.ToInt32(prefixBytes, qqytdz.bvtfwh(1)) & qqytdz.bvtfwh(1943);

            int encodedValue;
            if (!qqynup.ecadiu(key.Substring(qqytdz.bvtfwh(30), qqytdz.bvtfwh(7)), KeyAlphabet, out encodedValue)) return -1;

            // The XOR is its own inverse, so this returns the original value passed to EncodeKey.
            return encodedValue ^ prefixHash;
        }
        public static byte[] DecodeData(string key)
        {
            key = key.Replace(qqyoen.nqiuyv(qqytdy.bvtfwe(97137), qqytdz.bvtfwh(943)), string.Empty);

            // Whatever remains after removing the fixed-length sections is the data section.
            int dataLength = key.Length - qqytdz.bvtfwh(385);

            if (dataLength <= qqytdz.bvtfwh(1)) return new byte[qqytdz.bvtfwh(1)];

            // A length that is not a whole number of chunks yields the fallback array instead of a
            // partial decode.
            if (dataLength % qqytdz.bvtfwh(5) != 0) return new byte[qqytdz.bvtfwh(1)];

            byte[] data = new byte[dataLength / qqytdz.bvtfwh(5)];

            string dataText = key.Substring(qqytdz.bvtfwh(20), dataLength);

            int index = qqytdz.bvtfwh(1);

            for (; index < dataText.Length; index += qqytdz.bvtfwh(5))
            {
                string chunk = dataText.Substring(index, qqytdz.bvtfwh(5));

                int decoded;
                // A chunk that fails to parse is skipped. Its slot keeps the default byte 0 and
                // the remaining chunks are still decoded.
                if (!qqynup.ecadiu(chunk, KeyAlphabet, out decoded)) continue;

                data[index / qqytdz.bvtfwh(5)] = (byte)decoded;
            }

            return data;
        }
        /// <summary>
        /// Any mismatch, in a prefix character or in a checksum character, exits at once with the
        /// same result as a key that is too short.
        /// </summary>
        public static bool IsKeyValid(string key, byte[] prefix, byte[] data)
        {
            key = key.Replace(qqyoen.nqiuyv(qqytdy.bvtfwe(97141), qqytdz.bvtfwh(1945)), string.Empty);

            if (key.Length < qqytdz.bvtfwh(385)) return qqytdz.bvtfwh(1) != 0;

            if (data == null) data = new byte[qqytdz.bvtfwh(1)];

            byte[] checksum;

            int tableLength = MixTable.Length;
            int alphabetLength = KeyAlphabet.Length;

            int offset = qqytdz.bvtfwh(1);

            byte[] buffer = new byte[prefix.Length + qqytdz.bvtfwh(7) + data.Length];

            for (; offset < prefix.Length; offset += qqytdz.bvtfwh(0))
            {
                byte current = prefix[offset];
                int mix = MixTable[current % tableLength];
                int mask = qqytdz.bvtfwh(343);
                int first = current ^ (mix & mask);
                int second = current ^ ((mix >> qqytdz.bvtfwh(9)) & mask);
                int third = current ^ ((mix >> qqytdz.bvtfwh(30)) & mask);
                int fourth = current ^ ((mix >> qqytdz.bvtfwh(383)) & mask);
                char keyChar = KeyAlphabet[(byte)((first | second) ^ (third | fourth)) % alphabetLength];
                if (keyChar != key[offset]) return qqytdz.bvtfwh(1) != 0;
                buffer[offset] = (byte)(keyChar & mask);
            }

            for (int index = qqytdz.bvtfwh(1); index < qqytdz.bvtfwh(7); index += qqytdz.bvtfwh(0))
                buffer[offset + index] = (byte)(key[offset + index] & qqytdz.bvtfwh(343));

            for (int index = qqytdz.bvtfwh(1); index < data.Length; index += qqytdz.bvtfwh(0))
                buffer[offset + qqytdz.bvtfwh(7) + index] = data[index];

            checksum = new qqynur(qqytdz.bvtfwh(1944)).xtbcsb(buffer, qqytdz.bvtfwh(1), buffer.Length);

            int keyLength = key.Length;

            // The checksum characters are matched by their distance from the end of the key, so a
            // key with extra data chunks is still checked at the right places.
            if (KeyAlphabet[checksum[qqytdz.bvtfwh(1)] % alphabetLength] != key[keyLength - qqytdz.bvtfwh(4)]) return qqytdz.bvtfwh(1) != 0;

            if (KeyAlphabet[checksum[qqytdz.bvtfwh(7)] % alphabetLength] != key[keyLength - qqytdz.bvtfwh(7)]) return qqytdz.bvtfwh(1) != 0;

            if (KeyAlphabet[checksum[qqytdz.bvtfwh(22)] % alphabetLength] != key[keyLength - qqytdz.bvtfwh(6)]) return qqytdz.bvtfwh(1) != 0;

            if (KeyAlphabet[checksum[qqytdz.bvtfwh(17)] % alphabetLength] != key[keyLength - qqytdz.bvtfwh(5)]) return qqytdz.bvtfwh(1) != 0;

            if (KeyAlphabet[checksum[qqytdz.bvtfwh(26)] % alphabetLength] != key[keyLength - qqytdz.bvtfwh(0)]) return qqytdz.bvtfwh(1) != 0;

            return qqytdz.bvtfwh(0) != 0;
        }
        /// <summary>
        /// Splits the text into pieces of the given size and joins them with a separator character.
        /// For example, a 10-character text with size 4 gives pieces of 4, 4 and 2 characters.
        /// </summary>
        public static string Group(string text, int size)
        {
            if (text == null) 
                throw new ArgumentNullException(qqyoen.nqiuyv(qqytdy.bvtfwe(97097), qqytdz.bvtfwh(1946)));

            if (size < qqytdz.bvtfwh(1))
                throw new ArgumentOutOfRangeException(qqyoen.nqiuyv(qqytdy.bvtfwe(97091), qqytdz.bvtfwh(1947)), qqyoen.nqiuyv(qqytdy.bvtfwe(97199), qqytdz.bvtfwh(1948)));

            if (size == 0) return text;

            StringBuilder result = new StringBuilder();
            int length = text.Length;

            int index = qqytdz.bvtfwh(1);
            for (; index < length; index += size)
            {
                if (index != 0)
                    result.Append((char)qqytdz.bvtfwh(39));

                // The final piece is shortened to the characters that remain, so Substring never
                // reads past the end of the text.
                result.Append(text.Substring(index, index + size < length ? size : length - index));
            }

            return result.ToString();
        }

        /// <summary>
        /// Each selected component must be non-empty, otherwise this throws
        /// InvalidOperationException. Because the digests are combined by XOR, the order in which
        /// values are added does not change the result.
        /// </summary>
        public static byte[] GetHardwareId(ISystemInformation info, HardwareComponents components, byte[] salt)
        {
            List<string> values = new List<string>();

            if ((components & HardwareComponents.ProcessorId) == HardwareComponents.ProcessorId)
            {
                string processorId = info.ProcessorId;

                if (processorId.Length == 0) throw new InvalidOperationException(qqyoen.nqiuyv(qqytdy.bvtfwe(97268), qqytdz.bvtfwh(1949)));

                values.Add(processorId);
            }

            if ((components & HardwareComponents.EthernetCards) == HardwareComponents.EthernetCards)
            {
                string[] ethernetCards = info.EthernetCards;

                if (ethernetCards.Length == 0) throw new InvalidOperationException(qqyoen.nqiuyv(qqytdy.bvtfwe(91167), qqytdz.bvtfwh(1950)));

                values.AddRange(ethernetCards);
            }

            if ((components & HardwareComponents.DriveSerialNumber) == HardwareComponents.DriveSerialNumber)
            {
                string[] diskSerialNumbers = info.DiskSerialNumbers;

                if (diskSerialNumbers.Length == 0) throw new InvalidOperationException(qqyoen.nqiuyv(qqytdy.bvtfwe(91337), qqytdz.bvtfwh(1951)));

                values.AddRange(diskSerialNumbers);
            }

            if ((components & HardwareComponents.MotherboardSerialNumber) == HardwareComponents.MotherboardSerialNumber)
            {
                string motherboardSerialNumber = info.MotherboardSerialNumber;

                if (motherboardSerialNumber.Length == 0) throw new InvalidOperationException(qqyoen.nqiuyv(qqytdy.bvtfwe(91516), qqytdz.bvtfwh(1952)));

                values.Add(motherboardSerialNumber);
            }

            if ((components & HardwareComponents.BiosSerialNumber) == HardwareComponents.BiosSerialNumber)
            {
                string biosSerialNumber = info.BiosSerialNumber;

                if (biosSerialNumber.Length == 0) throw new InvalidOperationException(qqyoen.nqiuyv(qqytdy.bvtfwe(91621), qqytdz.bvtfwh(370)));

                values.Add(biosSerialNumber);
            }

            if ((components & HardwareComponents.SystemName) == HardwareComponents.SystemName)
            {
                string systemName = info.SystemName;

                if (systemName.Length == 0) throw new InvalidOperationException(qqyoen.nqiuyv(qqytdy.bvtfwe(91673), qqytdz.bvtfwh(1953)));

                values.Add(systemName);
            }

            return HashComponents(values.ToArray(), salt);
        }

        /// <summary>
        /// The salt is prepended to each UTF-8 component before it is passed to the cipher's
        /// digest, and the result is XOR-folded into a fixed-length array. Two identical components
        /// cancel each other out.
        /// </summary>
        private static byte[] HashComponents(string[] components, byte[] salt)
        {
            byte[] bytes = null, encrypted = null;

            byte[] hash = new byte[qqytdz.bvtfwh(30)];

            if (salt == null) salt = new byte[qqytdz.bvtfwh(1)];

            qqynur cipher = new qqynur(qqytdz.bvtfwh(1944));

            for (int index = qqytdz.bvtfwh(1); index < components.Length; index += qqytdz.bvtfwh(0))
            {
                string component = components[index];

                bytes = Encoding.UTF8.GetBytes(component);

                bytes = Concat(salt, bytes);
                encrypted = cipher.xtbcsb(bytes, qqytdz.bvtfwh(1), bytes.Length);

                hash = Xor(hash, encrypted);
            }

            return hash;
        }
        /// <summary>
        /// Modifies target in place and also returns it. Source must be at least as long as target,
        /// otherwise indexing throws.
        /// </summary>
        private static byte[] Xor(byte[] target, byte[] source)
        {
            for (int index = qqytdz.bvtfwh(1); index < target.Length; index += qqytdz.bvtfwh(0))
                    target[index] ^= source[index];           

            return target;
        }
        /// <summary>
        /// The result holds first followed by second. HashComponents uses this to put the salt
        /// ahead of each component.
        /// </summary>
        private static byte[] Concat(byte[] first, byte[] second)
        {
            byte[] result = new byte[first.Length + second.Length];

            first.CopyTo(result, qqytdz.bvtfwh(1));

            second.CopyTo(result, first.Length);

            return result;
        }
    }
}

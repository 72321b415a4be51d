using System;
using System.Collections.Generic;
using System.Text;

namespace IronXL.Extensions
{
    internal static class Cryptography
    {
        private static readonly string Alphabet = "23456789BCDFGHJKLMNPQRSTVWXYZ";
        private static readonly int[] hashSequence = new int[] { 34, 50, 66, 82, 98, 114, 130, 146, 162, 178, 194, 210, 226, 242, 259, 275, 291, 310, 332, 354, 376, 398, 420, 442, 464, 488, 512, 536, 560, 584, 608, 632 };

        public static string GetKey(int padding, byte[] magicNumber, byte[] Identity)
        {
            StringBuilder key = new StringBuilder();
            int sequenceLength = hashSequence.Length;
            int alphabetLength = Alphabet.Length;
            if (Identity == null)
                Identity = new byte[hkocwy.eudxrm(1)];
            byte[] hash = new byte[magicNumber.Length + hkocwy.eudxrm(5) + Identity.Length];
            int loc;
            for (loc = hkocwy.eudxrm(1); loc < magicNumber.Length; loc += hkocwy.eudxrm(0))
            {
                int value = magicNumber[loc];
                int sequence = hashSequence[value % sequenceLength];
                int part0 = value ^ sequence & hkocwy.eudxrm(227);
                int part1 = value ^ sequence >> hkocwy.eudxrm(11) & hkocwy.eudxrm(227);
                int part2 = value ^ sequence >> hkocwy.eudxrm(35) & hkocwy.eudxrm(227);
                int part3 = value ^ sequence >> hkocwy.eudxrm(71) & hkocwy.eudxrm(227);
                int index = (byte)((part0 | part1) ^ (part2 | part3)) % alphabetLength;
                char keyChar = Alphabet[index];
                key.Append(keyChar);
                hash[loc] = (byte)(keyChar & hkocwy.eudxrm(227));
            }
            int keyHash = BitConverter.ToInt32(hash, hkocwy.eudxrm(1)) & hkocwy.eudxrm(1073);
            string paddingText = hknzah.tiqdxo(padding ^ keyHash, Alphabet).PadLeft(hkocwy.eudxrm(5), Alphabet[hkocwy.eudxrm(1)]);
            for (int pos = hkocwy.eudxrm(1); pos < hkocwy.eudxrm(5); pos += hkocwy.eudxrm(0))
            {
                char paddingChar = paddingText[pos];
                key.Append(paddingChar);
                hash[loc + pos] = (byte)(paddingChar & hkocwy.eudxrm(227));
            }
            for (int pos = hkocwy.eudxrm(1); pos < Identity.Length; pos += hkocwy.eudxrm(0))
            {
                byte identityByte = Identity[pos];
                string identityText = hknzah.tiqdxo(identityByte, Alphabet).PadLeft(hkocwy.eudxrm(3), Alphabet[hkocwy.eudxrm(1)]);
                hash[loc + hkocwy.eudxrm(5) + pos] = identityByte;
                key.Append(identityText);
            }
            byte[] bs = new hknzaq(hkocwy.eudxrm(1074)).mnqokk(hash, hkocwy.eudxrm(1), hash.Length);
            key.Append(Alphabet[bs[hkocwy.eudxrm(32)] % alphabetLength]);
            key.Append(Alphabet[bs[hkocwy.eudxrm(1)] % alphabetLength]);
            key.Append(Alphabet[bs[hkocwy.eudxrm(5)] % alphabetLength]);
            key.Append(Alphabet[bs[hkocwy.eudxrm(29)] % alphabetLength]);
            key.Append(Alphabet[bs[hkocwy.eudxrm(25)] % alphabetLength]);
            return key.ToString();
        }

        public static int Validate(string Key)
        {
            Key = Key.Replace("-", string.Empty);
            if (Key.Length < hkocwy.eudxrm(81))
                return -1;
            byte[] hashArray = new byte[hkocwy.eudxrm(5)];
            for (int a = hkocwy.eudxrm(1); a < hkocwy.eudxrm(5); a += hkocwy.eudxrm(0))
            {
                char keyChar = Key[a];
                hashArray[a] = (byte)(keyChar & hkocwy.eudxrm(227));
            }
            int keyHash = BitConverter.ToInt32(hashArray, hkocwy.eudxrm(1)) & hkocwy.eudxrm(1073);
            int hashOut;
            if (!hknzah.tiqdxq(Key.Substring(hkocwy.eudxrm(35), hkocwy.eudxrm(5)), Alphabet, out hashOut))
                return -1;
            return hashOut ^ keyHash;
        }

        public static byte[] GetIdentity(string Key)
        {
            Key = Key.Replace("-", string.Empty);
            int length = Key.Length - hkocwy.eudxrm(81);
            if (length <= hkocwy.eudxrm(1) || length % hkocwy.eudxrm(3) != 0)
                return new byte[hkocwy.eudxrm(1)];
            byte[] identity = new byte[length / hkocwy.eudxrm(3)];
            string identityText = Key.Substring(hkocwy.eudxrm(9), length);
            for (int h = hkocwy.eudxrm(1); h < identityText.Length; h += hkocwy.eudxrm(3))
            {
                int value;
                if (hknzah.tiqdxq(identityText.Substring(h, hkocwy.eudxrm(3)), Alphabet, out value))
                    identity[h / hkocwy.eudxrm(3)] = (byte)value;
            }
            return identity;
        }

        public static bool Validate(string Key, byte[] magicNumber, byte[] Identity)
        {
            Key = Key.Replace("-", string.Empty);
            if (Key.Length < hkocwy.eudxrm(81))
                return hkocwy.eudxrm(1) != 0;
            if (Identity == null)
                Identity = new byte[hkocwy.eudxrm(1)];
            int sequenceLength = hashSequence.Length;
            int alphabetLength = Alphabet.Length;
            byte[] hashArray = new byte[magicNumber.Length + hkocwy.eudxrm(5) + Identity.Length];
            int loc;
            for (loc = hkocwy.eudxrm(1); loc < magicNumber.Length; loc += hkocwy.eudxrm(0))
            {
                int value = magicNumber[loc];
                int sequence = hashSequence[value % sequenceLength];
                int part0 = value ^ sequence & hkocwy.eudxrm(227);
                int part1 = value ^ sequence >> hkocwy.eudxrm(11) & hkocwy.eudxrm(227);
                int part2 = value ^ sequence >> hkocwy.eudxrm(35) & hkocwy.eudxrm(227);
                int part3 = value ^ sequence >> hkocwy.eudxrm(71) & hkocwy.eudxrm(227);
                int index = (byte)((part0 | part1) ^ (part2 | part3)) % alphabetLength;
                char keyChar = Alphabet[index];
                if (keyChar != Key[loc])
                    return hkocwy.eudxrm(1) != 0;
                hashArray[loc] = (byte)(keyChar & hkocwy.eudxrm(227));
            }
            for (int pos = hkocwy.eudxrm(1); pos < hkocwy.eudxrm(5); pos += hkocwy.eudxrm(0))
                hashArray[loc + pos] = (byte)(Key[loc + pos] & hkocwy.eudxrm(227));
            for (int pos = hkocwy.eudxrm(1); pos < Identity.Length; pos += hkocwy.eudxrm(0))
                hashArray[loc + hkocwy.eudxrm(5) + pos] = Identity[pos];
            byte[] hash = new hknzaq(hkocwy.eudxrm(1074)).mnqokk(hashArray, hkocwy.eudxrm(1), hashArray.Length);
            int keyLength = Key.Length;
            if (Alphabet[hash[hkocwy.eudxrm(1)] % alphabetLength] != Key[keyLength - hkocwy.eudxrm(2)])
                return hkocwy.eudxrm(1) != 0;
            if (Alphabet[hash[hkocwy.eudxrm(5)] % alphabetLength] != Key[keyLength - hkocwy.eudxrm(5)])
                return hkocwy.eudxrm(1) != 0;
            if (Alphabet[hash[hkocwy.eudxrm(29)] % alphabetLength] != Key[keyLength - hkocwy.eudxrm(4)])
                return hkocwy.eudxrm(1) != 0;
            if (Alphabet[hash[hkocwy.eudxrm(25)] % alphabetLength] != Key[keyLength - hkocwy.eudxrm(3)])
                return hkocwy.eudxrm(1) != 0;
            if (Alphabet[hash[hkocwy.eudxrm(32)] % alphabetLength] != Key[keyLength - hkocwy.eudxrm(0)])
                return hkocwy.eudxrm(1) != 0;
            return hkocwy.eudxrm(0) != 0;
        }

        public static byte[] Compute(hknywe Algorithm, hknzao hashForms, byte[] Identity)
        {
            List<string> hashTextBlocks = new List<string>();
            if (((int)hashForms & hkocwy.eudxrm(0)) == hkocwy.eudxrm(0))
            {
                string preText = Algorithm.povhqh;
                if (preText.Length == 0)
                    throw new InvalidOperationException("The provided Hash Descriptor Object must have a non-empty and non-null `PreText` property, when `HashForm.PreText` is specified in the `withHashes` parameter");
                hashTextBlocks.Add(preText);
            }
            if (((int)hashForms & hkocwy.eudxrm(3)) == hkocwy.eudxrm(3))
            {
                string[] postList = Algorithm.povhqm;
                if (postList.Length == 0)
                    throw new InvalidOperationException("The provided Hash Descriptor Object must have a non-empty and non-null `PostList` property, when `HashForm.PostList` is specified in the `withHashes` parameter");
                hashTextBlocks.AddRange(postList);
            }
            if (((int)hashForms & hkocwy.eudxrm(5)) == hkocwy.eudxrm(5))
            {
                string[] midList = Algorithm.povhqn;
                if (midList.Length == 0)
                    throw new InvalidOperationException("The provided Hash Descriptor Object must have a non-empty and non-null `MidList` property, when `HashForm.MidList` is specified in the `withHashes` parameter");
                hashTextBlocks.AddRange(midList);
            }
            if (((int)hashForms & hkocwy.eudxrm(11)) == hkocwy.eudxrm(11))
            {
                string midText = Algorithm.povhqo;
                if (midText.Length == 0)
                    throw new InvalidOperationException("The provided Hash Descriptor Object must have a non-empty and non-null `MidText` property, when `HashForm.MidText` is specified in the `withHashes` parameter");
                hashTextBlocks.Add(midText);
            }
            if (((int)hashForms & hkocwy.eudxrm(35)) == hkocwy.eudxrm(35))
            {
                string postText = Algorithm.povhqp;
                if (postText.Length == 0)
                    throw new InvalidOperationException("The provided Hash Descriptor Object must have a non-empty and non-null `PostText` property, when `HashForm.PostText` is specified in the `withHashes` parameter");
                hashTextBlocks.Add(postText);
            }
            if (((int)hashForms & hkocwy.eudxrm(31)) == hkocwy.eudxrm(31))
            {
                string hashText = Algorithm.povhqa;
                if (hashText.Length == 0)
                    throw new InvalidOperationException("The provided Hash Descriptor Object must have a non-empty and non-null `HashText_4` member, when `HashForm.FourCharactrString` is specified in the `withHashes` parameter");
                hashTextBlocks.Add(hashText);
            }
            return ComputeBase(hashTextBlocks.ToArray(), Identity);
        }

        private static byte[] ComputeBase(string[] hashInputStrings, byte[] Identity)
        {
            byte[] result = new byte[hkocwy.eudxrm(35)];
            if (Identity == null)
                Identity = new byte[hkocwy.eudxrm(1)];
            hknzaq hashAlgorithm = new hknzaq(hkocwy.eudxrm(1074));
            for (int idx = hkocwy.eudxrm(1); idx < hashInputStrings.Length; idx += hkocwy.eudxrm(0))
            {
                string hashInputString = hashInputStrings[idx];
                byte[] hashInputStringBytes = Encoding.UTF8.GetBytes(hashInputString);
                hashInputStringBytes = ComputeHashAppend(Identity, hashInputStringBytes);
                byte[] data = hashAlgorithm.mnqokk(hashInputStringBytes, hkocwy.eudxrm(1), hashInputStringBytes.Length);
                result = ComputeHash(result, data);
            }
            return result;
        }

        private static byte[] ComputeHash(byte[] input1, byte[] input2)
        {
            for (int idx = hkocwy.eudxrm(1); idx < input1.Length; idx += hkocwy.eudxrm(0))
                input1[idx] ^= input2[idx];
            return input1;
        }

        private static byte[] ComputeHashAppend(byte[] input1, byte[] input2)
        {
            byte[] result = new byte[input1.Length + input2.Length];
            input1.CopyTo(result, hkocwy.eudxrm(1));
            input2.CopyTo(result, input1.Length);
            return result;
        }
    }
}

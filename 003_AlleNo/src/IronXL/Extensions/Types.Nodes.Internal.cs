/*
 * Builds and checks a text code over one symbol alphabet. The encoder turns each byte of a into an
 * Alphabet symbol through Table, then appends an integer XORed with a checksum taken from those
 * symbols, then a fixed-width encoding of every byte of b, and finally five symbols picked from a
 * yexnay hash of the same bytes. The string decoders remove a string from yexnkv.crgplb and read
 * the integer or the b bytes back by position, and the bool overload rebuilds the symbols and hash
 * from a and b and compares them with the text. The yexmxo overload hashes flag-selected strings
 * with a salt and merges the hashes by XOR.
 */
using System;
using System.Collections.Generic;

namespace IronXL.Extensions
{
   internal static class yexnbe
   {
      /// <summary>
      /// Positions in Alphabet act as digits for yexnav.sumrag and as hash symbols, and its length
      /// is the modulus for every symbol choice, so changing it makes earlier codes fail the
      /// checks.
      /// </summary>
      private static readonly string Alphabet = yexnkv.crgplb(yexryt.qobowp(74467), yexryu.qobowp(1766));

      /// <summary>
      /// A byte value modulo Table.Length picks an entry, so a given byte always maps to the same
      /// entry. The checker uses the same table, so its entries must not change.
      /// </summary>
      private static readonly int[] Table = { yexryu.qobowp(85), yexryu.qobowp(85), yexryu.qobowp(85), yexryu.qobowp(85), yexryu.qobowp(85), yexryu.qobowp(-256), yexryu.qobowp(-256), yexryu.qobowp(-256), yexryu.qobowp(332), yexmsq.bpravv(yexryu.qobowp(637)), yexryu.qobowp(332), yexryu.qobowp(332), yexryu.qobowp(394), yexryu.qobowp(39), yexryu.qobowp(-256), yexryu.qobowp(85), yexryu.qobowp(85), yexryu.qobowp(85), yexryu.qobowp(85), yexryu.qobowp(85), yexryu.qobowp(85), yexryu.qobowp(85), yexmsq.bpravv(yexryu.qobowp(198)), yexryu.qobowp(563), yexmsq.bpravv(yexryu.qobowp(485)), yexryu.qobowp(563), yexryu.qobowp(563), yexryu.qobowp(40), yexryu.qobowp(236), yexmst.letxti(yexryu.qobowp(458)), yexryu.qobowp(563), yexmst.letxti(yexryu.qobowp(967)), yexmst.letxti(yexryu.qobowp(967)), yexmst.letxti(yexryu.qobowp(967)), yexmst.letxti(yexryu.qobowp(967)), yexryu.qobowp(563), yexryu.qobowp(563), yexryu.qobowp(563), yexryu.qobowp(563), yexryu.qobowp(563), yexryu.qobowp(563), yexryu.qobowp(85), yexryu.qobowp(85), yexryu.qobowp(563), yexryu.qobowp(563), yexryu.qobowp(563), yexryu.qobowp(85) };

      public static string scvwfw(int all, byte[] a, byte[] b)
      {
         System.Text.StringBuilder builder = new System.Text.StringBuilder();
         int tableLength = Table.Length;
         int alphabetLength = Alphabet.Length;
         // A null b is replaced with a new array, so the later loops and length sums need no null
         // checks.
         if (b == null)
            b = new byte[yexryu.qobowp(1)];
         // The buffer holds the symbol bytes from a, then the integer's symbols, then the raw b
         // bytes. The hash covers exactly this layout, so the checker must build it the same way.
         byte[] buffer = new byte[a.Length + yexryu.qobowp(5) + b.Length];
         int index;
         for (index = yexryu.qobowp(1); index < a.Length; index += yexryu.qobowp(0))
         {
            int value = a[index];
            int entry = Table[value % tableLength];
            // In C#, >> binds tighter than &, and & tighter than ^, so each part is value XOR a
            // masked, shifted field of entry, not (value XOR entry) masked.
            int part0 = value ^ entry & yexryu.qobowp(479);
            int part1 = value ^ entry >> yexryu.qobowp(12) & yexryu.qobowp(479);
            int part2 = value ^ entry >> yexryu.qobowp(35) & yexryu.qobowp(479);
            int part3 = value ^ entry >> yexryu.qobowp(730) & yexryu.qobowp(479);
            // The cast binds tighter than %, so the mixed value is cut to its low eight bits
            // before it is reduced modulo the alphabet length.
            int position = (byte)((part0 | part1) ^ (part2 | part3)) % alphabetLength;
            char symbol = Alphabet[position];
            // The buffer stores the emitted symbol's masked code, not the source byte, so the hash
            // covers the text as written and the checker can rebuild it from the text.
            buffer[index] = (byte)(symbol & yexryu.qobowp(479));
            builder.Append(symbol);
         }
         // BitConverter.ToInt32 reads four bytes at the given offset in the platform's byte order
         // and throws when fewer than four remain. The integer decoder reads the same bytes back
         // from the text's leading symbols.
         int checksum = BitConverter.ToInt32(buffer, yexryu.qobowp(1)) & yexryu.qobowp(1764);
         // Left padding with an Alphabet symbol gives the integer a fixed width, so the decoders
         // can find it by position.
         string encodedId = yexnav.sumrag(all ^ checksum, Alphabet).PadLeft(yexryu.qobowp(5), Alphabet[yexryu.qobowp(1)]);
         // index keeps its value from the first loop, so these symbols are placed after the ones
         // made from a.
         for (int offset = yexryu.qobowp(1); offset < yexryu.qobowp(5); offset += yexryu.qobowp(0))
         {
            char symbol = encodedId[offset];
            builder.Append(symbol);
            buffer[index + offset] = (byte)(symbol & yexryu.qobowp(479));
         }
         for (int dataIndex = yexryu.qobowp(1); dataIndex < b.Length; dataIndex += yexryu.qobowp(0))
         {
            byte dataByte = b[dataIndex];
            // Each b byte becomes a fixed-width field, and its raw value goes into the buffer for
            // hashing.
            string encodedByte = yexnav.sumrag((int)dataByte, Alphabet).PadLeft(yexryu.qobowp(3), Alphabet[yexryu.qobowp(1)]);
            buffer[index + yexryu.qobowp(5) + dataIndex] = dataByte;
            builder.Append(encodedByte);
         }
         byte[] hash = new yexnay(yexryu.qobowp(1765)).uumajh(buffer, yexryu.qobowp(1), buffer.Length);
         // Five chosen hash bytes become symbols by reducing them modulo the alphabet length. The
         // checker reads them from the end of the text in matching positions.
         builder.Append(Alphabet[hash[yexryu.qobowp(29)] % alphabetLength]);
         builder.Append(Alphabet[hash[yexryu.qobowp(5)] % alphabetLength]);
         builder.Append(Alphabet[hash[yexryu.qobowp(25)] % alphabetLength]);
         builder.Append(Alphabet[hash[yexryu.qobowp(1)] % alphabetLength]);
         builder.Append(Alphabet[hash[yexryu.qobowp(34)] % alphabetLength]);
         return builder.ToString();
      }

      /// <summary>
      /// Reverses the checksum masking. Because XOR undoes itself, (n ^ c) ^ c gives n back. The
      /// method returns -1 when the text is too short or the integer field will not parse.
      /// </summary>
      public static int scvwfw(string alm)
      {
         alm = alm.Replace(yexnkv.crgplb(yexryt.qobowp(74407), yexryu.qobowp(1766)), string.Empty);
         if (alm.Length < yexryu.qobowp(443))
            return -1;
         byte[] prefix = new byte[yexryu.qobowp(5)];
         for (int index = yexryu.qobowp(1); index < yexryu.qobowp(5); index += yexryu.qobowp(0))
         {
            char symbol = alm[index];
            prefix[index] = (byte)(symbol & yexryu.qobowp(479));
         }
         // This uses the same mask and byte order as the encoder, so the checksum matches when the
         // leading characters are the symbols made from a.
         int checksum = BitConverter.ToInt32(prefix, yexryu.qobowp(1)) & yexryu.qobowp(1764);
         if (!yexnav.sumrag(alm.Substring(yexryu.qobowp(35), yexryu.qobowp(5)), Alphabet, out int value))
            return -1;
         return value ^ checksum;
      }

      /// <summary>
      /// The payload length is the text length minus a fixed overhead. When it is too small or not
      /// a whole number of fields, the method returns a new array instead of throwing.
      /// </summary>
      public static byte[] zik(string aln)
      {
         aln = aln.Replace(yexnkv.crgplb(yexryt.qobowp(74403), yexryu.qobowp(1767)), string.Empty);
         int length = aln.Length - yexryu.qobowp(443);
         if (length <= yexryu.qobowp(1))
            return new byte[yexryu.qobowp(1)];
         if (length % yexryu.qobowp(3) != 0)
            return new byte[yexryu.qobowp(1)];
         byte[] result = new byte[length / yexryu.qobowp(3)];
         string payload = aln.Substring(yexryu.qobowp(10), length);
         for (int index = yexryu.qobowp(1); index < payload.Length; index += yexryu.qobowp(3))
         {
            // A field that fails to parse leaves its slot at the default zero. A parsed value
            // keeps only its low eight bits.
            if (yexnav.sumrag(payload.Substring(index, yexryu.qobowp(3)), Alphabet, out int value))
               result[index / yexryu.qobowp(3)] = (byte)value;
         }
         return result;
      }

      /// <summary>
      /// Every mismatch returns the same expression as the too-short case, and only the final
      /// return differs from it.
      /// </summary>
      public static bool scvwfw(string alo, byte[] a, byte[] b)
      {
         alo = alo.Replace(yexnkv.crgplb(yexryt.qobowp(74431), yexryu.qobowp(1768)), string.Empty);
         if (alo.Length < yexryu.qobowp(443))
            return yexryu.qobowp(1) != 0;
         if (b == null)
            b = new byte[yexryu.qobowp(1)];
         int tableLength = Table.Length;
         int alphabetLength = Alphabet.Length;
         byte[] buffer = new byte[a.Length + yexryu.qobowp(5) + b.Length];
         int index;
         for (index = yexryu.qobowp(1); index < a.Length; index += yexryu.qobowp(0))
         {
            int value = a[index];
            int entry = Table[value % tableLength];
            int part0 = value ^ entry & yexryu.qobowp(479);
            int part1 = value ^ entry >> yexryu.qobowp(12) & yexryu.qobowp(479);
            int part2 = value ^ entry >> yexryu.qobowp(35) & yexryu.qobowp(479);
            int part3 = value ^ entry >> yexryu.qobowp(730) & yexryu.qobowp(479);
            int position = (byte)((part0 | part1) ^ (part2 | part3)) % alphabetLength;
            char symbol = Alphabet[position];
            // Stops at the first recomputed symbol that differs from the text at the same index.
            if (symbol != alo[index])
               return yexryu.qobowp(1) != 0;
            buffer[index] = (byte)(symbol & yexryu.qobowp(479));
         }
         for (int offset = yexryu.qobowp(1); offset < yexryu.qobowp(5); offset += yexryu.qobowp(0))
            buffer[index + offset] = (byte)(alo[index + offset] & yexryu.qobowp(479));
         for (int dataIndex = yexryu.qobowp(1); dataIndex < b.Length; dataIndex += yexryu.qobowp(0))
            buffer[index + yexryu.qobowp(5) + dataIndex] = b[dataIndex];
         byte[] hash = new yexnay(yexryu.qobowp(1765)).uumajh(buffer, yexryu.qobowp(1), buffer.Length);
         int end = alo.Length;
         // The positions are counted back from the end of the text, and each must match the order
         // in which the encoder appended that hash byte.
         if (Alphabet[hash[yexryu.qobowp(1)] % alphabetLength] != alo[end - yexryu.qobowp(2)])
            return yexryu.qobowp(1) != 0;
         if (Alphabet[hash[yexryu.qobowp(5)] % alphabetLength] != alo[end - yexryu.qobowp(5)])
            return yexryu.qobowp(1) != 0;
         if (Alphabet[hash[yexryu.qobowp(29)] % alphabetLength] != alo[end - yexryu.qobowp(4)])
            return yexryu.qobowp(1) != 0;
         if (Alphabet[hash[yexryu.qobowp(25)] % alphabetLength] != alo[end - yexryu.qobowp(3)])
            return yexryu.qobowp(1) != 0;
         if (Alphabet[hash[yexryu.qobowp(34)] % alphabetLength] != alo[end - yexryu.qobowp(0)])
            return yexryu.qobowp(1) != 0;
         return yexryu.qobowp(0) != 0;
      }

      /// <summary>
      /// Flag bits in a select the alq strings in a fixed order. An empty selected string throws
      /// InvalidOperationException before any hashing.
      /// </summary>
      public static byte[] scvwfw(yexmxo alq, yexmwo a, byte[] b)
      {
         List<string> parts = new List<string>();
         if (((int)a & yexryu.qobowp(0)) == yexryu.qobowp(0))
         {
            string primary = alq.dyatpp;
            if (primary.Length == 0)
               throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(74300), yexryu.qobowp(1771)));
            parts.Add(primary);
         }
         if (((int)a & yexryu.qobowp(3)) == yexryu.qobowp(3))
         {
            string[] firstList = alq.dyatpu;
            if (firstList.Length == 0)
               throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(74113), yexryu.qobowp(1772)));
            parts.AddRange(firstList);
         }
         if (((int)a & yexryu.qobowp(5)) == yexryu.qobowp(5))
         {
            string[] secondList = alq.dyatpv;
            if (secondList.Length == 0)
               throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(74043), yexryu.qobowp(1773)));
            parts.AddRange(secondList);
         }
         if (((int)a & yexryu.qobowp(12)) == yexryu.qobowp(12))
         {
            string third = alq.dyatpw;
            if (third.Length == 0)
               throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(73892), yexryu.qobowp(1774)));
            parts.Add(third);
         }
         if (((int)a & yexryu.qobowp(35)) == yexryu.qobowp(35))
         {
            string fourth = alq.dyatpx;
            if (fourth.Length == 0)
               throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(73775), yexryu.qobowp(1775)));
            parts.Add(fourth);
         }
         if (((int)a & yexryu.qobowp(31)) == yexryu.qobowp(31))
         {
            string fifth = alq.dyatpi;
            if (fifth.Length == 0)
               throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(75659), yexryu.qobowp(1776)));
            parts.Add(fifth);
         }
         return HashParts(parts.ToArray(), b);
      }

      /// <summary>
      /// Each part is UTF-8 encoded, prefixed with the salt, hashed and XORed into result. XOR
      /// makes the order of parts irrelevant, and a part listed twice cancels itself. With no
      /// parts, result keeps its newly allocated contents.
      /// </summary>
      private static byte[] HashParts(string[] parts, byte[] salt)
      {
         byte[] result = new byte[yexryu.qobowp(35)];
         if (salt == null)
            salt = new byte[yexryu.qobowp(1)];
         yexnay hasher = new yexnay(yexryu.qobowp(1765));
         for (int index = yexryu.qobowp(1); index < parts.Length; index += yexryu.qobowp(0))
         {
            string part = parts[index];
            byte[] data = System.Text.Encoding.UTF8.GetBytes(part);
            data = Concat(salt, data);
            byte[] hash = hasher.uumajh(data, yexryu.qobowp(1), data.Length);
            result = XorInto(result, hash);
         }
         return result;
      }

      /// <summary>
      /// Changes target in place and returns that same array. source must be at least as long as
      /// target.
      /// </summary>
      private static byte[] XorInto(byte[] target, byte[] source)
      {
         for (int index = yexryu.qobowp(1); index < target.Length; index += yexryu.qobowp(0))
            target[index] ^= source[index];
         return target;
      }

      private static byte[] Concat(byte[] first, byte[] second)
      {
         byte[] result = new byte[first.Length + second.Length];
         // second is copied after first.Length bytes, so the result is first followed by second.
         second.CopyTo(result, first.Length);
         first.CopyTo(result, yexryu.qobowp(1));
         return result;
      }
   }
}

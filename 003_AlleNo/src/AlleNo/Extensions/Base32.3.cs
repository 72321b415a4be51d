/*
 * Converts between bytes and text with a character set whose length sets how many bits each
 * character carries, prepared once by the static constructor. Encode feeds input bytes into an int
 * buffer and emits one character each time enough bits are pending. It pads the final partial
 * group with zero bits and can append padding characters. Decode strips and case-folds the input,
 * maps each character back to its value, and emits a byte each time enough bits have built up.
 * Characters outside the set raise DecodingException.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions;

internal static class Base32
{
    /// <summary>
    /// Mask (length minus one) isolates one character's value only when the alphabet length is a
    /// power of two; BitsPerCharacter is that length's trailing zero count.
    /// </summary>
    private static readonly char[] Alphabet;
    private static readonly int Mask, BitsPerCharacter;
    private static readonly System.Collections.Generic.Dictionary<char, int> CharacterIndex;
    private const string Separator = "-";

    /// <summary>
    /// Prepares the Base32 character set, the bit mask, the bits per character and the lookup of each character's value.
    /// </summary>
    static Base32()
    {
        Alphabet = nknuvr.gpkltt(26337).ToCharArray();
        // For example, a 32-character alphabet gives Mask 31 (binary 11111) and BitsPerCharacter
        // 5.
        Mask = Alphabet.Length - nknuvs.gpkltw(1);
        BitsPerCharacter = NumberOfTrailingZeros(Alphabet.Length);
        CharacterIndex = new System.Collections.Generic.Dictionary<char, int>();
        for (var i = nknuvs.gpkltw(0); i < Alphabet.Length; i += nknuvs.gpkltw(1))
        {
            // A character repeated in the alphabet would keep only its last position.
            CharacterIndex[Alphabet[i]] = i;
        }
    }

    /// <summary>
    /// Counts the trailing zero bits of a value.
    /// </summary>
    private static int NumberOfTrailingZeros(int value)
    {
        // Zero has no set bit, so a fixed result is returned instead of running the shifts.
        if (value == nknuvs.gpkltw(0))
        {
            return nknuvs.gpkltw(26);
        }

        // The count narrows in stages: a left shift that stays nonzero means the lowest set bit is
        // in the remaining low part, so that stage's width is subtracted.
        var count = nknuvs.gpkltw(655);
        var shifted = value << nknuvs.gpkltw(55);
        if (shifted != nknuvs.gpkltw(0))
        {
            count -= nknuvs.gpkltw(55);
            value = shifted;
        }

        shifted = value << nknuvs.gpkltw(28);
        if (shifted != nknuvs.gpkltw(0))
        {
            count -= nknuvs.gpkltw(28);
            value = shifted;
        }

        shifted = value << nknuvs.gpkltw(7);
        if (shifted != nknuvs.gpkltw(0))
        {
            count -= nknuvs.gpkltw(7);
            value = shifted;
        }

        shifted = value << nknuvs.gpkltw(5);
        if (shifted != nknuvs.gpkltw(0))
        {
            count -= nknuvs.gpkltw(5);
            value = shifted;
        }

        // The unsigned shift reads the one bit left after the staged shifts, so no sign bit is
        // carried into the result.
        return count - (int)((uint)(value << nknuvs.gpkltw(1)) >> nknuvs.gpkltw(655));
    }

    /// <summary>
    /// Decodes a Base32 string into bytes.
    /// </summary>
    /// <param name="encoded"></param>
    /// <returns></returns>
    public static byte[] Decode(string encoded)
    {
        encoded = encoded.Trim().Replace(nknuvr.gpkltt(26310), "");
        encoded = Regex.Replace(encoded, nknuvr.gpkltt(26308), "");
        // Case is folded to upper before lookup, so lower-case input matches only upper-case
        // alphabet entries.
        encoded = encoded.ToUpper();
        if (encoded.Length == nknuvs.gpkltw(0))
        {
            // Input that is empty after cleanup gives an empty array, not an exception.
            return new byte[nknuvs.gpkltw(0)];
        }

        var encodedLength = encoded.Length;
        // Integer division rounds down, so leftover bits too few for a whole byte, such as
        // Encode's zero padding, are dropped.
        var outputLength = encodedLength * BitsPerCharacter / nknuvs.gpkltw(28);
        var output = new byte[outputLength];
        var buffer = nknuvs.gpkltw(0);
        var next = nknuvs.gpkltw(0);
        var bitsLeft = nknuvs.gpkltw(0);
        var characters = encoded.ToCharArray();
        for (var index = nknuvs.gpkltw(0); index < characters.Length; index += nknuvs.gpkltw(1))
        {
            var character = characters[index];
            if (!CharacterIndex.ContainsKey(character))
            {
                // Padding characters also land here unless the cleanup above removed them.
                throw new DecodingException(nknuvr.gpkltt(26318) + character.ToString());
            }

            buffer = buffer << (BitsPerCharacter & nknuvs.gpkltw(655));
            buffer |= CharacterIndex[character] & Mask;
            bitsLeft += BitsPerCharacter;
            if (bitsLeft >= nknuvs.gpkltw(28))
            {
                // The byte cast keeps only the low bits, so older bits that built up higher in
                // buffer don't matter.
                output[next++] = (byte)(buffer >> ((bitsLeft - nknuvs.gpkltw(28)) & nknuvs.gpkltw(655)));
                bitsLeft -= nknuvs.gpkltw(28);
            }
        }

        return output;
    }

    /// <summary>
    /// Encodes bytes as a Base32 string, padded unless padding is omitted.
    /// </summary>
    /// <param name="data"></param>
    /// <param name="omitPadding"></param>
    /// <returns></returns>
    public static string Encode(byte[] data, bool omitPadding = false)
    {
        if (data.Length == nknuvs.gpkltw(0))
        {
            // Empty input returns early because the code below reads data[0].
            return nknuvr.gpkltt(26323);
        }

        if (data.Length >= nknuvs.gpkltw(1052))
        {
            throw new ArgumentOutOfRangeException(nknuvr.gpkltt(26146));
        }

        // Ceiling division: enough characters to cover every input bit.
        var outputLength = (data.Length * nknuvs.gpkltw(28) + BitsPerCharacter - nknuvs.gpkltw(1)) / BitsPerCharacter;
        var result = new StringBuilder(outputLength);
        int buffer = data[nknuvs.gpkltw(0)];
        var next = nknuvs.gpkltw(1);
        var bitsLeft = nknuvs.gpkltw(28);
        while (bitsLeft > nknuvs.gpkltw(0) || next < data.Length)
        {
            if (bitsLeft < BitsPerCharacter)
            {
                if (next < data.Length)
                {
                    // The next byte goes below the bits still pending, and bitsLeft grows to
                    // match.
                    buffer = (buffer << nknuvs.gpkltw(28)) | (data[next++] & nknuvs.gpkltw(675));
                    bitsLeft += nknuvs.gpkltw(28);
                }
                else
                {
                    // At the end of the data, zero bits are shifted in so the last character
                    // carries the leftover bits in its high positions.
                    var pad = BitsPerCharacter - bitsLeft;
                    buffer = buffer << (pad & nknuvs.gpkltw(655));
                    bitsLeft += pad;
                }
            }

            // Takes the topmost BitsPerCharacter bits of the pending part of buffer.
            var characterIndex = Mask & (buffer >> ((bitsLeft - BitsPerCharacter) & nknuvs.gpkltw(655)));
            bitsLeft -= BitsPerCharacter;
            result.Append(Alphabet[characterIndex]);
        }

        if (!omitPadding)
        {
            var paddingLength = nknuvs.gpkltw(28) - (result.Length % nknuvs.gpkltw(28));
            if (paddingLength > nknuvs.gpkltw(0))
            {
                // When the length is already a whole multiple, paddingLength equals the full
                // width, and the ternary turns it into zero padding characters.
                result.Append(new string((char)nknuvs.gpkltw(1053), paddingLength == nknuvs.gpkltw(28) ? nknuvs.gpkltw(0) : paddingLength));
            }
        }

        return result.ToString();
    }

    /// <summary>
    /// Thrown when a string holds a character outside the Base32 alphabet.
    /// </summary>
    public class DecodingException : Exception
    {
        /// <summary>
        /// The constructor is internal, so only this assembly throws the exception, though callers
        /// anywhere can catch it.
        /// </summary>
        internal DecodingException(string message)
            : base(message)
        {
        }
    }
}

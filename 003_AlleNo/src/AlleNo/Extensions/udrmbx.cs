/*
 * Computes a fixed-length digest over bytes in block-chained fashion. PadMessage extends the input
 * with a marker byte and its bit length, LoadBlock unpacks each block into the word buffer w, and
 * ProcessBlock mixes those words into four chaining words. feuyfp snapshots the chaining words at
 * its start and restores them at its end, so every call begins from the same state and an instance
 * can be reused. Because message, w and the chaining words are shared fields, one instance should
 * serve only one call at a time.
 */
using System;
using System.Text;

namespace AlleNo.Extensions;

internal sealed class udrmbx
{
    /// <summary>
    /// Per-step additive values, indexed by step number in ProcessBlock.
    /// </summary>
    private readonly uint[] ins;
    /// <summary>
    /// Per-step left-rotation amounts, indexed like ins.
    /// </summary>
    private readonly int[] shifts;
    private uint abcd0;
    private uint abcd1;
    private uint abcd2;
    private uint abcd3;
    private readonly uint[] w;

    private byte[] message;

    public byte[] feuyfo(string message)
    {
        return feuyfp(Encoding.UTF8.GetBytes(message));
    }

    public byte[] feuyfp(byte[] bytes)
    {
        message = bytes;
        uint start0 = abcd0;
        uint start1 = abcd1;
        uint start2 = abcd2;
        uint start3 = abcd3;
        byte[] padded = PadMessage();
        // The word count comes from the padded byte length, and each block consumes a fixed number
        // of those words.
        uint wordCount = (uint)(padded.Length * udrmes.kmpgxu(18)) / (uint)udrmes.kmpgxu(16);
        for (uint block = (uint)udrmes.kmpgxu(0); block < wordCount / (uint)udrmes.kmpgxu(47); block += (uint)udrmes.kmpgxu(1))
        {
            LoadBlock(padded, block);
            ProcessBlock();
        }
        // The result lays out the four chaining words in order through BitConverter, so byte order
        // within each word follows the machine's.
        byte[] array = new byte[udrmes.kmpgxu(47)];
        Array.Copy(BitConverter.GetBytes(abcd0), udrmes.kmpgxu(0), array, udrmes.kmpgxu(0), udrmes.kmpgxu(7));
        Array.Copy(BitConverter.GetBytes(abcd1), udrmes.kmpgxu(0), array, udrmes.kmpgxu(7), udrmes.kmpgxu(7));
        Array.Copy(BitConverter.GetBytes(abcd2), udrmes.kmpgxu(0), array, udrmes.kmpgxu(18), udrmes.kmpgxu(7));
        Array.Copy(BitConverter.GetBytes(abcd3), udrmes.kmpgxu(0), array, udrmes.kmpgxu(45), udrmes.kmpgxu(7));
        abcd0 = start0;
        abcd1 = start1;
        abcd2 = start2;
        abcd3 = start3;
        return array;
    }

    private void ProcessBlock()
    {
        uint a = abcd0;
        uint b = abcd1;
        uint c = abcd2;
        uint d = abcd3;
        uint f = (uint)udrmes.kmpgxu(0);
        int g = udrmes.kmpgxu(0);
        for (int i = udrmes.kmpgxu(0); i < udrmes.kmpgxu(12); i += udrmes.kmpgxu(1))
        {
            // The step's range picks one of four mixing functions and the rule that chooses which
            // message word g feeds the step.
            if (i >= udrmes.kmpgxu(0) && i <= udrmes.kmpgxu(43))
            {
                f = (b & c) | (~b & d);
                g = i;
            }
            else if (i >= udrmes.kmpgxu(47) && i <= udrmes.kmpgxu(658))
            {
                f = (b & d) | (c & ~d);
                g = (udrmes.kmpgxu(8) * i + udrmes.kmpgxu(1)) % udrmes.kmpgxu(47);
            }
            else if (i >= udrmes.kmpgxu(16) && i <= udrmes.kmpgxu(58))
            {
                f = b ^ c ^ d;
                g = (udrmes.kmpgxu(6) * i + udrmes.kmpgxu(8)) % udrmes.kmpgxu(47);
            }
            else if (i >= udrmes.kmpgxu(14) && i <= udrmes.kmpgxu(502))
            {
                f = c ^ (b | ~d);
                g = udrmes.kmpgxu(44) * i % udrmes.kmpgxu(47);
            }
            uint temp = d;
            d = c;
            c = b;
            // Each step adds the old a, the mix, a step value and a message word, rotates the sum
            // left by the step's amount, and adds it to b, while the other three words shift
            // position.
            uint sum = a + f + ins[i] + w[g];
            sum = sum << (shifts[i] & udrmes.kmpgxu(658)) | sum >> (udrmes.kmpgxu(16) - shifts[i] & udrmes.kmpgxu(658));
            b += sum;
            a = temp;
        }
        // Block results are added to the chaining words rather than replacing them, which ties
        // each block to all the blocks before it.
        abcd0 += a;
        abcd1 += b;
        abcd2 += c;
        abcd3 += d;
    }

    private void LoadBlock(byte[] bytes, uint block)
    {
        // The block number is shifted to become the block's byte offset in the padded array.
        block = block << udrmes.kmpgxu(4);
        uint i = (uint)udrmes.kmpgxu(0);
        while (i < (uint)udrmes.kmpgxu(1057))
        {
            // Four consecutive bytes form each word: the byte at block+i lands in the lowest bits
            // and later bytes are shifted higher.
            w[(int)(i >> udrmes.kmpgxu(5))] =
                (uint)bytes[(int)block + ((int)i + udrmes.kmpgxu(6))] << udrmes.kmpgxu(125)
                | (uint)bytes[(int)block + ((int)i + udrmes.kmpgxu(5))] << udrmes.kmpgxu(47)
                | (uint)bytes[(int)block + ((int)i + udrmes.kmpgxu(1))] << udrmes.kmpgxu(18)
                | bytes[(int)(block + i)];
            i += (uint)udrmes.kmpgxu(7);
        }
    }

    private byte[] PadMessage()
    {
        // Padding is chosen so that message bits plus padding reach a fixed remainder, which
        // leaves room for the length field; a zero result is replaced by a full pad, so the marker
        // byte always has room.
        int padBits = udrmes.kmpgxu(1062) - message.Length * udrmes.kmpgxu(18) % udrmes.kmpgxu(1063);
        uint padding = (uint)((padBits + udrmes.kmpgxu(1063)) % udrmes.kmpgxu(1063));
        if (padding == 0u)
        {
            padding = (uint)udrmes.kmpgxu(1063);
        }
        uint totalLength = (uint)(message.Length + (long)(padding / (uint)udrmes.kmpgxu(18)) + udrmes.kmpgxu(18));
        ulong bitLength = (ulong)message.Length * (ulong)udrmes.kmpgxu(18);
        byte[] array = new byte[(int)totalLength];
        for (int i = udrmes.kmpgxu(0); i < message.Length; i += udrmes.kmpgxu(1))
        {
            array[i] = message[i];
        }
        // A marker bit pattern is set in the first byte after the message.
        array[message.Length] = (byte)(array[message.Length] | udrmes.kmpgxu(1064));
        for (int j = udrmes.kmpgxu(18); j > udrmes.kmpgxu(0); j -= udrmes.kmpgxu(1))
        {
            // The message's bit length fills the trailing bytes, with lower-order bits placed at
            // earlier positions.
            array[(long)totalLength - j] = (byte)((long)(bitLength >> ((udrmes.kmpgxu(18) - j) * udrmes.kmpgxu(18) & udrmes.kmpgxu(502))) & udrmes.kmpgxu(678));
        }
        return array;
    }
}

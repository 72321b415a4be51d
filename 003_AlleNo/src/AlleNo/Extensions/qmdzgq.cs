/*
 * Computes a fixed-size byte digest of a string or byte array with a block hash over four 32-bit
 * state words. biyaat pads the input with PadMessage, loads each block into blockWords with
 * LoadBlock, and folds it into the state with ProcessBlock. It then copies the four words into the
 * digest. The state is saved before and restored after each call, so each call starts from the
 * same values. Because message and blockWords are instance fields, calls on one instance must not
 * overlap.
 */
using System;
using System.Text;

namespace AlleNo.Extensions;

internal sealed class qmdzgq
{
    private readonly uint[] roundConstants;

    private readonly int[] shiftAmounts;

    private uint stateA;

    private uint stateB;

    private uint stateC;

    private uint stateD;

    private readonly uint[] blockWords;

    private byte[] message;

    public byte[] biyaas(string text)
    {
        return biyaat(Encoding.UTF8.GetBytes(text));
    }

    public byte[] biyaat(byte[] data)
    {
        // PadMessage reads its input through this field, so it must be set first.
        message = data;
        uint initialA = stateA;
        uint initialB = stateB;
        uint initialC = stateC;
        uint initialD = stateD;
        byte[] padded = PadMessage();
        uint wordCount = (uint)(padded.Length * qmdzjx.akunde(13)) / (uint)qmdzjx.akunde(29);
        for (uint block = (uint)qmdzjx.akunde(0); block < wordCount / (uint)qmdzjx.akunde(35); block += (uint)qmdzjx.akunde(1))
        {
            LoadBlock(padded, block);
            ProcessBlock();
        }
        // Each state word is written at its own offset with BitConverter, in the machine's byte
        // order.
        byte[] digest = new byte[qmdzjx.akunde(35)];
        Array.Copy(BitConverter.GetBytes(stateA), qmdzjx.akunde(0), digest, qmdzjx.akunde(0), qmdzjx.akunde(7));
        Array.Copy(BitConverter.GetBytes(stateB), qmdzjx.akunde(0), digest, qmdzjx.akunde(7), qmdzjx.akunde(7));
        Array.Copy(BitConverter.GetBytes(stateC), qmdzjx.akunde(0), digest, qmdzjx.akunde(13), qmdzjx.akunde(7));
        Array.Copy(BitConverter.GetBytes(stateD), qmdzjx.akunde(0), digest, qmdzjx.akunde(33), qmdzjx.akunde(7));
        // Restoring the state lets the same instance hash again from its starting values.
        stateA = initialA;
        stateB = initialB;
        stateC = initialC;
        stateD = initialD;
        return digest;
    }

    private void ProcessBlock()
    {
        uint a = stateA;
        uint b = stateB;
        uint c = stateC;
        uint d = stateD;
        uint mix = (uint)qmdzjx.akunde(0);
        int wordIndex = qmdzjx.akunde(0);
        for (int step = qmdzjx.akunde(0); step < qmdzjx.akunde(24); step += qmdzjx.akunde(1))
        {
            // Ranges of step pick one of four mixing functions, and the first matching branch
            // wins. If none matches, mix and wordIndex keep their values from the previous step.
            if (step >= qmdzjx.akunde(0) && step <= qmdzjx.akunde(31))
            {
                mix = (b & c) | (~b & d);
                wordIndex = step;
            }
            else if (step >= qmdzjx.akunde(35) && step <= qmdzjx.akunde(646))
            {
                mix = (b & d) | (c & ~d);
                wordIndex = (qmdzjx.akunde(8) * step + qmdzjx.akunde(1)) % qmdzjx.akunde(35);
            }
            else if (step >= qmdzjx.akunde(29) && step <= qmdzjx.akunde(46))
            {
                mix = b ^ c ^ d;
                wordIndex = (qmdzjx.akunde(6) * step + qmdzjx.akunde(8)) % qmdzjx.akunde(35);
            }
            else if (step >= qmdzjx.akunde(32) && step <= qmdzjx.akunde(488))
            {
                mix = c ^ (b | ~d);
                wordIndex = qmdzjx.akunde(11) * step % qmdzjx.akunde(35);
            }
            // Rotates the registers: d takes c, c takes b, b gets the rotated sum added, and a
            // takes the old d.
            uint saved = d;
            d = c;
            c = b;
            uint rotated = a + mix + roundConstants[step] + blockWords[wordIndex];
            // Left-rotates the 32-bit sum by shiftAmounts[step], using a left shift ORed with a
            // right shift. Both shift counts are masked by a qmdzjx value.
            rotated = (rotated << (shiftAmounts[step] & qmdzjx.akunde(646))) | (rotated >> ((qmdzjx.akunde(29) - shiftAmounts[step]) & qmdzjx.akunde(646)));
            b += rotated;
            a = saved;
        }
        // Adding the block's result onto the running state makes each later block build on the
        // earlier ones.
        stateA += a;
        stateB += b;
        stateC += c;
        stateD += d;
    }

    private void LoadBlock(byte[] data, uint block)
    {
        // Turns the block number into a byte offset into data.
        block <<= qmdzjx.akunde(4);
        for (uint offset = (uint)qmdzjx.akunde(0); offset < (uint)qmdzjx.akunde(1046); offset += (uint)qmdzjx.akunde(7))
        {
            // Builds one word from four bytes. The byte at block+offset goes in unshifted as the
            // lowest bits, and the other three are shifted by qmdzjx amounts.
            blockWords[(int)(offset >> qmdzjx.akunde(5))] = ((uint)data[(int)block + ((int)offset + qmdzjx.akunde(6))] << qmdzjx.akunde(109)) | ((uint)data[(int)block + ((int)offset + qmdzjx.akunde(5))] << qmdzjx.akunde(35)) | ((uint)data[(int)block + ((int)offset + qmdzjx.akunde(1))] << qmdzjx.akunde(13)) | data[(int)(block + offset)];
        }
    }

    private byte[] PadMessage()
    {
        // Works in bits: this is the gap from the message's bit length to the next boundary.
        int remainder = qmdzjx.akunde(1051) - message.Length * qmdzjx.akunde(13) % qmdzjx.akunde(1052);
        uint padBits = (uint)((remainder + qmdzjx.akunde(1052)) % qmdzjx.akunde(1052));
        // A zero gap is replaced by a full span, so padding always adds room for the marker byte.
        if (padBits == 0u)
        {
            padBits = (uint)qmdzjx.akunde(1052);
        }
        // The total size is the message, plus the pad bytes, plus a trailer that holds the bit
        // length.
        uint length = (uint)(message.Length + (long)(padBits / (uint)qmdzjx.akunde(13)) + qmdzjx.akunde(13));
        // Computed as ulong so a long message's bit count does not overflow int.
        ulong bitLength = (ulong)message.Length * (ulong)qmdzjx.akunde(13);
        byte[] padded = new byte[(int)length];
        for (int i = qmdzjx.akunde(0); i < message.Length; i += qmdzjx.akunde(1))
        {
            padded[i] = message[i];
        }
        // ORs a marker into the first byte after the message.
        padded[message.Length] = (byte)(padded[message.Length] | qmdzjx.akunde(1053));
        // j counts down while the write position moves forward and the shift grows, so bitLength
        // is stored lowest-order byte first in the trailer.
        for (int j = qmdzjx.akunde(13); j > qmdzjx.akunde(0); j -= qmdzjx.akunde(1))
        {
            padded[(long)length - j] = (byte)((long)(bitLength >> ((qmdzjx.akunde(13) - j) * qmdzjx.akunde(13) & qmdzjx.akunde(488))) & qmdzjx.akunde(666));
        }
        return padded;
    }
}

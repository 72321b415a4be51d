/*
 * Turns a string into a short fingerprint using seven variants of one loop. Each starts from a
 * constant taken from qmdzjx, adds each character's code and multiplies by another constant. Five
 * variants also fold in entries of a seeds array. Four pass the hash's bytes through
 * qmdzgl.lukeqy, two format it with ToString, and byfqwp returns an int. The methods are static
 * and share no state.
 */
using System;

namespace AlleNo.Extensions;

internal static class qmdzgo
{
    public static string byfqwj(string text, int[] seeds)
    {
        // Empty text skips the loop, so the result then depends only on this start value and the
        // XORed seed.
        ulong hash = (ulong)qmdzjx.akundf(0);
        for (int i = qmdzjx.akunde(0); i < text.Length; i += qmdzjx.akunde(1))
        {
            // Adding the character and then multiplying makes the result depend on character
            // order. In the default unchecked context, ulong arithmetic wraps instead of throwing.
            hash += text[i];
            hash *= (ulong)qmdzjx.akundf(1);
        }
        // The seed entry is XORed into the finished hash, not the start value.
        // BitConverter.GetBytes uses the machine's byte order. Substring throws
        // ArgumentOutOfRangeException if the joined string is shorter than the span it asks for.
        return (qmdzgl.lukeqy(BitConverter.GetBytes(hash ^ (ulong)seeds[qmdzjx.akunde(1)]), qmdzjx.akunde(0) != 0) + qmdzjw.akundb(4680)).Substring(qmdzjx.akunde(0), qmdzjx.akunde(4));
    }

    public static string byfqwk(string text)
    {
        ulong hash = (ulong)qmdzjx.akundf(2);
        for (int i = qmdzjx.akunde(0); i < text.Length; i += qmdzjx.akunde(1))
        {
            // Walks the text from its last character back to its first.
            hash += text[text.Length - qmdzjx.akunde(1) - i];
            hash *= (ulong)qmdzjx.akundf(3);
        }
        return (qmdzgl.lukeqy(BitConverter.GetBytes(hash), qmdzjx.akunde(0) != 0) + qmdzjw.akundb(4689)).Substring(qmdzjx.akunde(0), qmdzjx.akunde(4));
    }

    public static string byfqwl(string text)
    {
        ulong hash = (ulong)qmdzjx.akundf(4);
        for (int i = qmdzjx.akunde(0); i < text.Length; i += qmdzjx.akunde(1))
        {
            hash += text[i];
            hash *= (ulong)qmdzjx.akundf(5);
        }
        return (hash.ToString(qmdzjw.akundb(4697)) + qmdzjw.akundb(4699)).Substring(qmdzjx.akunde(0), qmdzjx.akunde(23));
    }

    public static string byfqwm(string text, int[] seeds)
    {
        // Adding a seed entry to the start value makes the same text hash differently under
        // different seed arrays. If seeds has no element at that index, IndexOutOfRangeException
        // is thrown.
        ulong hash = (ulong)qmdzjx.akundf(6) + (ulong)seeds[qmdzjx.akunde(6)];
        for (int i = qmdzjx.akunde(0); i < text.Length; i += qmdzjx.akunde(1))
        {
            hash += text[i];
            hash *= (ulong)qmdzjx.akundf(7);
        }
        return (hash.ToString(qmdzjw.akundb(5040)) + qmdzjw.akundb(5042)).Substring(qmdzjx.akunde(0), qmdzjx.akunde(13));
    }

    public static string byfqwn(string text, int[] seeds)
    {
        ulong hash = (ulong)qmdzjx.akundf(8);
        for (int i = qmdzjx.akunde(0); i < text.Length; i += qmdzjx.akunde(1))
        {
            // The same seed entry is added before every character, so it counts once per
            // character, not once overall.
            hash += (ulong)seeds[qmdzjx.akunde(0)];
            hash += text[i];
            hash *= (ulong)qmdzjx.akundf(9);
        }
        return (qmdzgl.lukeqy(BitConverter.GetBytes(hash), qmdzjx.akunde(0) != 0) + qmdzjw.akundb(5021)).Substring(qmdzjx.akunde(0), qmdzjx.akunde(4));
    }

    public static string byfqwo(string text, int[] seeds)
    {
        // Starts from byfqwm's start value plus one seed entry minus another. The ulong
        // subtraction wraps if the second entry is larger.
        ulong hash = (ulong)qmdzjx.akundf(6) + (ulong)seeds[qmdzjx.akunde(6)] - (ulong)seeds[qmdzjx.akunde(0)];
        for (int i = qmdzjx.akunde(0); i < text.Length; i += qmdzjx.akunde(1))
        {
            hash += text[i];
            hash *= (ulong)qmdzjx.akundf(10);
        }
        return (qmdzgl.lukeqy(BitConverter.GetBytes(hash), qmdzjx.akunde(0) != 0) + qmdzjw.akundb(5066)).Substring(qmdzjx.akunde(0), qmdzjx.akunde(4));
    }

    public static int byfqwp(string text, int[] seeds)
    {
        ulong hash = (ulong)qmdzjx.akundf(11);
        for (int i = qmdzjx.akunde(0); i < text.Length; i += qmdzjx.akunde(1))
        {
            // When i % seed equals the qmdzjx value, i moves one extra, so a character is skipped.
            // A zero seed makes the % throw DivideByZeroException.
            i += i % seeds[qmdzjx.akunde(1)] == qmdzjx.akunde(0) ? 1 : 0;
            hash += text[text.Length - qmdzjx.akunde(1) - i];
            hash *= (ulong)qmdzjx.akundf(12);
        }
        // The cast keeps only the low 32 bits of the hash. Math.Abs throws OverflowException if
        // those bits give int.MinValue.
        return Math.Abs((int)hash);
    }
}

/*
 * Derives short fingerprint strings, and one integer, from an input string. Each method is a
 * multiply-and-add hash over the characters with its own start value and multiplier, and some also
 * mix in entries of a seeds array. Text results are either encoded with udrmbt.yqlhhy from the
 * hash's BitConverter bytes or formatted with ulong.ToString. They are then extended with a filler
 * string and cut to a fixed length, so short encodings still give full-length output. The
 * arithmetic wraps silently on ulong overflow.
 */
using System;

namespace AlleNo.Extensions;

internal static class udrmbv
{
    /// <summary>
    /// The seeds entry is XORed in only after hashing, so it changes the output without affecting
    /// the character mixing; a seeds array too short for the index throws IndexOutOfRangeException.
    /// </summary>
    public static string rdkrsh(string str, int[] seeds)
    {
        ulong num = (ulong)udrmes.kmpgxv(0);
        for (int i = udrmes.kmpgxu(0); i < str.Length; i += udrmes.kmpgxu(1))
        {
            num += str[i];
            num *= (ulong)udrmes.kmpgxv(1);
        }
        return string.Concat(udrmbt.yqlhhy(BitConverter.GetBytes(num ^ (ulong)seeds[udrmes.kmpgxu(1)]), udrmes.kmpgxu(0) != 0), udrmer.kmpgxr(54321))
            .Substring(udrmes.kmpgxu(0), udrmes.kmpgxu(4));
    }

    public static string rdkrsi(string str)
    {
        ulong num = (ulong)udrmes.kmpgxv(2);
        for (int i = udrmes.kmpgxu(0); i < str.Length; i += udrmes.kmpgxu(1))
        {
            // Characters are consumed from the end of the string backward.
            num += str[str.Length - udrmes.kmpgxu(1) - i];
            num *= (ulong)udrmes.kmpgxv(3);
        }
        return string.Concat(udrmbt.yqlhhy(BitConverter.GetBytes(num), udrmes.kmpgxu(0) != 0), udrmer.kmpgxr(54330))
            .Substring(udrmes.kmpgxu(0), udrmes.kmpgxu(4));
    }

    public static string rdkrsj(string str)
    {
        ulong num = (ulong)udrmes.kmpgxv(4);
        for (int i = udrmes.kmpgxu(0); i < str.Length; i += udrmes.kmpgxu(1))
        {
            num += str[i];
            num *= (ulong)udrmes.kmpgxv(5);
        }
        return (num.ToString(udrmer.kmpgxr(54306)) + udrmer.kmpgxr(54304)).Substring(udrmes.kmpgxu(0), udrmes.kmpgxu(34));
    }

    public static string rdkrsk(string str, int[] seeds)
    {
        ulong num = (ulong)udrmes.kmpgxv(6) + (ulong)seeds[udrmes.kmpgxu(6)];
        for (int i = udrmes.kmpgxu(0); i < str.Length; i += udrmes.kmpgxu(1))
        {
            num += str[i];
            num *= (ulong)udrmes.kmpgxv(7);
        }
        return (num.ToString(udrmer.kmpgxr(54317)) + udrmer.kmpgxr(54291)).Substring(udrmes.kmpgxu(0), udrmes.kmpgxu(18));
    }

    public static string rdkrsl(string str, int[] seeds)
    {
        ulong num = (ulong)udrmes.kmpgxv(8);
        for (int i = udrmes.kmpgxu(0); i < str.Length; i += udrmes.kmpgxu(1))
        {
            // The seed is added once per character, so its effect grows with the string's length.
            num += (ulong)seeds[udrmes.kmpgxu(0)];
            num += str[i];
            num *= (ulong)udrmes.kmpgxv(9);
        }
        return string.Concat(udrmbt.yqlhhy(BitConverter.GetBytes(num), udrmes.kmpgxu(0) != 0), udrmer.kmpgxr(54298))
            .Substring(udrmes.kmpgxu(0), udrmes.kmpgxu(4));
    }

    public static string rdkrsm(string str, int[] seeds)
    {
        // Subtracting a seed before the loop wraps around as an unsigned value when that seed
        // exceeds the sum.
        ulong num = (ulong)udrmes.kmpgxv(6) + (ulong)seeds[udrmes.kmpgxu(6)] - (ulong)seeds[udrmes.kmpgxu(0)];
        for (int i = udrmes.kmpgxu(0); i < str.Length; i += udrmes.kmpgxu(1))
        {
            num += str[i];
            num *= (ulong)udrmes.kmpgxv(10);
        }
        return string.Concat(udrmbt.yqlhhy(BitConverter.GetBytes(num), udrmes.kmpgxu(0) != 0), udrmer.kmpgxr(54274))
            .Substring(udrmes.kmpgxu(0), udrmes.kmpgxu(4));
    }

    public static int rdkrsn(string str, int[] seeds)
    {
        ulong num = (ulong)udrmes.kmpgxv(11);
        for (int i = udrmes.kmpgxu(0); i < str.Length; i += udrmes.kmpgxu(1))
        {
            // When i is a multiple of the seed entry, i steps forward one extra place before the
            // read, so that character is skipped and the next one toward the start is used.
            i += i % seeds[udrmes.kmpgxu(1)] == udrmes.kmpgxu(0) ? 1 : 0;
            num += str[str.Length - udrmes.kmpgxu(1) - i];
            num *= (ulong)udrmes.kmpgxv(12);
        }
        // Only the low 32 bits of the hash survive the int cast that comes before the absolute
        // value.
        return Math.Abs((int)num);
    }
}

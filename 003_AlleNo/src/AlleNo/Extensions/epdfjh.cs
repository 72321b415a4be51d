/*
 * Turns a text into short check strings, and in one case an integer, with a multiply-and-add hash
 * over its characters. Each method takes its own start value and multiplier from epdfne.vyicgb,
 * and some mix elements of the caller's key array into the start value or into each step. The
 * result is either the hash bytes passed through epdfjd.qshmve or the number formatted with a
 * fetched format string; in both cases a fixed piece is appended and the leading characters are
 * kept. Under C#'s default unchecked context the ulong arithmetic wraps on overflow, and empty
 * text gives a result that depends only on the start value.
 */
using AlleNo.Extensions;
using System;
using System.Data;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace AlleNo.Extensions
{
    internal static class epdfjh
    {
        /// <summary>
        /// Hashes the text forward and XORs the result with key element vyicga(1) only after the
        /// loop.
        /// </summary>
        public static string tknlut(string text, int[] key)
        {
            ulong num = (ulong)epdfne.vyicgb(0);
            for (int i = epdfne.vyicga(0); i < text.Length; i += epdfne.vyicga(1))
            {
                num += text[i];
                num *= (ulong)epdfne.vyicgb(1);
            }
            return string.Concat(epdfjd.qshmve(BitConverter.GetBytes(num ^ (ulong)key[epdfne.vyicga(1)]), epdfne.vyicga(0) != 0), epdfnd.vyicfx(55684)).Substring(epdfne.vyicga(0), epdfne.vyicga(4));
        }

        /// <summary>
        /// Same scheme, but walks the text from its last character to its first and uses no key.
        /// </summary>
        public static string tknluu(string text)
        {
            ulong num = (ulong)epdfne.vyicgb(2);
            for (int i = epdfne.vyicga(0); i < text.Length; i += epdfne.vyicga(1))
            {
                num += text[text.Length - epdfne.vyicga(1) - i];
                num *= (ulong)epdfne.vyicgb(3);
            }
            return string.Concat(epdfjd.qshmve(BitConverter.GetBytes(num), epdfne.vyicga(0) != 0), epdfnd.vyicfx(55739)).Substring(epdfne.vyicga(0), epdfne.vyicga(4));
        }

        /// <summary>
        /// Formats the final number as text instead of turning it into bytes, then pads it and
        /// keeps vyicga(20) characters.
        /// </summary>
        public static string tknluv(string text)
        {
            ulong num = (ulong)epdfne.vyicgb(4);
            for (int i = epdfne.vyicga(0); i < text.Length; i += epdfne.vyicga(1))
            {
                num += text[i];
                num *= (ulong)epdfne.vyicgb(5);
            }
            return (num.ToString(epdfnd.vyicfx(55731)) + epdfnd.vyicfx(55733)).Substring(epdfne.vyicga(0), epdfne.vyicga(20));
        }

        /// <summary>
        /// Key element vyicga(6) shifts the start value, so the same text gives different strings
        /// for different keys.
        /// </summary>
        public static string tknluw(string text, int[] key)
        {
            ulong num = (ulong)epdfne.vyicgb(6) + (ulong)key[epdfne.vyicga(6)];
            for (int i = epdfne.vyicga(0); i < text.Length; i += epdfne.vyicga(1))
            {
                num += text[i];
                num *= (ulong)epdfne.vyicgb(7);
            }
            return (num.ToString(epdfnd.vyicfx(55712)) + epdfnd.vyicfx(55714)).Substring(epdfne.vyicga(0), epdfne.vyicga(18));
        }

        /// <summary>
        /// Adds key element vyicga(0) before every character, so the key's effect grows with the
        /// length of the text.
        /// </summary>
        public static string tknlux(string text, int[] key)
        {
            ulong num = (ulong)epdfne.vyicgb(8);
            for (int i = epdfne.vyicga(0); i < text.Length; i += epdfne.vyicga(1))
            {
                num += (ulong)key[epdfne.vyicga(0)];
                num += text[i];
                num *= (ulong)epdfne.vyicgb(9);
            }
            return string.Concat(epdfjd.qshmve(BitConverter.GetBytes(num), epdfne.vyicga(0) != 0), epdfnd.vyicfx(55643)).Substring(epdfne.vyicga(0), epdfne.vyicga(4));
        }

        /// <summary>
        /// The start value adds key element vyicga(6) and subtracts element vyicga(0); in ulong
        /// arithmetic, a larger subtrahend wraps around rather than going negative.
        /// </summary>
        public static string tknluy(string text, int[] key)
        {
            ulong num = (ulong)epdfne.vyicgb(6) + (ulong)key[epdfne.vyicga(6)] - (ulong)key[epdfne.vyicga(0)];
            for (int i = epdfne.vyicga(0); i < text.Length; i += epdfne.vyicga(1))
            {
                num += text[i];
                num *= (ulong)epdfne.vyicgb(10);
            }
            return string.Concat(epdfjd.qshmve(BitConverter.GetBytes(num), epdfne.vyicga(0) != 0), epdfnd.vyicfx(55635)).Substring(epdfne.vyicga(0), epdfne.vyicga(4));
        }

        /// <summary>
        /// Walks the text backwards, and whenever the counter is a multiple of key element
        /// vyicga(1) it moves one extra place, so some characters are skipped. That element being
        /// zero raises DivideByZeroException.
        /// </summary>
        public static int tknluz(string text, int[] key)
        {
            ulong num = (ulong)epdfne.vyicgb(11);
            for (int i = epdfne.vyicga(0); i < text.Length; i += epdfne.vyicga(1))
            {
                i += ((i % key[epdfne.vyicga(1)] == epdfne.vyicga(0)) ? 1 : 0);
                num += text[text.Length - epdfne.vyicga(1) - i];
                num *= (ulong)epdfne.vyicgb(12);
            }
            // The ulong is cut to int before Math.Abs, which throws OverflowException when the cut
            // value is int.MinValue.
            return Math.Abs((int)num);
        }
    }
}

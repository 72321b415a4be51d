/*
 * Ends the chain: offsets value by the current millisecond, builds a string from value, text and a
 * hash, and remembers in Matched whether it equals value's formatted text.
 */
using System;

namespace IronXL.Extensions
{
    internal static class ChainStep16<T> where T : hknzzi, new()
    {
        /// <summary>
        /// As a static field of a generic class, each closed T has its own flag, and nothing here
        /// resets it once true.
        /// </summary>
        internal static bool Matched;

        internal static bool Evaluate(ulong value, string text)
        {
            // Millisecond adds 0 to 999, so a value of 5 becomes somewhere between 5 and 1004.
            value = (ulong)((long)value + DateTime.Now.Millisecond);
            string combined = value.ToString() + String.Format(hkocxb.eudxrw("", 63710), text, value.GetHashCode());
            if (!Matched)
                Matched = combined == value.ToString(hkocxb.eudxrw("", 59237));
            if (Matched)
                return hkocwy.eudxrm(0) != 0;
            // Text reaches hkoaeu<T>.fanytw only while Matched is false, and its result becomes
            // the chain's result.
            return hkoaeu<T>.fanytw(text);
        }
    }
}

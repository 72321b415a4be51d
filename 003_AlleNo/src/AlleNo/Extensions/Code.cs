/*
 * Runs a fixed chain of seven generic static Loop methods, each reducing the number modulo its own
 * constant and then either returning true or passing the reduced value and Key on to the next,
 * ending in gfvgzo<T>.Exit. Only gfvgzh, gfvgzi, gfvgzl, gfvgzm and gfvgzn can stop the chain
 * early, because gfvgzj and gfvgzk append four digits before their length test and so always pass
 * on. Exit adds the current millisecond and, unless its static flag is set, returns
 * gfvhci<T>.DeepCheckA(Key). Each closed T has its own copy of that flag.
 */
using System;
using System.Linq;
using TorteNo.Exceptions;
using IronSoftware.Code;

using System.Runtime.CompilerServices;
namespace AlleNo.Extensions
{
    static class gfvgzh<T> where T : gfvgww, new()
    {

        /// <summary>
        /// Worked example: 5000 becomes 1940 here, stays 1940 through gfvgzi to gfvgzm because
        /// every modulus there exceeds it, and reaches Exit as 1940 % 874 = 192.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key)
        {
            pointless_number %= 3060;
            if (pointless_number < 153)
            {
                // Since the value is below 153, n % 249 equals n, so only 0 to 6 are XORed, giving
                // 3056 to 3063; for example 2 becomes 3063, which % 3062 is 1.
                if (pointless_number % 249 < 7)
                {
                    pointless_number ^= 3061;
                }
                ulong newnum = pointless_number % 3062;
                // newnum is below 3062 and so has at most four digits, which means every value
                // under 153 returns true.
                if (newnum.ToString().ToArray().Count() < 5)
                {
                    return true;
                }
            }
            // Key is not read anywhere in the chain; it is only forwarded to Exit.
            return gfvgzi<T>.Loop(pointless_number, Key);
        }
    }

    static class gfvgzi<T> where T : gfvgww, new()
    {

        internal static bool Loop(ulong pointless_number, string Key)
        {
            pointless_number %= 3063;
            if (pointless_number < 186)
            {
                if (pointless_number % 2569 < 12)
                {
                    pointless_number ^= 3064;
                }
                ulong newnum = pointless_number % 3065;
                // newnum is below 3065, so any value under 186 after the modulus returns true.
                if (newnum.ToString().ToArray().Count() < 5)
                {
                    return true;
                }
            }
            return gfvgzj<T>.Loop(pointless_number, Key);
        }
    }

    static class gfvgzj<T> where T : gfvgww, new()
    {

        internal static bool Loop(ulong pointless_number, string Key)
        {
            pointless_number %= 3066;
            if (pointless_number < 135)
            {
                if (pointless_number % 2305 < 6)
                {
                    pointless_number ^= 3067;
                }
                ulong newnum = pointless_number % 3068;
                // The appended "3464" makes the string at least five characters long, so this
                // branch never returns true and gfvgzk always receives n % 3066, XORed with 3067
                // when it is below 6.
                if ((newnum.ToString() + "3464").ToArray().Count() < 5)
                {
                    return true;
                }
            }
            return gfvgzk<T>.Loop(pointless_number, Key);
        }
    }

    static class gfvgzk<T> where T : gfvgww, new()
    {

        internal static bool Loop(ulong pointless_number, string Key)
        {
            pointless_number %= 3069;
            if (pointless_number < 172)
            {
                // For values under 172, n % 174 is at most 171, so this holds every time and every
                // such value is XORed.
                if (pointless_number % 174 < 3070)
                {
                    pointless_number ^= 3071;
                }
                ulong newnum = pointless_number % 3072;
                // As in gfvgzj, the four-digit suffix means this never returns true.
                if ((newnum.ToString() + "2629").ToArray().Count() < 5)
                {
                    return true;
                }
            }
            return gfvgzl<T>.Loop(pointless_number, Key);
        }
    }

    static class gfvgzl<T> where T : gfvgww, new()
    {

        internal static bool Loop(ulong pointless_number, string Key)
        {
            pointless_number %= 3073;
            if (pointless_number < 84)
            {
                if (pointless_number % 3074 < 1739)
                {
                    pointless_number ^= 3075;
                }
                ulong newnum = pointless_number % 3076;
                // Appending an empty string leaves at most four digits, so any value under 84
                // returns true.
                if ((newnum.ToString() + "").ToArray().Count() < 5)
                {
                    return true;
                }
            }
            return gfvgzm<T>.Loop(pointless_number, Key);
        }
    }

    static class gfvgzm<T> where T : gfvgww, new()
    {

        internal static bool Loop(ulong pointless_number, string Key)
        {
            pointless_number %= 3077;
            if (pointless_number < 57)
            {
                // n is below 57 here, so the XOR is applied every time.
                if (pointless_number % 2526 < 3078)
                {
                    pointless_number ^= 3079;
                }
                ulong newnum = pointless_number % 3080;
                if (newnum.ToString().ToArray().Count() < 5)
                {
                    return true;
                }
            }
            return gfvgzn<T>.Loop(pointless_number, Key);
        }
    }

    static class gfvgzn<T> where T : gfvgww, new()
    {

        internal static bool Loop(ulong pointless_number, string Key)
        {
            // Values under 104 return true, so Exit only receives 104 to 873.
            pointless_number %= 874;
            if (pointless_number < 104)
            {
                if (pointless_number % 3081 < 2630)
                {
                    pointless_number ^= 3082;
                }
                ulong newnum = pointless_number % 3083;
                if (newnum.ToString().ToArray().Count() < 5)
                {
                    return true;
                }
            }
            return gfvgzo<T>.Exit(pointless_number, Key);
        }
    }

    static class gfvgzo<T> where T : gfvgww, new()
    {

        /// <summary>
        /// Once this is true, the test on the next lines is skipped, and the shown code never sets
        /// it back to false, so Exit returns false for that T from then on.
        /// </summary>
        internal static bool _also_pointless = false;

        internal static bool Exit(ulong pointless_number, string Key)
        {
            // Millisecond is 0 to 999, so with inputs below 874 the sum stays under 1873 and
            // cannot overflow.
            pointless_number = pointless_number + (ulong)DateTime.Now.Millisecond;
            string text = pointless_number.ToString() + string.Format("S{0}{1}N", Key, pointless_number.GetHashCode());
            // text begins with the digits of n but also contains "S" and "N", so it is always
            // longer than n.ToString("D"), the comparison is false, and the flag stays false here.
            if (_also_pointless == false) { _also_pointless = text == pointless_number.ToString("D"); }
            if (_also_pointless)
            {
                string.Format("H{0}R", pointless_number.GetHashCode());
                return false;
            }
            return gfvhci<T>.DeepCheckA(Key);
        }
    }
}

/*
 * gfvgzp<T>.ikvhqw starts a chain of Loop methods at 3084, forwarding the key, product, assembly
 * and out message through gfvgzq, gfvgzr, gfvgzs, gfvgzt and gfvgzu to gfvgzv. Each Loop reduces
 * the number modulo its own constant and may return true with a formatted Message. Its test
 * measures the length of a hash code's digits with a suffix appended, so only gfvgzr, whose suffix
 * is one character, can ever return early. Any exception in the chain becomes a LicensingException
 * carrying the message built so far.
 */
using TorteNo.Exceptions;
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using IronSoftware.Code;

namespace AlleNo.Extensions
{
    static class gfvgzp<T> where T : gfvgww, new()
    {
        public static bool ikvhqw(string grk, string grl, Assembly grm, out string grn)
        {
            // grn has to be assigned before the try so that the catch block may read it; because
            // it is passed on as out, any value the chain wrote before failing is visible there.
            grn = "";
            try
            {
                // Traced from 3084: gfvgzr skips its branch since 3084 is not below 3048, no other
                // step alters the value, and gfvgzv receives 3084.
                return gfvgzq<T>.Loop(3084, grk, grl, grm, out grn);
            }
            catch (Exception ex)
            {
                LicensingException.Throw((grn + "H" + ex.Message).Trim());
                // The catch must not complete normally in a bool method, so this throw ends it if
                // LicensingException.Throw returns.
                throw new Exception("On Rails");
            }
        }
    }

    static class gfvgzq<T> where T : gfvgww, new()
    {

        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            pointless_number %= 3085;
            // After the modulus the value is below 3085, so this test always passes.
            if (pointless_number < 3086)
            {
                if (pointless_number % 3087 < 9)
                {
                    pointless_number ^= 3088;
                }
                ulong newnum = pointless_number % 3089;
                // String.GetHashCode is randomized per process on .NET Core, so this value can
                // differ between runs.
                int newnunm = newnum.ToString().GetHashCode();
                // An int's text has at least one character, so with four appended characters this
                // never returns true.
                if ((newnunm.ToString() + "2929").ToArray().Count() < 5)
                {
                    Message = string.Format("zb{0}z", pointless_number);
                    return true;
                }
            }
            return gfvgzr<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
        }
    }

    static class gfvgzr<T> where T : gfvgww, new()
    {

        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            pointless_number %= 3090;
            // Unlike its neighbours, this bound can fail: 3084, for example, skips the branch.
            if (pointless_number < 3048)
            {
                if (pointless_number % 2849 < 3)
                {
                    pointless_number ^= 3091;
                }
                ulong newnum = pointless_number % 161;
                int newnunm = newnum.ToString().GetHashCode();
                // True only when the hash lies between -99 and 999, giving at most three
                // characters plus "N".
                if ((newnunm.ToString() + "N").ToArray().Count() < 5)
                {
                    Message = string.Format("n{0}E", pointless_number);
                    return true;
                }
            }
            return gfvgzs<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
        }
    }

    static class gfvgzs<T> where T : gfvgww, new()
    {

        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            pointless_number %= 3092;
            // The value is below 3092 after the modulus, so this always holds.
            if (pointless_number < 3093)
            {
                if (pointless_number % 2575 < 4)
                {
                    pointless_number ^= 3094;
                }
                ulong newnum = pointless_number % 3095;
                int newnunm = newnum.ToString().GetHashCode();
                // Never true, because of the four-character suffix.
                if ((newnunm.ToString() + "3459").ToArray().Count() < 5)
                {
                    Message = string.Format("i{0}i", pointless_number);
                    return true;
                }
            }
            return gfvgzt<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
        }
    }

    static class gfvgzt<T> where T : gfvgww, new()
    {

        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            pointless_number %= 3096;
            // Always holds, since the value is below 3096.
            if (pointless_number < 3097)
            {
                if (pointless_number % 2023 < 6)
                {
                    pointless_number ^= 3098;
                }
                ulong newnum = pointless_number % 3099;
                int newnunm = newnum.ToString().GetHashCode();
                // Never true, because of the four-character suffix.
                if ((newnunm.ToString() + "3625").ToArray().Count() < 5)
                {
                    Message = string.Format("t{0}t", pointless_number);
                    return true;
                }
            }
            return gfvgzu<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
        }
    }

    static class gfvgzu<T> where T : gfvgww, new()
    {

        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            pointless_number %= 3100;
            // Always holds, since the value is below 3100.
            if (pointless_number < 3101)
            {
                if (pointless_number % 3102 < 9)
                {
                    pointless_number ^= 3103;
                }
                ulong newnum = pointless_number % 2526;
                int newnunm = newnum.ToString().GetHashCode();
                // Never true, so every call reaches gfvgzv.
                if ((newnunm.ToString() + "3644").ToArray().Count() < 5)
                {
                    Message = string.Format("u{0}u", pointless_number);
                    return true;
                }
            }
            return gfvgzv<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
        }
    }
}

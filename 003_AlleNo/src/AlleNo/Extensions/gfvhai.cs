/*
 * Runs the same two-loop routine as its neighbours, between gfvhah and gfvhaj. The number is
 * reduced, possibly XORed in the first loop, and reduced again into a remainder. The second loop
 * either formats Message, hashes the remainder text, checks a length, or returns. Falling out of
 * both loops without returning sends every argument on to gfvhaj<b>.Loop, whose result becomes
 * this method's result.
 */
using System;
using System.Linq;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal static class gfvhai<b> where b : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            pointless_number = pointless_number % (ulong)gfviii.cnjjhw(3157);

            int hash = default(int);
            Message = null;

            for (var state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(28) ^ gfviii.cnjjhw(182); ; state = state ^ gfviii.cnjjhw(182))
            {
                // Cases 0 to 3 match states -108 to -105.
                switch (state + 108)
                {
                    case 0:
                        state = -1;
                        continue;
                    case 1:
                        // This threshold applies to the value after this class's modulus, not to
                        // the caller's original number, because the XOR case leaves the loop
                        // before any forwarding test.
                        if (pointless_number >= (ulong)gfviii.cnjjhw(3158))
                            return gfvhaj<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        state = -3;
                        continue;
                    case 2:
                        if (pointless_number % (ulong)gfviii.cnjjhw(3159) >= (ulong)gfviii.cnjjhw(3)) break;
                        state = -4;
                        continue;
                    case 3:
                        // The XOR can raise or lower the value, and the remainder below is taken
                        // of the XORed number.
                        pointless_number = pointless_number ^ (ulong)gfviii.cnjjhw(3160);
                        break;
                    default:
                        state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(28);
                        continue;
                }
                break;
            }
            ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(133);

            for (var state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(28) ^ gfviii.cnjjhw(185); ; state = state ^ gfviii.cnjjhw(185))
            {
                switch (state)
                {
                    case -112:
                        // Enumerable.ToArray on a string yields its chars, so this is the string's
                        // length; for example, a hash of 42 gives 2 plus the suffix length.
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + gfviil.cnjjig("DI", 63044))) >= gfviii.cnjjhw(5))
                            break;
                        state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(24);
                        continue;
                    case -111:
                        hash = remainder.ToString(gfviil.cnjjig("NE", 57882)).GetHashCode();
                        state = -1;
                        continue;
                    case -110:
                        state = -3;
                        continue;
                    case -109:
                        Message = string.Format(gfviil.cnjjig("SC", 60154), pointless_number);
                        state = -5;
                        continue;
                    case -108:
                        // Message may still be null here if this path did not pass through the
                        // formatting case.
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(28);
                        continue;
                }
                break;
            }

            return gfvhaj<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
        }
    }
}

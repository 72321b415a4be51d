/*
 * Reduces the number it gets from gfvhai, then walks two switch loops driven by a state value that
 * the for header XORs with a mask after each continue. The first loop decides whether to forward
 * to gfvhak<b>.Loop at once or to alter the number. The second prepares a remainder hash and
 * Message and may return directly. Otherwise control passes on to gfvhak with the same arguments.
 */
using System;
using System.Linq;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal static class gfvhaj<b> where b : gfvgww, new()
    {
        internal static bool Loop(ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
            pointless_number = pointless_number % (ulong)gfviii.cnjjhw(3161);

            int hash = default(int);
            Message = null;

            for (var state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(24) ^ gfviii.cnjjhw(182); ; state = state ^ gfviii.cnjjhw(182))
            {
                // Case k matches a state of k - 107.
                switch (state + 107)
                {
                    case 0:
                        // The test and the threshold both use the reduced number, and breaking
                        // here skips the XOR in case 3.
                        if (pointless_number % (ulong)gfviii.cnjjhw(3162) >= (ulong)gfviii.cnjjhw(29)) break;
                        state = -13;
                        continue;
                    case 1:
                        state = -3;
                        continue;
                    case 2:
                        if (pointless_number >= (ulong)gfviii.cnjjhw(276))
                            return gfvhak<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(28);
                        continue;
                    case 3:
                        // Within this loop, only this case changes the number before the remainder
                        // is taken.
                        pointless_number = pointless_number ^ (ulong)gfviii.cnjjhw(2485);
                        break;
                    default:
                        state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(24);
                        continue;
                }
                break;
            }
            ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(39);

            // Here the switch uses the raw state, so cases 111 to 115 are matched directly after
            // the XOR.
            for (var state = gfviii.cnjjhw(78) ^ gfviii.cnjjhw(160); ; state = state ^ gfviii.cnjjhw(160))
            {
                switch (state)
                {
                    case 111:
                        // The hash depends on the remainder's formatted text, not on its numeric
                        // value alone.
                        hash = remainder.ToString(gfviil.cnjjig("NE", 62416)).GetHashCode();
                        state = 0;
                        continue;
                    case 112:
                        Message = string.Format(gfviil.cnjjig("SC", 60332), pointless_number);
                        state = 1;
                        continue;
                    case 113:
                        state = 3;
                        continue;
                    case 114:
                        if (Enumerable.Count(Enumerable.ToArray(hash.ToString() + gfviil.cnjjig("DI", 61140))) >= gfviii.cnjjhw(5))
                            break;
                        state = 2;
                        continue;
                    case 115:
                        return gfviii.cnjjhw(1) != 0;
                    default:
                        state = gfviii.cnjjhw(78);
                        continue;
                }
                break;
            }

            // The forwarded values include the number as possibly XORed above.
            return gfvhak<b>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
        }
    }
}

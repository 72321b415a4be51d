/*
 * Takes a ulong and three pass-through arguments through two switch-driven loops, then either
 * hands the call to gfvgzw<T>.Loop or returns a bool computed from gfviii.cnjjhw. The first loop
 * reduces the number and may alter it by XOR. The second loop hashes a remainder, formats Message
 * and chooses between forwarding and returning. Every divisor, threshold, XOR key and format
 * string comes from a gfviii, gfviil or other helper call, so the path depends on what those calls
 * return.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class gfvgzv<T> where T : gfvgww, new()
    {
        /// <summary>
        /// Key, Product and AssemblyBeingLicensed reach gfvgzw&lt;T&gt;.Loop unchanged, and T is
        /// passed on only as its type argument. gfvgzw&lt;T&gt;.Loop sets Message to null first, so
        /// any Message formatted here is replaced whenever the call is forwarded.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, string Product, System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            int HashCode = default(int);
            // If cnjjhw returns zero here or in a later modulo, a DivideByZeroException is thrown.
            // A negative int becomes a very large ulong through the unchecked cast.
            pointless_number %= (ulong)gfviii.cnjjhw(3104);
            int step = IronXL.Xml.Spreadsheet.CT_WebPublishItems.enggae(84);
            bool reduced = false;
            while (!reduced)
            {
                // XOR with the same key on every pass means step alternates between two values
                // unless a case assigns a new one.
                step ^= gfviii.cnjjhw(140);
                switch (step + 106)
                {
                    case 0:
                        if (pointless_number % (ulong)gfviii.cnjjhw(3106) >= (ulong)gfviii.cnjjhw(28))
                        {
                            reduced = true;
                        }
                        else
                        {
                            step = -20;
                        }
                        break;
                    case 1:
                        if (pointless_number >= (ulong)gfviii.cnjjhw(3105))
                        {
                            return gfvgzw<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }
                        step = IronXL.Xml.Spreadsheet.CT_WebPublishItems.enggae(87);
                        break;
                    case 2:
                        step = -19;
                        break;
                    case 3:
                        // This XOR is applied before the loop ends, so the remainder below and
                        // both forwarded calls see the altered number.
                        pointless_number ^= (ulong)gfviii.cnjjhw(3107);
                        reduced = true;
                        break;
                    default:
                        step = IronXL.Xml.Spreadsheet.CT_WebPublishItems.enggae(84);
                        break;
                }
            }

            // The remainder is taken once, after the first loop has finished changing
            // pointless_number.
            ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(142);
            int state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(25);
            while (true)
            {
                state ^= gfviii.cnjjhw(186);
                switch (state)
                {
                    case -112:
                        HashCode = remainder.ToString(gfviil.cnjjig("", 60485)).GetHashCode();
                        state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(28);
                        continue;
                    case -111:
                        Message = string.Format(gfviil.cnjjig("", 62727), (object)pointless_number);
                        state = -7;
                        continue;
                    case -110:
                        state = -1;
                        continue;
                    case -109:
                        // Counting the chars of the array gives the string length. An int prints
                        // as 1 to 11 chars, for example -123 as 4, and the suffix's length is
                        // added to that.
                        if (Enumerable.Count(Enumerable.ToArray(HashCode.ToString() + gfviil.cnjjig("", 59871))) < gfviii.cnjjhw(5))
                        {
                            state = -4;
                            continue;
                        }
                        return gfvgzw<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                    case -108:
                        return gfviii.cnjjhw(1) != 0;
                }
                // An unmatched state is reset to the seed, so the next XOR reproduces the
                // first-pass value.
                state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(25);
            }
        }
    }
}

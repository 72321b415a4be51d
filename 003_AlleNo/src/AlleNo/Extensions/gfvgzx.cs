using System.Linq;

namespace AlleNo.Extensions
{
    internal static class gfvgzx<T> where T : gfvgww, new()
    {
        /// <summary>
        /// Key, Product, AssemblyBeingLicensed and T are forwarded untouched. The callee sets
        /// Message to null before anything else, so a Message formatted here survives only on the
        /// non-forwarding return.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, string Product, System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            int HashCode = default(int);
            // The modulo keeps pointless_number below the divisor. A divisor of zero throws
            // DivideByZeroException.
            pointless_number %= (ulong)gfviii.cnjjhw(3111);
            int step = Org.BouncyCastle.Math.EC.Endo.EndoPreCompInfo.ljaltt(85);
            bool reduced = false;
            while (!reduced)
            {
                // The repeated XOR by one key makes step swap between two values until a case
                // writes a new step.
                step ^= gfviii.cnjjhw(182);
                switch (step + 118)
                {
                    case 0:
                        // This first-loop forward happens before any remainder or hash work, so
                        // that work is skipped on this path.
                        if (pointless_number >= (ulong)gfviii.cnjjhw(25))
                        {
                            return gfvgzy<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }
                        step = -32;
                        break;
                    case 1:
                        if (pointless_number % (ulong)gfviii.cnjjhw(3112) >= (ulong)gfviii.cnjjhw(13))
                        {
                            reduced = true;
                        }
                        else
                        {
                            step = -26;
                        }
                        break;
                    case 2:
                        step = -25;
                        break;
                    case 3:
                        // Altering the number here changes both the remainder computed next and
                        // the value any later forward receives.
                        pointless_number ^= (ulong)gfviii.cnjjhw(3113);
                        reduced = true;
                        break;
                    default:
                        step = Org.BouncyCastle.Math.EC.Endo.EndoPreCompInfo.ljaltt(85);
                        break;
                }
            }

            ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3114);
            int state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(24);
            while (true)
            {
                state ^= gfviii.cnjjhw(184);
                switch (state)
                {
                    case -111:
                        state = -1;
                        continue;
                    case -110:
                        // The format string passed to ToString comes from gfviil, so the text that
                        // is hashed depends on it.
                        HashCode = remainder.ToString(gfviil.cnjjig("", 63169)).GetHashCode();
                        state = -3;
                        continue;
                    case -109:
                        // An int has 1 to 11 chars as text. For example, 42 gives 2, before the
                        // suffix's length is added.
                        if (Enumerable.Count(Enumerable.ToArray(HashCode.ToString() + gfviil.cnjjig("", 58197))) < gfviii.cnjjhw(5))
                        {
                            state = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(14);
                            continue;
                        }
                        return gfvgzy<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                    case -108:
                        Message = string.Format(gfviil.cnjjig("", 63628), (object)pointless_number);
                        state = -5;
                        continue;
                    case -107:
                        return gfviii.cnjjhw(1) != 0;
                }
                // Any state outside the five cases is reset to the seed, and the next XOR brings
                // back the first-pass state.
                state = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(24);
            }
        }
    }
}

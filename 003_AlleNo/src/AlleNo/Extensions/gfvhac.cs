using System.Linq;

namespace AlleNo.Extensions
{
    internal static class gfvhac<T> where T : gfvgww, new()
    {
        /// <summary>
        /// Key, Product, AssemblyBeingLicensed and T reach gfvhad&lt;T&gt;.Loop unchanged. That
        /// method starts by nulling Message, so a Message built here is discarded on forwarding.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, string Product, System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            int HashCode = default(int);
            // Throws DivideByZeroException if cnjjhw returns zero. Otherwise the number ends up
            // below the divisor.
            pointless_number %= (ulong)gfviii.cnjjhw(3132);
            int step = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(25);
            bool reduced = false;
            while (!reduced)
            {
                // A reused XOR key makes step swing between two values unless a case sets a new
                // one.
                step ^= gfviii.cnjjhw(185);
                switch (step + 110)
                {
                    case 0:
                        if (pointless_number >= (ulong)gfviii.cnjjhw(3133))
                        {
                            return gfvhad<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }
                        step = -4;
                        break;
                    case 1:
                        if (pointless_number % (ulong)gfviii.cnjjhw(3134) >= (ulong)gfviii.cnjjhw(13))
                        {
                            reduced = true;
                        }
                        else
                        {
                            // The new step comes from a helper in another class, but it is
                            // dispatched like the literal steps.
                            step = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(14);
                        }
                        break;
                    case 2:
                        step = -5;
                        break;
                    case 3:
                        pointless_number ^= (ulong)gfviii.cnjjhw(3135);
                        reduced = true;
                        break;
                    default:
                        step = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(25);
                        break;
                }
            }

            // Taken once after the first loop, so a XOR from case 3 carries into the hash.
            ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3136);
            int state = gfviii.cnjjhw(80);
            while (true)
            {
                state ^= gfviii.cnjjhw(201);
                switch (state)
                {
                    case 112:
                        // The int text is 1 to 11 chars; for example, 0 gives 1. Its length plus
                        // the suffix's length is compared with cnjjhw(5).
                        if (Enumerable.Count(Enumerable.ToArray(HashCode.ToString() + gfviil.cnjjig("", 57392))) >= gfviii.cnjjhw(5))
                        {
                            return gfvhad<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }
                        state = 26;
                        continue;
                    case 113:
                        // The hash of a string may change between processes on runtimes that
                        // randomize it.
                        HashCode = remainder.ToString(gfviil.cnjjig("", 60606)).GetHashCode();
                        state = 24;
                        continue;
                    case 114:
                        Message = string.Format(gfviil.cnjjig("", 62859), (object)pointless_number);
                        state = 28;
                        continue;
                    case 115:
                        state = gfviii.cnjjhw(71);
                        continue;
                    case 116:
                        return gfviii.cnjjhw(1) != 0;
                }
                // Unmatched states are reseeded, so the next XOR returns to the first-pass state.
                state = gfviii.cnjjhw(80);
            }
        }
    }
}

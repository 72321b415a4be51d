using System.Linq;

namespace AlleNo.Extensions
{
    internal static class gfvhab<T> where T : gfvgww, new()
    {
        /// <summary>
        /// The reference arguments and T are only forwarded. Since gfvhac&lt;T&gt;.Loop clears
        /// Message at entry, only a direct return keeps the Message formatted here.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, string Product, System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            int HashCode = default(int);
            // A zero from cnjjhw throws DivideByZeroException. A negative int cast to ulong
            // becomes a very large divisor.
            pointless_number %= (ulong)gfviii.cnjjhw(3129);
            int step = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(38);
            bool reduced = false;
            while (!reduced)
            {
                // Each pass XORs with one key, so step alternates between two values while no case
                // changes it.
                step ^= gfviii.cnjjhw(185);
                switch (step + 105)
                {
                    case 0:
                        if (pointless_number >= (ulong)gfviii.cnjjhw(3130))
                        {
                            return gfvhac<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }
                        step = -9;
                        break;
                    case 1:
                        // Here both the divisor and the threshold come from small helper
                        // arguments, unlike the other modulo checks in this chain.
                        if (pointless_number % (ulong)gfviii.cnjjhw(60) >= (ulong)gfviii.cnjjhw(12))
                        {
                            reduced = true;
                        }
                        else
                        {
                            step = -11;
                        }
                        break;
                    case 2:
                        step = -10;
                        break;
                    case 3:
                        pointless_number ^= (ulong)gfviii.cnjjhw(3131);
                        reduced = true;
                        break;
                    default:
                        step = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(38);
                        break;
                }
            }

            // The remainder divisor is the same helper call that gfvgzx uses for its modulo check.
            ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3112);
            int state = gfviii.cnjjhw(3);
            while (true)
            {
                state ^= gfviii.cnjjhw(182);
                switch (state)
                {
                    case 108:
                        // As an example, a HashCode of 12345 gives 5 chars, and the suffix's
                        // length is added before comparing with cnjjhw(5).
                        if (Enumerable.Count(Enumerable.ToArray(HashCode.ToString() + gfviil.cnjjig("", 62363))) >= gfviii.cnjjhw(5))
                        {
                            return gfvhac<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }
                        state = 4;
                        continue;
                    case 109:
                        state = 6;
                        continue;
                    case 110:
                        HashCode = remainder.ToString(gfviil.cnjjig("", 62843)).GetHashCode();
                        state = 7;
                        continue;
                    case 111:
                        Message = string.Format(gfviil.cnjjig("", 58224), (object)pointless_number);
                        state = 27;
                        continue;
                    case 112:
                        return gfviii.cnjjhw(1) != 0;
                }
                // A state outside the five cases goes back to the seed, so the next pass repeats
                // the first-pass state.
                state = gfviii.cnjjhw(3);
            }
        }
    }
}

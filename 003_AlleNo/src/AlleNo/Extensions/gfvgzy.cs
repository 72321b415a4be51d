using System.Linq;

namespace AlleNo.Extensions
{
    internal static class gfvgzy<T> where T : gfvgww, new()
    {
        /// <summary>
        /// Only pointless_number, T and the out Message take part here; the other three arguments
        /// go unchanged to gfvgzz&lt;T&gt;.Loop. Because gfvgzz&lt;T&gt;.Loop clears Message first,
        /// any Message set here is dropped on forwarding.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, string Product, System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            int HashCode = default(int);
            // A zero result from cnjjhw makes this modulo, or the one before the second loop,
            // throw DivideByZeroException.
            pointless_number %= (ulong)gfviii.cnjjhw(3115);
            int step = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(25);
            bool reduced = false;
            while (!reduced)
            {
                // XOR by a fixed key makes step alternate between two values unless a case assigns
                // one.
                step ^= gfviii.cnjjhw(208);
                switch (step + 112)
                {
                    case 0:
                        step = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(24);
                        break;
                    case 1:
                        if (pointless_number >= (ulong)gfviii.cnjjhw(3116))
                        {
                            return gfvgzz<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }
                        step = -2;
                        break;
                    case 2:
                        // Leaving the loop here keeps the number as reduced, without the XOR that
                        // case 3 would apply.
                        if (pointless_number % (ulong)gfviii.cnjjhw(3117) >= (ulong)gfviii.cnjjhw(29))
                        {
                            reduced = true;
                        }
                        else
                        {
                            step = -1;
                        }
                        break;
                    case 3:
                        pointless_number ^= (ulong)gfviii.cnjjhw(3118);
                        reduced = true;
                        break;
                    default:
                        step = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(25);
                        break;
                }
            }

            // The divisor is its own helper call, independent of the one used at entry.
            ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(2644);
            int state = gfviii.cnjjhw(66);
            while (true)
            {
                state ^= gfviii.cnjjhw(134);
                switch (state)
                {
                    case 107:
                        // The char count equals the string's length. For example, a HashCode of
                        // 1000 gives 4, to which the suffix's length is added.
                        if (Enumerable.Count(Enumerable.ToArray(HashCode.ToString() + gfviil.cnjjig("", 60733))) >= gfviii.cnjjhw(5))
                        {
                            return gfvgzz<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }
                        state = 29;
                        continue;
                    case 108:
                        Message = string.Format(gfviil.cnjjig("", 60864), (object)pointless_number);
                        state = 30;
                        continue;
                    case 109:
                        // String hashes are randomized per process on runtimes that do so, so this
                        // value is not stable across runs there.
                        HashCode = remainder.ToString(gfviil.cnjjig("", 57538)).GetHashCode();
                        state = 26;
                        continue;
                    case 110:
                        state = 31;
                        continue;
                    case 111:
                        return gfviii.cnjjhw(1) != 0;
                }
                // Unmatched states fall back to the seed, so the next pass repeats the first-pass
                // state.
                state = gfviii.cnjjhw(66);
            }
        }
    }
}

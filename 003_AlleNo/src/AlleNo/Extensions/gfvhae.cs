using System.Linq;

namespace AlleNo.Extensions
{
    internal static class gfvhae<T> where T : gfvgww, new()
    {
        /// <summary>
        /// Key, Product, AssemblyBeingLicensed and T are passed unchanged to gfvhaf&lt;T&gt;.Loop,
        /// which also receives the out Message.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, string Product, System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            int HashCode = default(int);
            // A zero divisor from cnjjhw throws DivideByZeroException. A negative one is cast to a
            // very large ulong.
            pointless_number %= (ulong)gfviii.cnjjhw(3141);
            int step = gfviii.cnjjhw(0);
            bool reduced = false;
            while (!reduced)
            {
                // The same key on every pass makes step switch between two values unless a case
                // changes it.
                step ^= gfviii.cnjjhw(295);
                switch (step - 115)
                {
                    case 0:
                        step = 7;
                        break;
                    case 1:
                        if (pointless_number % (ulong)gfviii.cnjjhw(3143) >= (ulong)gfviii.cnjjhw(13))
                        {
                            reduced = true;
                        }
                        else
                        {
                            step = gfviii.cnjjhw(4);
                        }
                        break;
                    case 2:
                        if (pointless_number >= (ulong)gfviii.cnjjhw(3142))
                        {
                            return gfvhaf<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }
                        step = 0;
                        break;
                    case 3:
                        // The number changes here just before the loop ends, so the remainder uses
                        // the changed value.
                        pointless_number ^= (ulong)gfviii.cnjjhw(3144);
                        reduced = true;
                        break;
                    default:
                        step = gfviii.cnjjhw(0);
                        break;
                }
            }

            // The divisor comes from its own helper call and is separate from the entry modulo.
            ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(2586);
            int state = gfviii.cnjjhw(1);
            while (true)
            {
                state ^= gfviii.cnjjhw(182);
                switch (state)
                {
                    case 106:
                        // Int text is 1 to 11 chars; for example, 99 gives 2. That length plus the
                        // suffix's length is compared with cnjjhw(5).
                        if (Enumerable.Count(Enumerable.ToArray(HashCode.ToString() + gfviil.cnjjig("", 59215))) >= gfviii.cnjjhw(5))
                        {
                            return gfvhaf<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }
                        state = 7;
                        continue;
                    case 107:
                        // On runtimes that randomize string hashing, this hash can differ between
                        // processes.
                        HashCode = remainder.ToString(gfviil.cnjjig("", 63300)).GetHashCode();
                        state = 1;
                        continue;
                    case 108:
                        Message = string.Format(gfviil.cnjjig("", 63729), (object)pointless_number);
                        state = 5;
                        continue;
                    case 109:
                        state = gfviii.cnjjhw(9);
                        continue;
                    case 110:
                        return gfviii.cnjjhw(1) != 0;
                }
                // An unmatched state is reset to the seed, so the next XOR repeats the first-pass
                // state.
                state = gfviii.cnjjhw(1);
            }
        }
    }
}

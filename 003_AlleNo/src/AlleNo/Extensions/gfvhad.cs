using System.Linq;

namespace AlleNo.Extensions
{
    internal static class gfvhad<T> where T : gfvgww, new()
    {
        /// <summary>
        /// T and the three reference arguments are handed on untouched. gfvhae&lt;T&gt;.Loop sets
        /// Message to null first, so this method's Message survives only on its own return.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, string Product, System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            int HashCode = default(int);
            // If cnjjhw gives zero, the modulo throws DivideByZeroException before any loop runs.
            pointless_number %= (ulong)gfviii.cnjjhw(3137);
            int step = gfviii.cnjjhw(4);
            bool reduced = false;
            while (!reduced)
            {
                // XOR with a constant key makes step alternate between two values until a case
                // assigns another.
                step ^= gfviii.cnjjhw(186);
                switch (step - 110)
                {
                    case 0:
                        if (pointless_number % (ulong)gfviii.cnjjhw(3139) >= (ulong)gfviii.cnjjhw(13))
                        {
                            reduced = true;
                        }
                        else
                        {
                            step = 28;
                        }
                        break;
                    case 1:
                        if (pointless_number >= (ulong)gfviii.cnjjhw(3138))
                        {
                            return gfvhae<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }
                        step = gfviii.cnjjhw(5);
                        break;
                    case 2:
                        step = 29;
                        break;
                    case 3:
                        // After this XOR the loop ends, and the altered number feeds the remainder
                        // and any forwarding call.
                        pointless_number ^= (ulong)gfviii.cnjjhw(3140);
                        reduced = true;
                        break;
                    default:
                        step = gfviii.cnjjhw(4);
                        break;
                }
            }

            // The remainder is computed after the first loop, so the hash reflects the final
            // number.
            ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(152);
            int state = gfviii.cnjjhw(0);
            while (true)
            {
                state ^= gfviii.cnjjhw(135);
                switch (state)
                {
                    case 111:
                        state = gfviii.cnjjhw(65);
                        continue;
                    case 112:
                        Message = string.Format(gfviil.cnjjig("", 58167), (object)pointless_number);
                        state = 3;
                        continue;
                    case 113:
                        HashCode = remainder.ToString(gfviil.cnjjig("", 58895)).GetHashCode();
                        state = 2;
                        continue;
                    case 114:
                        // The forward happens only when the length check fails. For example,
                        // HashCode -1000 gives 5 chars, plus the suffix's length.
                        if (Enumerable.Count(Enumerable.ToArray(HashCode.ToString() + gfviil.cnjjig("", 57976))) < gfviii.cnjjhw(5))
                        {
                            state = 0;
                            continue;
                        }
                        return gfvhae<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                    case 115:
                        return gfviii.cnjjhw(1) != 0;
                }
                // A state matching no case is reseeded, and the next XOR gives the first-pass
                // state again.
                state = gfviii.cnjjhw(0);
            }
        }
    }
}

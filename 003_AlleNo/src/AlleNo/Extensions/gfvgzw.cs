using System.Linq;

namespace AlleNo.Extensions
{
    internal static class gfvgzw<T> where T : gfvgww, new()
    {
        /// <summary>
        /// The three reference arguments and T are only handed on to gfvgzx&lt;T&gt;.Loop. That
        /// method nulls Message on entry, so Message keeps the value formatted here only when this
        /// method returns on its own.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, string Product, System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            int HashCode = default(int);
            // A zero divisor from cnjjhw throws DivideByZeroException before either loop starts.
            pointless_number %= (ulong)gfviii.cnjjhw(3108);
            int step = gfviii.cnjjhw(65);
            bool reduced = false;
            while (!reduced)
            {
                // Applying the same key twice cancels out, so without a new assignment step flips
                // back and forth between two cases.
                step ^= gfviii.cnjjhw(185);
                switch (step - 111)
                {
                    case 0:
                        if (pointless_number % (ulong)gfviii.cnjjhw(2528) >= (ulong)gfviii.cnjjhw(4))
                        {
                            reduced = true;
                        }
                        else
                        {
                            step = 29;
                        }
                        break;
                    case 1:
                        if (pointless_number >= (ulong)gfviii.cnjjhw(2971))
                        {
                            return gfvgzx<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }
                        step = gfviii.cnjjhw(1);
                        break;
                    case 2:
                        step = 30;
                        break;
                    case 3:
                        pointless_number ^= (ulong)gfviii.cnjjhw(3109);
                        reduced = true;
                        break;
                    default:
                        // Resetting step to its seed makes the next XOR give the same value as the
                        // first pass, which restarts the loop at its entry case.
                        step = gfviii.cnjjhw(65);
                        break;
                }
            }

            // The remainder is fixed after the first loop, so it includes the XOR from case 3 if
            // that case ran.
            ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3110);
            int state = gfviii.cnjjhw(5);
            while (true)
            {
                state ^= gfviii.cnjjhw(295);
                switch (state)
                {
                    case 117:
                        // HashCode is still 0 if this case runs before the hashing case, giving a
                        // one-char number string plus the suffix.
                        if (Enumerable.Count(Enumerable.ToArray(HashCode.ToString() + gfviil.cnjjig("", 62554))) >= gfviii.cnjjhw(5))
                        {
                            return gfvgzx<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }
                        state = 2;
                        continue;
                    case 118:
                        Message = string.Format(gfviil.cnjjig("", 60087), (object)pointless_number);
                        state = 13;
                        continue;
                    case 119:
                        // On runtimes that randomize string hashing, this value and the length
                        // test can differ from one process to the next.
                        HashCode = remainder.ToString(gfviil.cnjjig("", 58816)).GetHashCode();
                        state = 1;
                        continue;
                    case 120:
                        state = gfviii.cnjjhw(13);
                        continue;
                    case 121:
                        return gfviii.cnjjhw(1) != 0;
                }
                state = gfviii.cnjjhw(5);
            }
        }
    }
}

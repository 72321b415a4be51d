using System.Linq;

namespace AlleNo.Extensions
{
    internal static class gfvhaa<T> where T : gfvgww, new()
    {
        /// <summary>
        /// Key, Product, AssemblyBeingLicensed and T pass unchanged to gfvhab&lt;T&gt;.Loop. Its
        /// first step sets Message to null, so the Message formatted here is replaced whenever the
        /// call is forwarded.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string Key, string Product, System.Reflection.Assembly AssemblyBeingLicensed, out string Message)
        {
            Message = null;
            int HashCode = default(int);
            // Dividing by a zero result from cnjjhw throws DivideByZeroException.
            pointless_number %= (ulong)gfviii.cnjjhw(3124);
            int step = gfviii.cnjjhw(4);
            bool reduced = false;
            while (!reduced)
            {
                // Because the key is the same on each pass, an unchanged step flips between two
                // values.
                step ^= gfviii.cnjjhw(160);
                switch (step - 112)
                {
                    case 0:
                        if (pointless_number >= (ulong)gfviii.cnjjhw(3125))
                        {
                            return gfvhab<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }
                        step = 3;
                        break;
                    case 1:
                        if (pointless_number % (ulong)gfviii.cnjjhw(3126) >= (ulong)gfviii.cnjjhw(29))
                        {
                            reduced = true;
                        }
                        else
                        {
                            step = 1;
                        }
                        break;
                    case 2:
                        step = gfviii.cnjjhw(1);
                        break;
                    case 3:
                        // Once this XOR is applied, the loop ends, and the changed number is used
                        // for the remainder and for any forward.
                        pointless_number ^= (ulong)gfviii.cnjjhw(3127);
                        reduced = true;
                        break;
                    default:
                        // Seeding step again means the next XOR lands on the loop's first-pass
                        // case.
                        step = gfviii.cnjjhw(4);
                        break;
                }
            }

            ulong remainder = pointless_number % (ulong)gfviii.cnjjhw(3128);
            int state = gfviii.cnjjhw(65);
            while (true)
            {
                state ^= gfviii.cnjjhw(184);
                switch (state)
                {
                    case 112:
                        // The length of the int text (1 to 11 chars; -77 gives 3) plus the suffix
                        // decides whether to forward.
                        if (Enumerable.Count(Enumerable.ToArray(HashCode.ToString() + gfviil.cnjjig("", 58522))) >= gfviii.cnjjhw(5))
                        {
                            return gfvhab<T>.Loop(pointless_number, Key, Product, AssemblyBeingLicensed, out Message);
                        }
                        state = 29;
                        continue;
                    case 113:
                        HashCode = remainder.ToString(gfviil.cnjjig("", 61058)).GetHashCode();
                        state = 30;
                        continue;
                    case 114:
                        state = 28;
                        continue;
                    case 115:
                        // The number is boxed into the gfviil format string, and this Message is
                        // what the caller sees if the method returns without forwarding.
                        Message = string.Format(gfviil.cnjjig("", 62061), (object)pointless_number);
                        state = gfviii.cnjjhw(48);
                        continue;
                    case 116:
                        return gfviii.cnjjhw(1) != 0;
                }
                state = gfviii.cnjjhw(65);
            }
        }
    }
}

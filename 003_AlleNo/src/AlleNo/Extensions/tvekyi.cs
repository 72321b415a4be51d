/*
 * Hands a seed, a string and a context object on to tvekyj.cofnjw, or returns without doing so,
 * depending on two switch-driven loops. The first loop reduces the seed and tests it, and may flag
 * an extra XOR. The second loop turns the remainder into a hash and tests the length of its text.
 * The string and context are only passed along unchanged.
 */
namespace AlleNo.Extensions;

internal static class tvekyi
{
    internal static void brnahm(ulong seed, string text, tvelgg context)
    {
        int hash = default;
        // Once this runs, seed is below the looked-up modulus, so a later seed >= test can only
        // succeed when its bound is smaller. A zero modulus throws DivideByZeroException.
        seed %= (ulong)(long)tvelid.vlqgvg(382);
        bool mix = false;
        bool ready = false;
        int state = tvekvf.hhxiko(63);
        while (!ready)
        {
            // Every pass XORs the state with the same looked-up key before the switch. The values
            // assigned in the cases are therefore not case labels themselves; they only become
            // labels after this XOR.
            state ^= tvelid.vlqgvg(27);
            switch (state)
            {
            case -88:
                if (seed >= (ulong)(long)tvelid.vlqgvg(383))
                {
                    tvekyj.cofnjw(seed, text, context);
                    return;
                }
                state = -13;
                break;
            case -87:
                if (seed % (ulong)(long)tvelid.vlqgvg(384) >= (ulong)(long)tvelid.vlqgvg(6))
                {
                    ready = true;
                    break;
                }
                state = -15;
                break;
            case -86:
                state = IronXL.RangeAddress.kusdaz(85);
                break;
            case -85:
                mix = true;
                ready = true;
                break;
            // A state that matches no label restarts from the initial value, and the next pass
            // XORs that value again.
            default:
                state = tvekvf.hhxiko(63);
                break;
            }
        }
        // mix is only set by the branch that also ends the loop. When the int is cast, a negative
        // value sign-extends: -1 becomes 18446744073709551615.
        if (mix)
        {
            seed ^= (ulong)tvelid.vlqgvg(385);
        }
        ulong remainder = seed % (ulong)(long)tvelid.vlqgvg(386);
        int innerState = System.Runtime.CompilerServices.NullableContextAttribute.mdywpx(79);
        // This loop has no exit test and ends only through one of its return statements.
        while (true)
        {
            innerState ^= tvelid.vlqgvg(1080);
            switch (innerState)
            {
            case -90:
                innerState = -1;
                break;
            case -89:
                // Counting the char array gives the string length. While hash is still 0 its text
                // is "0", so the count is 1 plus the length of the appended string.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + tvelic.vlqgvd(504))) >= tvelid.vlqgvg(6))
                {
                    tvekyj.cofnjw(seed, text, context);
                    return;
                }
                innerState = -16;
                break;
            case -88:
                // On .NET Core and later, string hash codes are randomized per process, so this
                // value can differ from run to run.
                hash = remainder.ToString(tvelic.vlqgvd(480)).GetHashCode();
                innerState = -2;
                break;
            case -87:
                return;
            default:
                innerState = System.Runtime.CompilerServices.NullableContextAttribute.mdywpx(79);
                break;
            }
        }
    }
}

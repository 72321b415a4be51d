/*
 * Forwards the seed, string and context to tvekyu.bpvsuu or returns, based on two switch loops
 * whose state is XORed with a constant on every pass. The seed is cut by a modulus and may be
 * forwarded immediately if it meets a bound. Otherwise it may get an extra XOR. Its remainder is
 * then formatted and hashed, and a length test on text from that hash can trigger the forward.
 */
namespace AlleNo.Extensions;

internal static class tvekyt
{
    internal static void oewkst(ulong seed, string text, tvelgg context)
    {
        int hash = default;
        // A zero looked-up modulus throws here; a negative one becomes a huge ulong through the
        // long cast.
        seed %= (ulong)(long)tvelid.vlqgvg(433);
        bool mix = false;
        bool ready = false;
        int state = IronXL.WorkSheet.odpxkg(57);
        while (!ready)
        {
            // Case labels match the state after this XOR, not the raw numbers the cases assign.
            state ^= tvelid.vlqgvg(492);
            switch (state)
            {
            case -94:
                if (seed % (ulong)(long)tvelid.vlqgvg(435) >= (ulong)(long)tvelid.vlqgvg(6))
                {
                    ready = true;
                    break;
                }
                state = tvekvf.hhxiko(63);
                break;
            case -93:
                state = -12;
                break;
            case -92:
                if (seed >= (ulong)(long)tvelid.vlqgvg(434))
                {
                    // This forward sends the reduced seed before any mixing.
                    tvekyu.bpvsuu(seed, text, context);
                    return;
                }
                state = -11;
                break;
            case -91:
                mix = true;
                ready = true;
                break;
            // Unmatched states reset rather than exit.
            default:
                state = IronXL.WorkSheet.odpxkg(57);
                break;
            }
        }
        // Only the branch setting both flags leads here, and a negative key sign-extends when
        // cast.
        if (mix)
        {
            seed ^= (ulong)tvelid.vlqgvg(436);
        }
        // A separate modulus produces the remainder that the hash is built from.
        ulong remainder = seed % (ulong)(long)tvelid.vlqgvg(437);
        int innerState = tvelid.vlqgvg(8);
        // The loop has no exit condition other than its return statements.
        while (true)
        {
            innerState ^= tvelid.vlqgvg(37);
            switch (innerState)
            {
            case 90:
                innerState = 4;
                break;
            case 91:
                hash = remainder.ToString(tvelic.vlqgvd(57)).GetHashCode();
                innerState = tvelid.vlqgvg(5);
                break;
            case 92:
                // ToArray plus Count is the string length; if hash is still 0, that is 1 plus the
                // suffix length.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + tvelic.vlqgvd(59))) >= tvelid.vlqgvg(6))
                {
                    tvekyu.bpvsuu(seed, text, context);
                    return;
                }
                innerState = 3;
                break;
            case 93:
                return;
            default:
                innerState = tvelid.vlqgvg(8);
                break;
            }
        }
    }
}

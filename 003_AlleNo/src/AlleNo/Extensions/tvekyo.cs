/*
 * Either forwards the seed, string and context to tvekyp.iqmmjh or returns, depending on two
 * switch loops whose state is XORed on every pass. The first loop works on the seed after a
 * modulus cut: it can forward when the seed meets a bound, or finish with or without marking an
 * extra XOR. The second loop hashes the formatted remainder and forwards when a derived string is
 * long enough.
 */
namespace AlleNo.Extensions;

internal static class tvekyo
{
    internal static void lssrbq(ulong seed, string text, tvelgg context)
    {
        int hash = default;
        // A zero modulus throws here; a negative one becomes a large ulong through the long cast.
        seed %= (ulong)(long)tvelid.vlqgvg(409);
        bool mix = false;
        bool ready = false;
        int state = tvelid.vlqgvg(7);
        while (!ready)
        {
            // The key is fixed, so the label reached depends only on the value stored by the
            // previous case.
            state ^= tvelid.vlqgvg(38);
            switch (state)
            {
            case 88:
                if (seed >= (ulong)(long)tvelid.vlqgvg(410))
                {
                    // This forward uses the reduced seed before any extra XOR.
                    tvekyp.iqmmjh(seed, text, context);
                    return;
                }
                state = tvelid.vlqgvg(8);
                break;
            case 89:
                if (seed % (ulong)(long)tvelid.vlqgvg(411) >= (ulong)(long)tvelid.vlqgvg(39))
                {
                    ready = true;
                    break;
                }
                state = 7;
                break;
            case 90:
                state = 6;
                break;
            case 91:
                mix = true;
                ready = true;
                break;
            // Any unmatched state restarts the sequence from the initial value.
            default:
                state = tvelid.vlqgvg(7);
                break;
            }
        }
        // mix is only true when the loop ended through the branch that set both flags.
        if (mix)
        {
            seed ^= (ulong)tvelid.vlqgvg(412);
        }
        // The remainder uses a separate modulus and is used only for the hash.
        ulong remainder = seed % (ulong)(long)tvelid.vlqgvg(413);
        int innerState = IronXL.WorkSheet.odpxkg(55);
        // This loop runs until a case returns; it has no other exit.
        while (true)
        {
            innerState ^= tvelid.vlqgvg(27);
            switch (innerState)
            {
            case -93:
                innerState = tvekvf.hhxiko(58);
                break;
            case -92:
                hash = remainder.ToString(tvelic.vlqgvd(393)).GetHashCode();
                innerState = -1;
                break;
            case -91:
                // When hash has not been assigned yet it is 0, so the string is "0" plus the
                // suffix and its length is 1 more than the suffix's.
                if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + tvelic.vlqgvd(395))) >= tvelid.vlqgvg(6))
                {
                    tvekyp.iqmmjh(seed, text, context);
                    return;
                }
                innerState = -4;
                break;
            case -90:
                return;
            default:
                innerState = IronXL.WorkSheet.odpxkg(55);
                break;
            }
        }
    }
}

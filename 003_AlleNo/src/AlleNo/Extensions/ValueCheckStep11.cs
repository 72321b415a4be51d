namespace AlleNo.Extensions
{
    internal static class ValueCheckStep11
    {
        /// <summary>
        /// Step 11 has the same shape and forwards to step 12.
        /// </summary>
        internal static bool TryCheck(ulong value, string text, vnhvbw context, out string result)
        {
            int hash = default;
            result = null;
            // Only the remainder after this modulus takes part in what follows.
            value %= (ulong)vnhvdv.yspvfk(669);
            int rangeState = vnhvab.lptpwz(124);
            bool applyMask = false;
            bool resolved = false;
            // States are matched after XOR with a fixed key. Any unmatched value resets to the
            // start state, so the loop runs until it resolves or returns.
            while (!resolved)
            {
                rangeState ^= vnhvdv.yspvfk(1100);
                switch (rangeState)
                {
                    case -143:
                        // A remainder at or above this bound resolves the loop without masking.
                        if (value % (ulong)vnhvdv.yspvfk(671) >= (ulong)vnhvdv.yspvfk(4))
                        {
                            resolved = true;
                            break;
                        }
                        rangeState = -7;
                        break;
                    case -142:
                        rangeState = -1;
                        break;
                    case -141:
                        // Large remainders leave at once for step 12, with no mask and result
                        // still null.
                        if (value >= (ulong)vnhvdv.yspvfk(670))
                        {
                            return ValueCheckStep12.TryCheck(value, text, context, out result);
                        }
                        rangeState = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(111);
                        break;
                    case -140:
                        applyMask = true;
                        resolved = true;
                        break;
                    default:
                        rangeState = vnhvab.lptpwz(124);
                        break;
                }
            }
            // The XOR is applied only on the applyMask path, before remainder and result are
            // derived.
            if (applyMask)
            {
                value ^= (ulong)vnhvdv.yspvfk(672);
            }
            // Both hash and the formatted result depend on whether the mask ran.
            ulong remainder = value % (ulong)vnhvdv.yspvfk(673);
            int formatState = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(111);
            while (true)
            {
                formatState ^= vnhvdv.yspvfk(781);
                switch (formatState)
                {
                    case -142:
                        formatState = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(106);
                        break;
                    case -141:
                        result.Substring(vnhvdv.yspvfk(0), result.Length - vnhvdv.yspvfk(1));
                        formatState = -3;
                        break;
                    case -140:
                        result = string.Format(vnhvdu.yspvfh(5158), (object)value);
                        formatState = -7;
                        break;
                    case -139:
                        // The length of hash text plus a fixed suffix decides whether step 12
                        // runs.
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(string.Concat(hash.ToString(), vnhvdu.yspvfh(5172)))) >= vnhvdv.yspvfk(6))
                        {
                            return ValueCheckStep12.TryCheck(value, text, context, out result);
                        }
                        formatState = -2;
                        break;
                    case -138:
                        hash = remainder.ToString(vnhvdu.yspvfh(5133)).GetHashCode();
                        formatState = -1;
                        break;
                    case -137:
                        return vnhvdv.yspvfk(0) != 0;
                    default:
                        formatState = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(111);
                        break;
                }
            }
        }
    }
}

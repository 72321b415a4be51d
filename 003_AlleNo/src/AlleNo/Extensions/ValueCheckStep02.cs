namespace AlleNo.Extensions
{
    internal static class ValueCheckStep02
    {
        /// <summary>
        /// Same shape as the first step, with its own modulus, thresholds, keys and mask. It hands
        /// off to step 03.
        /// </summary>
        internal static bool TryCheck(ulong value, string text, vnhvbw context, out string result)
        {
            int hash = default;
            result = null;
            // Reducing again narrows the value further. The earlier reduction only limits what can
            // arrive here.
            value %= (ulong)vnhvdv.yspvfk(627);
            int rangeState = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(116);
            bool applyMask = false;
            bool resolved = false;
            // States are stored pre-XORed with this step's key. An unmatched value resets to the
            // start value and the loop runs again.
            while (!resolved)
            {
                rangeState ^= vnhvdv.yspvfk(781);
                switch (rangeState)
                {
                    case -147:
                        rangeState = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(112);
                        break;
                    case -146:
                        if (value % (ulong)vnhvdv.yspvfk(629) >= (ulong)vnhvdv.yspvfk(8))
                        {
                            resolved = true;
                            break;
                        }
                        rangeState = -6;
                        break;
                    case -145:
                        // At or above this bound the step defers to the next one, passing on the
                        // reduced, unmasked value.
                        if (value >= (ulong)vnhvdv.yspvfk(628))
                        {
                            return ValueCheckStep03.TryCheck(value, text, context, out result);
                        }
                        rangeState = -28;
                        break;
                    case -144:
                        applyMask = true;
                        resolved = true;
                        break;
                    default:
                        rangeState = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(116);
                        break;
                }
            }
            // This only runs when the remainder test failed to resolve the loop. The XOR can raise
            // value above the reduced range.
            if (applyMask)
            {
                value ^= (ulong)vnhvdv.yspvfk(630);
            }
            // This is computed after masking, so a masked value gives a different hash.
            ulong remainder = value % (ulong)vnhvdv.yspvfk(631);
            int formatState = vnhvab.lptpwz(135);
            while (true)
            {
                formatState ^= vnhvdv.yspvfk(1099);
                switch (formatState)
                {
                    case -142:
                        // When the length test passes, the next step receives the masked value,
                        // not the reduced one.
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(string.Concat(hash.ToString(), vnhvdu.yspvfh(6033)))) >= vnhvdv.yspvfk(6))
                        {
                            return ValueCheckStep03.TryCheck(value, text, context, out result);
                        }
                        formatState = -1;
                        break;
                    case -141:
                        result = string.Format(vnhvdu.yspvfh(6122), (object)value);
                        formatState = -8;
                        break;
                    case -140:
                        result.Substring(vnhvdv.yspvfk(0), result.Length - vnhvdv.yspvfk(1));
                        formatState = -5;
                        break;
                    case -139:
                        formatState = vnhvam.oniyub(96);
                        break;
                    case -138:
                        hash = remainder.ToString(vnhvdu.yspvfh(6131)).GetHashCode();
                        formatState = -2;
                        break;
                    case -137:
                        return vnhvdv.yspvfk(0) != 0;
                    default:
                        formatState = vnhvab.lptpwz(135);
                        break;
                }
            }
        }
    }
}

namespace AlleNo.Extensions
{
    internal static class ValueCheckStep12
    {
        /// <summary>
        /// This is the last numbered step. It forwards to mbxrxu on vnhuvx instead of another
        /// numbered step.
        /// </summary>
        internal static bool TryCheck(ulong value, string text, vnhvbw context, out string result)
        {
            int hash = default;
            result = null;
            // Only the reduced value reaches the tests and the forwarding call.
            value %= (ulong)vnhvdv.yspvfk(674);
            int rangeState = vnhvax.pqbjke(142);
            bool applyMask = false;
            bool resolved = false;
            // Each pass XORs the state with a key. Unmatched states reset to the start, so exit
            // happens only by resolving or returning.
            while (!resolved)
            {
                rangeState ^= vnhvdv.yspvfk(484);
                switch (rangeState)
                {
                    case -145:
                        // A remainder at or above this bound resolves the loop without a mask.
                        if (value % (ulong)vnhvdv.yspvfk(676) >= (ulong)vnhvdv.yspvfk(5))
                        {
                            resolved = true;
                            break;
                        }
                        rangeState = -30;
                        break;
                    case -144:
                        rangeState = -32;
                        break;
                    case -143:
                        // At or above this bound the value goes to mbxrxu unmasked, with result
                        // still null.
                        if (value >= (ulong)vnhvdv.yspvfk(675))
                        {
                            return vnhuvx.mbxrxu(value, text, context, out result);
                        }
                        rangeState = -1;
                        break;
                    case -142:
                        applyMask = true;
                        resolved = true;
                        break;
                    default:
                        rangeState = vnhvax.pqbjke(142);
                        break;
                }
            }
            // The mask runs only after the applyMask case.
            if (applyMask)
            {
                value ^= (ulong)vnhvdv.yspvfk(677);
            }
            // Taken after the mask, so hash tracks the masked value.
            ulong remainder = value % (ulong)vnhvdv.yspvfk(678);
            int formatState = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(106);
            while (true)
            {
                formatState ^= vnhvdv.yspvfk(1100);
                switch (formatState)
                {
                    case -139:
                        hash = remainder.ToString(vnhvdu.yspvfh(5144)).GetHashCode();
                        formatState = -11;
                        break;
                    case -138:
                        formatState = -5;
                        break;
                    case -137:
                        result = string.Format(vnhvdu.yspvfh(5136), (object)value);
                        formatState = -12;
                        break;
                    case -136:
                        // Passing this length test hands the possibly masked value to mbxrxu.
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(string.Concat(hash.ToString(), vnhvdu.yspvfh(5247)))) >= vnhvdv.yspvfk(6))
                        {
                            return vnhuvx.mbxrxu(value, text, context, out result);
                        }
                        formatState = -6;
                        break;
                    case -135:
                        result.Substring(vnhvdv.yspvfk(0), result.Length - vnhvdv.yspvfk(1));
                        formatState = -9;
                        break;
                    case -134:
                        return vnhvdv.yspvfk(0) != 0;
                    default:
                        formatState = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(106);
                        break;
                }
            }
        }
    }
}

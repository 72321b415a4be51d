namespace AlleNo.Extensions
{
    internal static class ValueCheckStep07
    {
        /// <summary>
        /// Step 07 has the same shape and forwards to step 08.
        /// </summary>
        internal static bool TryCheck(ulong value, string text, vnhvbw context, out string result)
        {
            int hash = default;
            result = null;
            // All later logic in this step sees only the reduced value.
            value %= (ulong)vnhvdv.yspvfk(650);
            int rangeState = vnhvab.lptpwz(124);
            bool applyMask = false;
            bool resolved = false;
            // States advance by XOR with a constant. A value matching no case is reset to the
            // start state.
            while (!resolved)
            {
                rangeState ^= vnhvdv.yspvfk(1100);
                switch (rangeState)
                {
                    case -141:
                        // Large remainders forward unmasked and unformatted.
                        if (value >= (ulong)vnhvdv.yspvfk(651))
                        {
                            return ValueCheckStep08.TryCheck(value, text, context, out result);
                        }
                        rangeState = -7;
                        break;
                    case -140:
                        if (value % (ulong)vnhvdv.yspvfk(652) >= (ulong)vnhvdv.yspvfk(8))
                        {
                            resolved = true;
                            break;
                        }
                        rangeState = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(113);
                        break;
                    case -139:
                        rangeState = -8;
                        break;
                    case -138:
                        applyMask = true;
                        resolved = true;
                        break;
                    default:
                        rangeState = vnhvab.lptpwz(124);
                        break;
                }
            }
            // This uses the same key index as step 04's mask, so both steps apply an identical XOR
            // when masking.
            if (applyMask)
            {
                value ^= (ulong)vnhvdv.yspvfk(639);
            }
            // remainder follows the mask, so both paths hash different inputs.
            ulong remainder = value % (ulong)vnhvdv.yspvfk(653);
            int formatState = vnhvab.lptpwz(124);
            while (true)
            {
                formatState ^= vnhvdv.yspvfk(1098);
                switch (formatState)
                {
                    case -143:
                        formatState = -6;
                        break;
                    case -142:
                        result.Substring(vnhvdv.yspvfk(0), result.Length - vnhvdv.yspvfk(1));
                        formatState = -3;
                        break;
                    case -141:
                        // Passing the length test forwards the masked value to step 08.
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(string.Concat(hash.ToString(), vnhvdu.yspvfh(5370)))) >= vnhvdv.yspvfk(6))
                        {
                            return ValueCheckStep08.TryCheck(value, text, context, out result);
                        }
                        formatState = -1;
                        break;
                    case -140:
                        result = string.Format(vnhvdu.yspvfh(5334), (object)value);
                        formatState = -7;
                        break;
                    case -139:
                        hash = remainder.ToString(vnhvdu.yspvfh(5413)).GetHashCode();
                        formatState = -8;
                        break;
                    case -138:
                        return vnhvdv.yspvfk(0) != 0;
                    default:
                        formatState = vnhvab.lptpwz(124);
                        break;
                }
            }
        }
    }
}

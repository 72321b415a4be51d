namespace AlleNo.Extensions
{
    internal static class ValueCheckStep06
    {
        /// <summary>
        /// Step 06 follows the same pattern and forwards to step 07.
        /// </summary>
        internal static bool TryCheck(ulong value, string text, vnhvbw context, out string result)
        {
            int hash = default;
            result = null;
            // This step's modulus bounds every value it compares or forwards.
            value %= (ulong)vnhvdv.yspvfk(645);
            int rangeState = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(112);
            bool applyMask = false;
            bool resolved = false;
            // XOR with a fixed key turns each stored state into a case label. Unknown results
            // restart from the initial state, so the loop never falls out without resolving.
            while (!resolved)
            {
                rangeState ^= vnhvdv.yspvfk(484);
                switch (rangeState)
                {
                    case -138:
                        if (value % (ulong)vnhvdv.yspvfk(647) >= (ulong)vnhvdv.yspvfk(6))
                        {
                            resolved = true;
                            break;
                        }
                        rangeState = -23;
                        break;
                    case -137:
                        // At or above this bound the step forwards immediately with result still
                        // null.
                        if (value >= (ulong)vnhvdv.yspvfk(646))
                        {
                            return ValueCheckStep07.TryCheck(value, text, context, out result);
                        }
                        rangeState = -26;
                        break;
                    case -136:
                        rangeState = -24;
                        break;
                    case -135:
                        applyMask = true;
                        resolved = true;
                        break;
                    default:
                        rangeState = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(112);
                        break;
                }
            }
            // This XOR only happens after the applyMask case. The unmasked path leaves value as
            // reduced.
            if (applyMask)
            {
                value ^= (ulong)vnhvdv.yspvfk(648);
            }
            // This remainder feeds the hash, so masking changes the hash.
            ulong remainder = value % (ulong)vnhvdv.yspvfk(649);
            int formatState = vnhvdv.yspvfk(489);
            while (true)
            {
                formatState ^= vnhvdv.yspvfk(96);
                switch (formatState)
                {
                    case 143:
                        result.Substring(vnhvdv.yspvfk(0), result.Length - vnhvdv.yspvfk(1));
                        formatState = 27;
                        break;
                    case 144:
                        formatState = 31;
                        break;
                    case 145:
                        hash = remainder.ToString(vnhvdu.yspvfh(5261)).GetHashCode();
                        formatState = vnhvdv.yspvfk(1062);
                        break;
                    case 146:
                        result = string.Format(vnhvdu.yspvfh(5257), (object)value);
                        formatState = 0;
                        break;
                    case 147:
                        // The concatenated suffix is fixed, so the length varies only with hash's
                        // digits and sign.
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(string.Concat(hash.ToString(), vnhvdu.yspvfh(5273)))) >= vnhvdv.yspvfk(6))
                        {
                            return ValueCheckStep07.TryCheck(value, text, context, out result);
                        }
                        formatState = 29;
                        break;
                    case 148:
                        return vnhvdv.yspvfk(0) != 0;
                    default:
                        formatState = vnhvdv.yspvfk(489);
                        break;
                }
            }
        }
    }
}

namespace AlleNo.Extensions
{
    internal static class ValueCheckStep10
    {
        /// <summary>
        /// Step 10 has the same shape and forwards to step 11.
        /// </summary>
        internal static bool TryCheck(ulong value, string text, vnhvbw context, out string result)
        {
            int hash = default;
            result = null;
            // The reduction bounds the value for every comparison in this step.
            value %= (ulong)vnhvdv.yspvfk(664);
            int rangeState = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(111);
            bool applyMask = false;
            bool resolved = false;
            // The start state is XORed with the key each pass. Unknown results go back to the
            // start.
            while (!resolved)
            {
                rangeState ^= vnhvdv.yspvfk(1098);
                switch (rangeState)
                {
                    case -139:
                        rangeState = -2;
                        break;
                    case -138:
                        if (value % (ulong)vnhvdv.yspvfk(666) >= (ulong)vnhvdv.yspvfk(53))
                        {
                            resolved = true;
                            break;
                        }
                        rangeState = -13;
                        break;
                    case -137:
                        // At or above this bound the value goes to step 11 without masking or
                        // formatting.
                        if (value >= (ulong)vnhvdv.yspvfk(665))
                        {
                            return ValueCheckStep11.TryCheck(value, text, context, out result);
                        }
                        rangeState = vnhvam.oniyub(90);
                        break;
                    case -136:
                        applyMask = true;
                        resolved = true;
                        break;
                    default:
                        rangeState = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(111);
                        break;
                }
            }
            // This only applies when the loop ended through the applyMask case.
            if (applyMask)
            {
                value ^= (ulong)vnhvdv.yspvfk(667);
            }
            // Because it follows the mask, remainder differs between the masked and unmasked
            // paths.
            ulong remainder = value % (ulong)vnhvdv.yspvfk(668);
            int formatState = vnhvdv.yspvfk(658);
            while (true)
            {
                formatState ^= vnhvdv.yspvfk(484);
                switch (formatState)
                {
                    case 141:
                        // The hand-off sends the possibly masked value, not the input value.
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(string.Concat(hash.ToString(), vnhvdu.yspvfh(6138)))) >= vnhvdv.yspvfk(6))
                        {
                            return ValueCheckStep11.TryCheck(value, text, context, out result);
                        }
                        formatState = 0;
                        break;
                    case 142:
                        formatState = 30;
                        break;
                    case 143:
                        hash = remainder.ToString(vnhvdu.yspvfh(6129)).GetHashCode();
                        formatState = 29;
                        break;
                    case 144:
                        result = string.Format(vnhvdu.yspvfh(6095), (object)value);
                        formatState = 1;
                        break;
                    case 145:
                        result.Substring(vnhvdv.yspvfk(0), result.Length - vnhvdv.yspvfk(1));
                        formatState = vnhvdv.yspvfk(5);
                        break;
                    case 146:
                        return vnhvdv.yspvfk(0) != 0;
                    default:
                        formatState = vnhvdv.yspvfk(658);
                        break;
                }
            }
        }
    }
}

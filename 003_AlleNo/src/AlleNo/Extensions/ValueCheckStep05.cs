namespace AlleNo.Extensions
{
    internal static class ValueCheckStep05
    {
        /// <summary>
        /// Step 05 repeats the pattern and forwards to step 06.
        /// </summary>
        internal static bool TryCheck(ulong value, string text, vnhvbw context, out string result)
        {
            int hash = default;
            result = null;
            // Only the remainder survives past this line.
            value %= (ulong)vnhvdv.yspvfk(641);
            int rangeState = vnhvdv.yspvfk(658);
            bool applyMask = false;
            bool resolved = false;
            // Each state is stored pre-XORed. The default case restarts the sequence rather than
            // failing.
            while (!resolved)
            {
                rangeState ^= vnhvdv.yspvfk(101);
                switch (rangeState)
                {
                    case 145:
                        // The early exit skips masking, formatting and hashing entirely.
                        if (value >= (ulong)vnhvdv.yspvfk(642))
                        {
                            return ValueCheckStep06.TryCheck(value, text, context, out result);
                        }
                        rangeState = 29;
                        break;
                    case 146:
                        rangeState = vnhvdv.yspvfk(1062);
                        break;
                    case 147:
                        // A remainder at or above the bound ends the loop without a mask. Below
                        // it, the flow continues to the masking case.
                        if (value % (ulong)vnhvdv.yspvfk(643) >= (ulong)vnhvdv.yspvfk(25))
                        {
                            resolved = true;
                            break;
                        }
                        rangeState = 26;
                        break;
                    case 148:
                        applyMask = true;
                        resolved = true;
                        break;
                    default:
                        rangeState = vnhvdv.yspvfk(658);
                        break;
                }
            }
            // The mask is applied once, only after the masking case.
            if (applyMask)
            {
                value ^= (ulong)vnhvdv.yspvfk(409);
            }
            // The hash input is computed from the possibly masked value.
            ulong remainder = value % (ulong)vnhvdv.yspvfk(644);
            int formatState = vnhvdv.yspvfk(130);
            while (true)
            {
                formatState ^= vnhvdv.yspvfk(1099);
                switch (formatState)
                {
                    case 144:
                        result = string.Format(vnhvdu.yspvfh(5185), (object)value);
                        formatState = 29;
                        break;
                    case 145:
                        result.Substring(vnhvdv.yspvfk(0), result.Length - vnhvdv.yspvfk(1));
                        formatState = 25;
                        break;
                    case 146:
                        // Digit count and sign of hash choose between the next step and the final
                        // return.
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(string.Concat(hash.ToString(), vnhvdu.yspvfh(5294)))) >= vnhvdv.yspvfk(6))
                        {
                            return ValueCheckStep06.TryCheck(value, text, context, out result);
                        }
                        formatState = 28;
                        break;
                    case 147:
                        formatState = 31;
                        break;
                    case 148:
                        hash = remainder.ToString(vnhvdu.yspvfh(5287)).GetHashCode();
                        formatState = 30;
                        break;
                    case 149:
                        return vnhvdv.yspvfk(0) != 0;
                    default:
                        formatState = vnhvdv.yspvfk(130);
                        break;
                }
            }
        }
    }
}

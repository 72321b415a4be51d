namespace AlleNo.Extensions
{
    internal static class ValueCheckStep09
    {
        /// <summary>
        /// Step 09 has the same shape and forwards to step 10.
        /// </summary>
        internal static bool TryCheck(ulong value, string text, vnhvbw context, out string result)
        {
            int hash = default;
            result = null;
            // Only the remainder by this modulus is tested or passed on.
            value %= (ulong)vnhvdv.yspvfk(659);
            int rangeState = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(117);
            bool applyMask = false;
            bool resolved = false;
            // The loop is driven by XOR with a fixed key. Default restarts it, so only resolving
            // or returning ends it.
            while (!resolved)
            {
                rangeState ^= vnhvdv.yspvfk(781);
                switch (rangeState)
                {
                    case -148:
                        // Values at or above this bound forward immediately with result still
                        // null.
                        if (value >= (ulong)vnhvdv.yspvfk(660))
                        {
                            return ValueCheckStep10.TryCheck(value, text, context, out result);
                        }
                        rangeState = -28;
                        break;
                    case -147:
                        rangeState = -25;
                        break;
                    case -146:
                        // This remainder test ends the loop unmasked; otherwise control moves
                        // toward the masking case.
                        if (value % (ulong)vnhvdv.yspvfk(661) >= (ulong)vnhvdv.yspvfk(5))
                        {
                            resolved = true;
                            break;
                        }
                        rangeState = -27;
                        break;
                    case -145:
                        applyMask = true;
                        resolved = true;
                        break;
                    default:
                        rangeState = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(117);
                        break;
                }
            }
            // Masking changes both the formatted text and the hash input below.
            if (applyMask)
            {
                value ^= (ulong)vnhvdv.yspvfk(662);
            }
            ulong remainder = value % (ulong)vnhvdv.yspvfk(663);
            int formatState = vnhvdv.yspvfk(69);
            while (true)
            {
                formatState ^= vnhvdv.yspvfk(1098);
                switch (formatState)
                {
                    case 145:
                        hash = remainder.ToString(vnhvdu.yspvfh(5494)).GetHashCode();
                        formatState = 24;
                        break;
                    case 146:
                        result = string.Format(vnhvdu.yspvfh(5492), (object)value);
                        formatState = 31;
                        break;
                    case 147:
                        // The digit count and sign of hash choose between handing off and
                        // returning.
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(string.Concat(hash.ToString(), vnhvdu.yspvfh(5443)))) >= vnhvdv.yspvfk(6))
                        {
                            return ValueCheckStep10.TryCheck(value, text, context, out result);
                        }
                        formatState = 25;
                        break;
                    case 148:
                        result.Substring(vnhvdv.yspvfk(0), result.Length - vnhvdv.yspvfk(1));
                        formatState = 29;
                        break;
                    case 149:
                        formatState = 30;
                        break;
                    case 150:
                        return vnhvdv.yspvfk(0) != 0;
                    default:
                        formatState = vnhvdv.yspvfk(69);
                        break;
                }
            }
        }
    }
}

namespace AlleNo.Extensions
{
    internal static class ValueCheckStep08
    {
        /// <summary>
        /// Step 08 has the same shape and forwards to step 09.
        /// </summary>
        internal static bool TryCheck(ulong value, string text, vnhvbw context, out string result)
        {
            int hash = default;
            result = null;
            // Reduced before any branch, so callers' higher bits never reach the tests.
            value %= (ulong)vnhvdv.yspvfk(654);
            int rangeState = vnhvdv.yspvfk(489);
            bool applyMask = false;
            bool resolved = false;
            // Stored states are XORed with the key on each pass. Unmatched values return to the
            // start and try again.
            while (!resolved)
            {
                rangeState ^= vnhvdv.yspvfk(1098);
                switch (rangeState)
                {
                    case 147:
                        rangeState = 24;
                        break;
                    case 148:
                        if (value % (ulong)vnhvdv.yspvfk(656) >= (ulong)vnhvdv.yspvfk(8))
                        {
                            resolved = true;
                            break;
                        }
                        rangeState = 29;
                        break;
                    case 149:
                        // At or above this bound the step hands off without a mask.
                        if (value >= (ulong)vnhvdv.yspvfk(655))
                        {
                            return ValueCheckStep09.TryCheck(value, text, context, out result);
                        }
                        rangeState = 31;
                        break;
                    case 150:
                        applyMask = true;
                        resolved = true;
                        break;
                    default:
                        rangeState = vnhvdv.yspvfk(489);
                        break;
                }
            }
            // The mask runs only on the path through the applyMask case.
            if (applyMask)
            {
                value ^= (ulong)vnhvdv.yspvfk(657);
            }
            // The hash input is taken after masking.
            ulong remainder = value % (ulong)vnhvdv.yspvfk(658);
            int formatState = vnhvdv.yspvfk(658);
            while (true)
            {
                formatState ^= vnhvdv.yspvfk(1101);
                switch (formatState)
                {
                    case 140:
                        hash = remainder.ToString(vnhvdu.yspvfh(5385)).GetHashCode();
                        formatState = 28;
                        break;
                    case 141:
                        result = string.Format(vnhvdu.yspvfh(5383), (object)value);
                        formatState = 3;
                        break;
                    case 142:
                        formatState = 29;
                        break;
                    case 143:
                        // The length of hash text plus a fixed suffix decides the hand-off.
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(string.Concat(hash.ToString(), vnhvdu.yspvfh(5398)))) >= vnhvdv.yspvfk(6))
                        {
                            return ValueCheckStep09.TryCheck(value, text, context, out result);
                        }
                        formatState = 30;
                        break;
                    case 144:
                        result.Substring(vnhvdv.yspvfk(0), result.Length - vnhvdv.yspvfk(1));
                        formatState = 2;
                        break;
                    case 145:
                        return vnhvdv.yspvfk(0) != 0;
                    default:
                        formatState = vnhvdv.yspvfk(658);
                        break;
                }
            }
        }
    }
}

namespace AlleNo.Extensions
{
    internal static class ValueCheckStep04
    {
        /// <summary>
        /// Step 04 has the same structure and forwards to step 05.
        /// </summary>
        internal static bool TryCheck(ulong value, string text, vnhvbw context, out string result)
        {
            int hash = default;
            result = null;
            // Reduced first; an input smaller than the modulus passes through unchanged.
            value %= (ulong)vnhvdv.yspvfk(637);
            int rangeState = vnhvdv.yspvfk(5);
            bool applyMask = false;
            bool resolved = false;
            // The start value is XORed with the key every pass; an unlisted state goes back to the
            // start.
            while (!resolved)
            {
                rangeState ^= vnhvdv.yspvfk(1099);
                switch (rangeState)
                {
                    case 142:
                        // A large value forwards with its reduced value intact and result still
                        // null.
                        if (value >= (ulong)vnhvdv.yspvfk(638))
                        {
                            return ValueCheckStep05.TryCheck(value, text, context, out result);
                        }
                        rangeState = 3;
                        break;
                    case 143:
                        // The range loop ends here without masking when this remainder is at or
                        // above its bound. Otherwise the state moves on toward the masking case.
                        if (value % (ulong)vnhvdv.yspvfk(164) >= (ulong)vnhvdv.yspvfk(17))
                        {
                            resolved = true;
                            break;
                        }
                        rangeState = vnhvdv.yspvfk(483);
                        break;
                    case 144:
                        rangeState = 28;
                        break;
                    case 145:
                        applyMask = true;
                        resolved = true;
                        break;
                    default:
                        rangeState = vnhvdv.yspvfk(5);
                        break;
                }
            }
            // Only the applyMask path changes value before formatting and hashing.
            if (applyMask)
            {
                value ^= (ulong)vnhvdv.yspvfk(639);
            }
            // Both hash and the forwarded value depend on whether the mask ran.
            ulong remainder = value % (ulong)vnhvdv.yspvfk(640);
            int formatState = vnhvdv.yspvfk(17);
            while (true)
            {
                formatState ^= vnhvdv.yspvfk(1099);
                switch (formatState)
                {
                    case 138:
                        result = string.Format(vnhvdu.yspvfh(5131), (object)value);
                        formatState = 2;
                        break;
                    case 139:
                        hash = remainder.ToString(vnhvdu.yspvfh(5146)).GetHashCode();
                        formatState = 0;
                        break;
                    case 140:
                        // This test decides between handing off and the final return.
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(string.Concat(hash.ToString(), vnhvdu.yspvfh(5142)))) >= vnhvdv.yspvfk(6))
                        {
                            return ValueCheckStep05.TryCheck(value, text, context, out result);
                        }
                        formatState = 6;
                        break;
                    case 141:
                        formatState = 1;
                        break;
                    case 142:
                        result.Substring(vnhvdv.yspvfk(0), result.Length - vnhvdv.yspvfk(1));
                        formatState = 3;
                        break;
                    case 143:
                        return vnhvdv.yspvfk(0) != 0;
                    default:
                        formatState = vnhvdv.yspvfk(17);
                        break;
                }
            }
        }
    }
}

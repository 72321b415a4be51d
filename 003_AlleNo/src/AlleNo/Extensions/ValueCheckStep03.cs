namespace AlleNo.Extensions
{
    internal static class ValueCheckStep03
    {
        /// <summary>
        /// Step 03 follows the same pattern and passes on to step 04. Its state values are positive
        /// here, but the XOR scheme is the same.
        /// </summary>
        internal static bool TryCheck(ulong value, string text, vnhvbw context, out string result)
        {
            int hash = default;
            result = null;
            // Every later test works on this reduced value.
            value %= (ulong)vnhvdv.yspvfk(632);
            int rangeState = vnhvax.pqbjke(142);
            bool applyMask = false;
            bool resolved = false;
            // The loop keeps cycling until a case resolves it or returns; any unknown state sends
            // it back to the start value.
            while (!resolved)
            {
                rangeState ^= vnhvdv.yspvfk(96);
                switch (rangeState)
                {
                    case -148:
                        rangeState = -29;
                        break;
                    case -147:
                        if (value % (ulong)vnhvdv.yspvfk(634) >= (ulong)vnhvdv.yspvfk(19))
                        {
                            resolved = true;
                            break;
                        }
                        rangeState = -32;
                        break;
                    case -146:
                        // Values at or above this bound leave at once, before any mask or format.
                        if (value >= (ulong)vnhvdv.yspvfk(633))
                        {
                            return ValueCheckStep04.TryCheck(value, text, context, out result);
                        }
                        rangeState = vnhvax.pqbjke(144);
                        break;
                    case -145:
                        applyMask = true;
                        resolved = true;
                        break;
                    default:
                        rangeState = vnhvax.pqbjke(142);
                        break;
                }
            }
            // The mask applies only after the loop ends through the applyMask case.
            if (applyMask)
            {
                value ^= (ulong)vnhvdv.yspvfk(635);
            }
            // remainder is taken after the mask, so hash reflects the masked value.
            ulong remainder = value % (ulong)vnhvdv.yspvfk(636);
            int formatState = vnhvdv.yspvfk(7);
            while (true)
            {
                formatState ^= vnhvdv.yspvfk(484);
                switch (formatState)
                {
                    case 145:
                        result.Substring(vnhvdv.yspvfk(0), result.Length - vnhvdv.yspvfk(1));
                        formatState = 6;
                        break;
                    case 146:
                        // The length tested includes the fixed suffix, so the outcome depends on
                        // how many digits hash has and on its sign.
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(string.Concat(hash.ToString(), vnhvdu.yspvfh(6110)))) >= vnhvdv.yspvfk(6))
                        {
                            return ValueCheckStep04.TryCheck(value, text, context, out result);
                        }
                        formatState = vnhvdv.yspvfk(6);
                        break;
                    case 147:
                        // result is set before the length test, so the value handed on keeps the
                        // same masking.
                        result = string.Format(vnhvdu.yspvfh(6103), (object)value);
                        formatState = 1;
                        break;
                    case 148:
                        hash = remainder.ToString(vnhvdu.yspvfh(5174)).GetHashCode();
                        formatState = 2;
                        break;
                    case 149:
                        formatState = 5;
                        break;
                    case 150:
                        return vnhvdv.yspvfk(0) != 0;
                    default:
                        formatState = vnhvdv.yspvfk(7);
                        break;
                }
            }
        }
    }
}

namespace AlleNo.Extensions
{
    /// <summary>
    /// One step in the chain. Each step has the same shape: reduce the number, choose a path with a
    /// small state machine, optionally mask, then format and hash.
    /// </summary>
    internal static class vnhuvl
    {
        /// <summary>
        /// value is reduced before any test, so only its remainder matters to this step and to
        /// every later step it calls. text and context are never read here; they are only passed
        /// on.
        /// </summary>
        internal static bool ypfwdo(ulong value, string text, vnhvbw context, out string result)
        {
            int hash = default;
            result = null;
            // Every comparison below sees the reduced value, never the caller's original number.
            value %= (ulong)vnhvdv.yspvfk(623);
            int rangeState = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(117);
            bool applyMask = false;
            bool resolved = false;
            // Each pass XORs rangeState with a fixed key before the switch, so a stored state is
            // reached only as "state XOR key". Any result with no case goes to default, which
            // restores the start value. The loop ends only by setting resolved or by returning.
            while (!resolved)
            {
                rangeState ^= vnhvdv.yspvfk(1098);
                switch (rangeState)
                {
                    case -148:
                        if (value % (ulong)vnhvdv.yspvfk(625) >= (ulong)vnhvdv.yspvfk(5))
                        {
                            resolved = true;
                            break;
                        }
                        rangeState = -28;
                        break;
                    case -147:
                        // Large remainders skip formatting and go straight to the next step, with
                        // no mask applied.
                        if (value >= (ulong)vnhvdv.yspvfk(624))
                        {
                            return ValueCheckStep02.TryCheck(value, text, context, out result);
                        }
                        rangeState = -25;
                        break;
                    case -146:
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
            // The mask is applied only on the path that sets applyMask. It changes both the
            // formatted text and nothing else, because remainder is taken after this line.
            if (applyMask)
            {
                value ^= (ulong)vnhvdv.yspvfk(626);
            }
            // hash depends only on this remainder and the format string, not on text or context.
            ulong remainder = value % (ulong)vnhvdv.yspvfk(242);
            int formatState = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(106);
            // This loop has no exit except the two returns, so the states must always lead to one
            // of them.
            while (true)
            {
                formatState ^= vnhvdv.yspvfk(1100);
                switch (formatState)
                {
                    case -143:
                        result = string.Format(vnhvdu.yspvfh(6078), (object)value);
                        formatState = -2;
                        break;
                    case -142:
                        // hash.ToString() is never empty, and a negative hash adds a '-' sign, so
                        // the length tested here varies with the sign and size of hash.
                        if (System.Linq.Enumerable.Count<char>(System.Linq.Enumerable.ToArray<char>(string.Concat(hash.ToString(), vnhvdu.yspvfh(6029)))) >= vnhvdv.yspvfk(6))
                        {
                            return ValueCheckStep02.TryCheck(value, text, context, out result);
                        }
                        formatState = -4;
                        break;
                    case -141:
                        result.Substring(vnhvdv.yspvfk(0), result.Length - vnhvdv.yspvfk(1));
                        formatState = -5;
                        break;
                    case -140:
                        formatState = -7;
                        break;
                    case -139:
                        hash = remainder.ToString(vnhvdu.yspvfh(6037)).GetHashCode();
                        formatState = -1;
                        break;
                    case -138:
                        return vnhvdv.yspvfk(0) != 0;
                    default:
                        formatState = System.Runtime.CompilerServices.RefSafetyRulesAttribute.nsgmlu(106);
                        break;
                }
            }
        }
    }
}

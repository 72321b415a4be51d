/*
 * One link in the chain, reached from pmjckp.dcnnfr and forwarding to pmjckr.istlap. Key and
 * product pass through untouched. seed is reduced by a modulus and may be XORed once. Two state
 * loops drive the work: each state is XORed with pmjcxb.qwfbnn(989) at the top of every pass, so
 * the case labels name the XORed values. A forwarded call hands back the downstream result and
 * message unchanged.
 */
namespace AlleNo.Extensions
{
    // ReSharper disable once InconsistentNaming
    internal static class pmjckq
    {
        internal static bool dwmmwu(ulong seed, string licenseKey, pmjcve product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            seed %= (ulong)pmjcxb.qwfbnn(81);

            int state = IronXL.Formatting.ConditionalFormattingRule.karrbg(75);
            bool mixing = true;
            while (mixing)
            {
                state ^= pmjcxb.qwfbnn(989);
                switch (state)
                {
                    case -117:
                        // Forwarding here skips the rest of this loop and all of the second loop.
                        if (seed >= (ulong)pmjcxb.qwfbnn(82))
                            return pmjckr.istlap(seed, licenseKey, product, out message);
                        state = -4;
                        break;
                    case -116:
                        // If this test fails, the state moves on to another case instead of ending
                        // the loop.
                        if (seed % (ulong)pmjcxb.qwfbnn(83) >= (ulong)pmjcxb.qwfbnn(46))
                            mixing = false;
                        else
                            state = -2;
                        break;
                    case -115:
                        state = -3;
                        break;
                    case -114:
                        seed ^= (ulong)pmjcxb.qwfbnn(84);
                        mixing = false;
                        break;
                    default:
                        state = IronXL.Formatting.ConditionalFormattingRule.karrbg(75);
                        break;
                }
            }

            ulong remainder = seed % (ulong)pmjcxb.qwfbnn(85);
            int step = pmjcvo.yqlekq(87);
            while (true)
            {
                step ^= pmjcxb.qwfbnn(989);
                switch (step)
                {
                    case -110:
                        message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                        step = -25;
                        break;
                    case -109:
                        if (string.Concat(hash.ToString(), pmjcxa.qwfbnk(6579)).Length >= pmjcxb.qwfbnn(6))
                            return pmjckr.istlap(seed, licenseKey, product, out message);
                        step = pmjcvo.yqlekq(82);
                        break;
                    case -108:
                        step = -28;
                        break;
                    case -107:
                        // The hash of the formatted remainder decides, through the length test,
                        // whether this link forwards.
                        hash = remainder.ToString(pmjcxa.qwfbnk(6571)).GetHashCode();
                        step = -29;
                        break;
                    case -106:
                        message = string.Format(pmjcxa.qwfbnk(6226), seed);
                        step = -30;
                        break;
                    case -105:
                        // Reached only if no forwarding case returned first.
                        return pmjcxb.qwfbnn(0) != 0;
                    default:
                        step = pmjcvo.yqlekq(87);
                        break;
                }
            }
        }
    }
}

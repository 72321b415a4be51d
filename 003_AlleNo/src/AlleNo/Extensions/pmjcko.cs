/*
 * Called by pmjckn.yqwodw, this link forwards to pmjckp.dcnnfr. The seed is cut down by a modulus.
 * A first switch loop, whose state is XORed with a constant on every pass, then either forwards at
 * once, leaves seed alone, or XORs it with a constant. A second loop builds a hash of the
 * remainder and a message. It then either forwards or returns the bool read from pmjcxb.qwfbnn(0).
 */
namespace AlleNo.Extensions
{
    // ReSharper disable once InconsistentNaming
    internal static class pmjcko
    {
        internal static bool kcrjiq(ulong seed, string licenseKey, pmjcve product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            // seed is now below this modulus, so the later test seed >= pmjcxb.qwfbnn(74) can pass
            // only if that bound is smaller than the modulus.
            seed %= (ulong)pmjcxb.qwfbnn(73);

            int state = IronXL.Formatting.ConditionalFormattingRule.karrbg(74);
            bool mixing = true;
            while (mixing)
            {
                state ^= pmjcxb.qwfbnn(1084);
                switch (state)
                {
                    case -110:
                        if (seed >= (ulong)pmjcxb.qwfbnn(74))
                            return pmjckp.dcnnfr(seed, licenseKey, product, out message);
                        state = pmjcvo.yqlekq(73);
                        break;
                    case -109:
                        state = -3;
                        break;
                    case -108:
                        if (seed % (ulong)pmjcxb.qwfbnn(75) >= (ulong)pmjcxb.qwfbnn(46))
                            mixing = false;
                        else
                            state = -5;
                        break;
                    case -107:
                        // Changing seed here alters the value that both the remainder and the
                        // message use below.
                        seed ^= (ulong)pmjcxb.qwfbnn(76);
                        mixing = false;
                        break;
                    default:
                        state = IronXL.Formatting.ConditionalFormattingRule.karrbg(74);
                        break;
                }
            }

            ulong remainder = seed % (ulong)pmjcxb.qwfbnn(77);
            int step = pmjcvo.yqlekq(83);
            while (true)
            {
                step ^= pmjcxb.qwfbnn(989);
                switch (step)
                {
                    case -113:
                        step = -1;
                        break;
                    case -112:
                        if (string.Concat(hash.ToString(), pmjcxa.qwfbnk(1967)).Length >= pmjcxb.qwfbnn(6))
                            return pmjckp.dcnnfr(seed, licenseKey, product, out message);
                        step = -31;
                        break;
                    case -111:
                        // This link writes only this value into message itself; message stays
                        // empty if the return case runs before this one.
                        message = string.Format(pmjcxa.qwfbnk(1606), seed);
                        step = pmjcwe.frqdxc(114);
                        break;
                    case -110:
                        message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                        step = -28;
                        break;
                    case -109:
                        hash = remainder.ToString(pmjcxa.qwfbnk(1653)).GetHashCode();
                        step = -32;
                        break;
                    case -108:
                        return pmjcxb.qwfbnn(0) != 0;
                    default:
                        step = pmjcvo.yqlekq(83);
                        break;
                }
            }
        }
    }
}

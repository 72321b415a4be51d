/*
 * Called from pmjcks.wcmvqz, this link forwards to pmjcku.pvgvwk under two conditions and
 * otherwise returns its own bool. seed is reduced by pmjcxb.qwfbnn(96). A state loop keyed with
 * pmjcxb.qwfbnn(582) then chooses between forwarding, stopping with seed as it is, and XORing seed
 * with pmjcxb.qwfbnn(98). A second loop keyed with pmjcxb.qwfbnn(989) derives hash and message
 * from seed.
 */
namespace AlleNo.Extensions
{
    // ReSharper disable once InconsistentNaming
    internal static class pmjckt
    {
        internal static bool taglwr(ulong seed, string licenseKey, pmjcve product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            seed %= (ulong)pmjcxb.qwfbnn(96);

            int state = pmjcxb.qwfbnn(5);
            bool mixing = true;
            while (mixing)
            {
                state ^= pmjcxb.qwfbnn(582);
                switch (state)
                {
                    case 111:
                        state = 29;
                        break;
                    case 112:
                        // The bound comes from pmjcxb.qwfbnn(79), the same argument that pmjckp
                        // uses for its own bound.
                        if (seed >= (ulong)pmjcxb.qwfbnn(79))
                            return pmjcku.pvgvwk(seed, licenseKey, product, out message);
                        state = 3;
                        break;
                    case 113:
                        // The remainder of seed by pmjcxb.qwfbnn(97), compared with
                        // pmjcxb.qwfbnn(41), decides whether the loop ends here or moves to
                        // another state.
                        if (seed % (ulong)pmjcxb.qwfbnn(97) >= (ulong)pmjcxb.qwfbnn(41))
                            mixing = false;
                        else
                            state = pmjcxb.qwfbnn(0);
                        break;
                    case 114:
                        seed ^= (ulong)pmjcxb.qwfbnn(98);
                        mixing = false;
                        break;
                    default:
                        state = pmjcxb.qwfbnn(5);
                        break;
                }
            }

            // remainder is taken after any XOR from the first loop, so that XOR changes the hash.
            ulong remainder = seed % (ulong)pmjcxb.qwfbnn(99);
            int step = pmjcvo.yqlekq(85);
            while (true)
            {
                step ^= pmjcxb.qwfbnn(989);
                switch (step)
                {
                    case -115:
                        message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                        step = -30;
                        break;
                    case -114:
                        // A true length test hands the current seed, possibly XORed, to the next
                        // link.
                        if (string.Concat(hash.ToString(), pmjcxa.qwfbnk(6184)).Length >= pmjcxb.qwfbnn(6))
                            return pmjcku.pvgvwk(seed, licenseKey, product, out message);
                        step = pmjcvo.yqlekq(79);
                        break;
                    case -113:
                        hash = remainder.ToString(pmjcxa.qwfbnk(6353)).GetHashCode();
                        step = -2;
                        break;
                    case -112:
                        step = -32;
                        break;
                    case -111:
                        message = string.Format(pmjcxa.qwfbnk(6359), seed);
                        step = -3;
                        break;
                    case -110:
                        // Final fallback once neither forwarding branch has fired.
                        return pmjcxb.qwfbnn(0) != 0;
                    default:
                        step = pmjcvo.yqlekq(85);
                        break;
                }
            }
        }
    }
}

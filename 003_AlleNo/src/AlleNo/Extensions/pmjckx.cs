/*
 * Called from pmjckw.yiwinf, this link forwards to pmjcky.udbojw when either forwarding test
 * passes. seed is reduced by pmjcxb.qwfbnn(115). A state loop that starts from pmjcwe.frqdxc(111)
 * and is XORed with pmjcxb.qwfbnn(33) on each pass decides whether to forward, keep seed or XOR
 * it. A second loop keyed with pmjcxb.qwfbnn(582) hashes the remainder, writes message, and ends
 * by forwarding or returning.
 */
namespace AlleNo.Extensions
{
    // ReSharper disable once InconsistentNaming
    internal static class pmjckx
    {
        internal static bool dejdlh(ulong seed, string licenseKey, pmjcve product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            seed %= (ulong)pmjcxb.qwfbnn(115);

            int state = pmjcwe.frqdxc(111);
            bool mixing = true;
            while (mixing)
            {
                state ^= pmjcxb.qwfbnn(33);
                switch (state)
                {
                    case -111:
                        // This modulo test uses pmjcxb.qwfbnn(117) and pmjcxb.qwfbnn(5); passing
                        // it leaves the loop with seed unchanged.
                        if (seed % (ulong)pmjcxb.qwfbnn(117) >= (ulong)pmjcxb.qwfbnn(5))
                            mixing = false;
                        else
                            state = -25;
                        break;
                    case -110:
                        state = -31;
                        break;
                    case -109:
                        // Forwarding here passes the reduced seed before any XOR, since the XOR
                        // case ends the loop.
                        if (seed >= (ulong)pmjcxb.qwfbnn(116))
                            return pmjcky.udbojw(seed, licenseKey, product, out message);
                        state = pmjcwe.frqdxc(114);
                        break;
                    case -108:
                        seed ^= (ulong)pmjcxb.qwfbnn(118);
                        mixing = false;
                        break;
                    default:
                        state = pmjcwe.frqdxc(111);
                        break;
                }
            }

            ulong remainder = seed % (ulong)pmjcxb.qwfbnn(119);
            // The second loop starts from and resets to pmjcwe.frqdxc(114), the same call that the
            // first loop uses after a failed bound test.
            int step = pmjcwe.frqdxc(114);
            while (true)
            {
                step ^= pmjcxb.qwfbnn(582);
                switch (step)
                {
                    case -113:
                        step = -3;
                        break;
                    case -112:
                        hash = remainder.ToString(pmjcxa.qwfbnk(3844)).GetHashCode();
                        step = -32;
                        break;
                    case -111:
                        message = string.Format(pmjcxa.qwfbnk(3850), seed);
                        step = -31;
                        break;
                    case -110:
                        // The forward here carries seed as it left the first loop, which may
                        // include the XOR.
                        if (string.Concat(hash.ToString(), pmjcxa.qwfbnk(3897)).Length >= pmjcxb.qwfbnn(6))
                            return pmjcky.udbojw(seed, licenseKey, product, out message);
                        step = -29;
                        break;
                    case -109:
                        message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                        step = -26;
                        break;
                    case -108:
                        // Final result when nothing has forwarded.
                        return pmjcxb.qwfbnn(0) != 0;
                    default:
                        step = pmjcwe.frqdxc(114);
                        break;
                }
            }
        }
    }
}

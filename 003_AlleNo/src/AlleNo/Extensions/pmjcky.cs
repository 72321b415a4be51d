/*
 * Called from pmjckx.dejdlh, this link forwards to pmjckz.qlrvnv under the same two conditions as
 * the earlier links. seed is reduced by pmjcxb.qwfbnn(120). The first loop, XORed with
 * pmjcxb.qwfbnn(32), may forward, stop with seed kept, or XOR seed with pmjcxb.qwfbnn(123). The
 * second loop, XORed with pmjcxb.qwfbnn(34), hashes the remainder and formats message. It then
 * either forwards or returns a bool.
 */
namespace AlleNo.Extensions
{
    // ReSharper disable once InconsistentNaming
    internal static class pmjcky
    {
        internal static bool udbojw(ulong seed, string licenseKey, pmjcve product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            seed %= (ulong)pmjcxb.qwfbnn(120);

            // pmjcvo.yqlekq(79) gives both the start state and the reset in default, so an
            // unmatched state reruns the entry case.
            int state = pmjcvo.yqlekq(79);
            bool mixing = true;
            while (mixing)
            {
                state ^= pmjcxb.qwfbnn(32);
                switch (state)
                {
                    case -117:
                        if (seed % (ulong)pmjcxb.qwfbnn(122) >= (ulong)pmjcxb.qwfbnn(41))
                            mixing = false;
                        else
                            state = -30;
                        break;
                    case -116:
                        state = pmjcwe.frqdxc(111);
                        break;
                    case -115:
                        // At or above pmjcxb.qwfbnn(121), seed goes on at once and none of the
                        // later work here runs.
                        if (seed >= (ulong)pmjcxb.qwfbnn(121))
                            return pmjckz.qlrvnv(seed, licenseKey, product, out message);
                        state = -25;
                        break;
                    case -114:
                        seed ^= (ulong)pmjcxb.qwfbnn(123);
                        mixing = false;
                        break;
                    default:
                        state = pmjcvo.yqlekq(79);
                        break;
                }
            }

            ulong remainder = seed % (ulong)pmjcxb.qwfbnn(124);
            int step = pmjcwe.frqdxc(111);
            while (true)
            {
                step ^= pmjcxb.qwfbnn(34);
                switch (step)
                {
                    case -115:
                        if (string.Concat(hash.ToString(), pmjcxa.qwfbnk(3874)).Length >= pmjcxb.qwfbnn(6))
                            return pmjckz.qlrvnv(seed, licenseKey, product, out message);
                        step = -2;
                        break;
                    case -114:
                        step = -31;
                        break;
                    case -113:
                        // The hashed string comes from formatting remainder with
                        // pmjcxa.qwfbnk(3883).
                        hash = remainder.ToString(pmjcxa.qwfbnk(3883)).GetHashCode();
                        step = -30;
                        break;
                    case -112:
                        message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                        step = -3;
                        break;
                    case -111:
                        // message is filled only here; a forward replaces it with the next link's
                        // message.
                        message = string.Format(pmjcxa.qwfbnk(3881), seed);
                        step = -1;
                        break;
                    case -110:
                        // Returned once neither forward has fired.
                        return pmjcxb.qwfbnn(0) != 0;
                    default:
                        step = pmjcwe.frqdxc(111);
                        break;
                }
            }
        }
    }
}

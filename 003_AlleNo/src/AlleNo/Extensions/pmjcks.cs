/*
 * Another link in the chain, called from pmjckr.istlap and forwarding to pmjckt.taglwr. After
 * reducing seed, it loops over a switch whose state is XORed with pmjcxb.qwfbnn(1084). One case
 * may forward, one ends the loop after a modulo test, and one XORs seed and ends it. A second
 * loop, XORing with pmjcxb.qwfbnn(35), hashes the remainder text and fills message. It then either
 * forwards or returns a bool.
 */
namespace AlleNo.Extensions
{
    // ReSharper disable once InconsistentNaming
    internal static class pmjcks
    {
        internal static bool wcmvqz(ulong seed, string licenseKey, pmjcve product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            seed %= (ulong)pmjcxb.qwfbnn(91);

            int state = pmjcvo.yqlekq(81);
            bool mixing = true;
            while (mixing)
            {
                state ^= pmjcxb.qwfbnn(1084);
                switch (state)
                {
                    case -118:
                        // A seed at or above this bound forwards straight away, so the remainder
                        // and message here are never built.
                        if (seed >= (ulong)pmjcxb.qwfbnn(92))
                            return pmjckt.taglwr(seed, licenseKey, product, out message);
                        state = -27;
                        break;
                    case -117:
                        if (seed % (ulong)pmjcxb.qwfbnn(93) >= (ulong)pmjcxb.qwfbnn(8))
                            mixing = false;
                        else
                            state = -29;
                        break;
                    case -116:
                        state = pmjcwe.frqdxc(114);
                        break;
                    case -115:
                        seed ^= (ulong)pmjcxb.qwfbnn(94);
                        mixing = false;
                        break;
                    default:
                        state = pmjcvo.yqlekq(81);
                        break;
                }
            }

            ulong remainder = seed % (ulong)pmjcxb.qwfbnn(95);
            // Starting from pmjcxb.qwfbnn(1), the first XOR chooses which case runs first.
            int step = pmjcxb.qwfbnn(1);
            while (true)
            {
                step ^= pmjcxb.qwfbnn(35);
                switch (step)
                {
                    case 113:
                        message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                        step = 2;
                        break;
                    case 114:
                        message = string.Format(pmjcxa.qwfbnk(6164), seed);
                        step = 5;
                        break;
                    case 115:
                        if (string.Concat(hash.ToString(), pmjcxa.qwfbnk(6155)).Length >= pmjcxb.qwfbnn(6))
                            return pmjckt.taglwr(seed, licenseKey, product, out message);
                        step = 6;
                        break;
                    case 116:
                        step = 0;
                        break;
                    case 117:
                        // string.GetHashCode need not give the same value across processes or
                        // runtimes, so the length test below can differ between runs.
                        hash = remainder.ToString(pmjcxa.qwfbnk(6156)).GetHashCode();
                        step = 7;
                        break;
                    case 118:
                        // message keeps whatever the format case wrote, or stays empty if that
                        // case did not run.
                        return pmjcxb.qwfbnn(0) != 0;
                    default:
                        step = pmjcxb.qwfbnn(1);
                        break;
                }
            }
        }
    }
}

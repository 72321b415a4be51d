/*
 * Called by pmjcko.kcrjiq, this link repeats the same two-loop pattern with its own constants
 * before handing over to pmjckq.dwmmwu. The first loop XORs its state with pmjcxb.qwfbnn(557) on
 * every pass. It ends by forwarding, by a modulo test on seed, or by XORing seed. The second loop
 * hashes the remainder as text and formats a message with seed. It then either forwards or returns
 * a bool taken from pmjcxb.qwfbnn(0).
 */
namespace AlleNo.Extensions
{
    // ReSharper disable once InconsistentNaming
    internal static class pmjckp
    {
        internal static bool dcnnfr(ulong seed, string licenseKey, pmjcve product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            seed %= (ulong)pmjcxb.qwfbnn(78);

            // The start value and the XOR constant together choose the first case. Default puts
            // the start value back, so an unmatched state retries from the same entry.
            int state = pmjcvo.yqlekq(79);
            bool mixing = true;
            while (mixing)
            {
                state ^= pmjcxb.qwfbnn(557);
                switch (state)
                {
                    case -113:
                        state = -2;
                        break;
                    case -112:
                        if (seed >= (ulong)pmjcxb.qwfbnn(79))
                            return pmjckq.dwmmwu(seed, licenseKey, product, out message);
                        state = -32;
                        break;
                    case -111:
                        if (seed % (ulong)pmjcxb.qwfbnn(62) >= (ulong)pmjcxb.qwfbnn(8))
                            mixing = false;
                        else
                            state = pmjcvo.yqlekq(83);
                        break;
                    case -110:
                        seed ^= (ulong)pmjcxb.qwfbnn(80);
                        mixing = false;
                        break;
                    default:
                        state = pmjcvo.yqlekq(79);
                        break;
                }
            }

            ulong remainder = seed % (ulong)pmjcxb.qwfbnn(11);
            int step = pmjcwe.frqdxc(112);
            while (true)
            {
                step ^= pmjcxb.qwfbnn(883);
                switch (step)
                {
                    case -118:
                        // remainder.ToString uses a format string from pmjcxa.qwfbnk(1547); an
                        // invalid format string would throw FormatException.
                        hash = remainder.ToString(pmjcxa.qwfbnk(1547)).GetHashCode();
                        step = pmjcvo.yqlekq(83);
                        break;
                    case -117:
                        message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                        step = -30;
                        break;
                    case -116:
                        message = string.Format(pmjcxa.qwfbnk(6625), seed);
                        step = -26;
                        break;
                    case -115:
                        step = -32;
                        break;
                    case -114:
                        // While hash is still 0, the text is "0" plus the suffix. A negative hash
                        // adds a leading minus sign, which makes the text one character longer.
                        if (string.Concat(hash.ToString(), pmjcxa.qwfbnk(6553)).Length >= pmjcxb.qwfbnn(6))
                            return pmjckq.dwmmwu(seed, licenseKey, product, out message);
                        step = -31;
                        break;
                    case -113:
                        return pmjcxb.qwfbnn(0) != 0;
                    default:
                        step = pmjcwe.frqdxc(112);
                        break;
                }
            }
        }
    }
}

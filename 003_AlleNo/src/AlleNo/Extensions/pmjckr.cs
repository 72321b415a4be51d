/*
 * Reached from pmjckq.dwmmwu, this link first reduces seed. A first state loop may forward to
 * pmjcks.wcmvqz or alter seed. A second loop derives a remainder, hashes its text, formats a
 * message and again may forward. The switch state is XORed with a constant on each pass, and each
 * non-exit case writes the next state before looping. The method ends with either the downstream
 * result or pmjcxb.qwfbnn(0) != 0.
 */
namespace AlleNo.Extensions
{
    // ReSharper disable once InconsistentNaming
    internal static class pmjckr
    {
        internal static bool istlap(ulong seed, string licenseKey, pmjcve product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            // From here on seed is below this modulus, which bounds the comparison against
            // pmjcxb.qwfbnn(87).
            seed %= (ulong)pmjcxb.qwfbnn(86);

            int state = pmjcxb.qwfbnn(655);
            bool mixing = true;
            while (mixing)
            {
                state ^= pmjcxb.qwfbnn(34);
                switch (state)
                {
                    case 110:
                        if (seed % (ulong)pmjcxb.qwfbnn(88) >= (ulong)pmjcxb.qwfbnn(28))
                            mixing = false;
                        else
                            state = 30;
                        break;
                    case 111:
                        state = 0;
                        break;
                    case 112:
                        if (seed >= (ulong)pmjcxb.qwfbnn(87))
                            return pmjcks.wcmvqz(seed, licenseKey, product, out message);
                        state = pmjcxb.qwfbnn(1);
                        break;
                    case 113:
                        // After this XOR, seed may exceed the earlier modulus; the remainder below
                        // reduces it again.
                        seed ^= (ulong)pmjcxb.qwfbnn(89);
                        mixing = false;
                        break;
                    default:
                        state = pmjcxb.qwfbnn(655);
                        break;
                }
            }

            ulong remainder = seed % (ulong)pmjcxb.qwfbnn(90);
            int step = pmjcvo.yqlekq(83);
            while (true)
            {
                step ^= pmjcxb.qwfbnn(557);
                switch (step)
                {
                    case -111:
                        message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                        step = -25;
                        break;
                    case -110:
                        hash = remainder.ToString(pmjcxa.qwfbnk(6215)).GetHashCode();
                        step = -27;
                        break;
                    case -109:
                        // The format string comes from pmjcxa.qwfbnk(6219), with seed as its only
                        // argument.
                        message = string.Format(pmjcxa.qwfbnk(6219), seed);
                        step = pmjcwe.frqdxc(111);
                        break;
                    case -108:
                        // The length of the hash digits plus the suffix decides whether to
                        // forward.
                        if (string.Concat(hash.ToString(), pmjcxa.qwfbnk(6267)).Length >= pmjcxb.qwfbnn(6))
                            return pmjcks.wcmvqz(seed, licenseKey, product, out message);
                        step = -30;
                        break;
                    case -107:
                        step = -28;
                        break;
                    case -106:
                        // Returns false when that value is zero and true otherwise.
                        return pmjcxb.qwfbnn(0) != 0;
                    default:
                        step = pmjcvo.yqlekq(83);
                        break;
                }
            }
        }
    }
}

/*
 * Called from pmjcku.pvgvwk, this link runs the same checks as the others with its own constants
 * and passes on to pmjckw.yiwinf. The first loop, keyed with pmjcxb.qwfbnn(33), may forward at
 * once, keep seed, or XOR it with pmjcxb.qwfbnn(108). The second loop, keyed with
 * pmjcxb.qwfbnn(35), computes a hash of the remainder and sets message. It then either forwards or
 * returns its own bool.
 */
namespace AlleNo.Extensions
{
    // ReSharper disable once InconsistentNaming
    internal static class pmjckv
    {
        internal static bool jlutfw(ulong seed, string licenseKey, pmjcve product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            seed %= (ulong)pmjcxb.qwfbnn(105);

            // The start value and default share pmjcxb.qwfbnn(4), so a state that falls through to
            // default retries the same entry case.
            int state = pmjcxb.qwfbnn(4);
            bool mixing = true;
            while (mixing)
            {
                state ^= pmjcxb.qwfbnn(33);
                switch (state)
                {
                    case 116:
                        state = pmjcxb.qwfbnn(12);
                        break;
                    case 117:
                        if (seed >= (ulong)pmjcxb.qwfbnn(106))
                            return pmjckw.yiwinf(seed, licenseKey, product, out message);
                        state = 5;
                        break;
                    case 118:
                        if (seed % (ulong)pmjcxb.qwfbnn(107) >= (ulong)pmjcxb.qwfbnn(20))
                            mixing = false;
                        else
                            state = 4;
                        break;
                    case 119:
                        // seed leaves the loop changed only on this path; the modulo-test exit
                        // keeps it as reduced above.
                        seed ^= (ulong)pmjcxb.qwfbnn(108);
                        mixing = false;
                        break;
                    default:
                        state = pmjcxb.qwfbnn(4);
                        break;
                }
            }

            // seed is reduced again by pmjcxb.qwfbnn(109), so the remainder string that is hashed
            // has a bounded numeric value.
            ulong remainder = seed % (ulong)pmjcxb.qwfbnn(109);
            int step = pmjcxb.qwfbnn(7);
            while (true)
            {
                step ^= pmjcxb.qwfbnn(35);
                switch (step)
                {
                    case 110:
                        message = string.Format(pmjcxa.qwfbnk(3952), seed);
                        step = 5;
                        break;
                    case 111:
                        step = 27;
                        break;
                    case 112:
                        hash = remainder.ToString(pmjcxa.qwfbnk(3943)).GetHashCode();
                        step = 6;
                        break;
                    case 113:
                        message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                        step = 7;
                        break;
                    case 114:
                        if (string.Concat(hash.ToString(), pmjcxa.qwfbnk(3941)).Length >= pmjcxb.qwfbnn(6))
                            return pmjckw.yiwinf(seed, licenseKey, product, out message);
                        step = pmjcxb.qwfbnn(66);
                        break;
                    case 115:
                        // A zero from pmjcxb.qwfbnn(0) makes this false; any other value makes it
                        // true.
                        return pmjcxb.qwfbnn(0) != 0;
                    default:
                        step = pmjcxb.qwfbnn(7);
                        break;
                }
            }
        }
    }
}

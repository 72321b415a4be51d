/*
 * A link between pmjckt.taglwr and pmjckv.jlutfw, with the same shape as its neighbours. It
 * reduces seed and runs a switch loop whose state is XORed with pmjcxb.qwfbnn(34) on each pass. It
 * then runs a second loop that hashes the remainder and formats a message. Either loop may return
 * the next link's result, and the out message then holds what that link wrote. Otherwise the bool
 * from pmjcxb.qwfbnn(0) is returned.
 */
namespace AlleNo.Extensions
{
    // ReSharper disable once InconsistentNaming
    internal static class pmjcku
    {
        internal static bool pvgvwk(ulong seed, string licenseKey, pmjcve product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            seed %= (ulong)pmjcxb.qwfbnn(100);

            int state = pmjcxb.qwfbnn(6);
            bool mixing = true;
            while (mixing)
            {
                state ^= pmjcxb.qwfbnn(34);
                switch (state)
                {
                    case 108:
                        // seed here is below pmjcxb.qwfbnn(100), so this comparison can pass only
                        // if pmjcxb.qwfbnn(101) is smaller than that modulus.
                        if (seed >= (ulong)pmjcxb.qwfbnn(101))
                            return pmjckv.jlutfw(seed, licenseKey, product, out message);
                        state = 1;
                        break;
                    case 109:
                        state = pmjcxb.qwfbnn(5);
                        break;
                    case 110:
                        if (seed % (ulong)pmjcxb.qwfbnn(102) >= (ulong)pmjcxb.qwfbnn(20))
                            mixing = false;
                        else
                            state = 0;
                        break;
                    case 111:
                        seed ^= (ulong)pmjcxb.qwfbnn(103);
                        mixing = false;
                        break;
                    default:
                        state = pmjcxb.qwfbnn(6);
                        break;
                }
            }

            ulong remainder = seed % (ulong)pmjcxb.qwfbnn(104);
            // The second loop starts from pmjctw.chhaqm(98), and its default case resets to the
            // same value.
            int step = pmjctw.chhaqm(98);
            while (true)
            {
                step ^= pmjcxb.qwfbnn(34);
                switch (step)
                {
                    case -108:
                        step = -5;
                        break;
                    case -107:
                        // seed is the argument for the format string taken from
                        // pmjcxa.qwfbnk(3930).
                        message = string.Format(pmjcxa.qwfbnk(3930), seed);
                        step = -8;
                        break;
                    case -106:
                        hash = remainder.ToString(pmjcxa.qwfbnk(3913)).GetHashCode();
                        step = -9;
                        break;
                    case -105:
                        message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                        step = -10;
                        break;
                    case -104:
                        // hash.ToString gives at most eleven characters, including a minus sign,
                        // before the suffix is added.
                        if (string.Concat(hash.ToString(), pmjcxa.qwfbnk(3919)).Length >= pmjcxb.qwfbnn(6))
                            return pmjckv.jlutfw(seed, licenseKey, product, out message);
                        step = pmjcvo.yqlekq(73);
                        break;
                    case -103:
                        return pmjcxb.qwfbnn(0) != 0;
                    default:
                        step = pmjctw.chhaqm(98);
                        break;
                }
            }
        }
    }
}

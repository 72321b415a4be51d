/*
 * One link in a chain of calls that carries seed, key and product through one method per class,
 * forwarding to pmjcko.kcrjiq. The seed is reduced by a modulus, then two switch loops step
 * through states, XORing the state with a constant on every pass. Either loop can forward, and the
 * callee's result and message become this method's. Otherwise the method returns whether
 * pmjcxb.qwfbnn(0) is nonzero. The key and product are never read here, only passed on.
 */
namespace AlleNo.Extensions
{
    // ReSharper disable once InconsistentNaming
    internal static class pmjckn
    {
        internal static bool yqwodw(ulong seed, string licenseKey, pmjcve product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            // If pmjcxb.qwfbnn(69) returns zero, this throws DivideByZeroException, which reaches
            // pmjckm's catch when the call comes through there.
            seed %= (ulong)pmjcxb.qwfbnn(69);

            int state = pmjcxb.qwfbnn(6);
            bool mixing = true;
            while (mixing)
            {
                // Each pass XORs the state before the switch, so a case that assigns a literal
                // chooses the case reached on the next pass. Default restores the start value, so
                // the next pass reaches the first case again.
                state ^= pmjcxb.qwfbnn(34);
                switch (state)
                {
                    case 108:
                        if (seed >= (ulong)pmjcxb.qwfbnn(70))
                            return pmjcko.kcrjiq(seed, licenseKey, product, out message);
                        state = 1;
                        break;
                    case 109:
                        state = 2;
                        break;
                    case 110:
                        // When the remainder test passes, the loop ends with seed as reduced
                        // above.
                        if (seed % (ulong)pmjcxb.qwfbnn(71) >= (ulong)pmjcxb.qwfbnn(7))
                            mixing = false;
                        else
                            state = pmjcxb.qwfbnn(0);
                        break;
                    case 111:
                        seed ^= (ulong)pmjcxb.qwfbnn(72);
                        mixing = false;
                        break;
                    default:
                        state = pmjcxb.qwfbnn(6);
                        break;
                }
            }

            ulong remainder = seed % (ulong)pmjcxb.qwfbnn(63);
            int step = pmjcvo.yqlekq(73);
            while (true)
            {
                step ^= pmjcxb.qwfbnn(557);
                switch (step)
                {
                    case -118:
                        // hash starts at 0, so if this case runs before the hash case, the tested
                        // text is "0" plus the suffix.
                        if (string.Concat(hash.ToString(), pmjcxa.qwfbnk(2023)).Length >= pmjcxb.qwfbnn(6))
                            return pmjcko.kcrjiq(seed, licenseKey, product, out message);
                        step = -3;
                        break;
                    case -117:
                        hash = remainder.ToString(pmjcxa.qwfbnk(2024)).GetHashCode();
                        step = IronXL.Formatting.ConditionalFormattingRule.karrbg(75);
                        break;
                    case -116:
                        message = string.Format(pmjcxa.qwfbnk(1945), seed);
                        step = -1;
                        break;
                    case -115:
                        step = -4;
                        break;
                    case -114:
                        message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                        step = -2;
                        break;
                    case -113:
                        return pmjcxb.qwfbnn(0) != 0;
                    default:
                        step = pmjcvo.yqlekq(73);
                        break;
                }
            }
        }
    }
}

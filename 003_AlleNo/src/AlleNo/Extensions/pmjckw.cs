/*
 * Sits between pmjckv.jlutfw and pmjckx.dejdlh in the chain. seed is reduced by
 * pmjcxb.qwfbnn(110). A switch loop keyed with pmjcxb.qwfbnn(32) then forwards when seed is at
 * least pmjcxb.qwfbnn(111), stops after a modulo test, or XORs seed and stops. The second loop,
 * keyed with pmjcxb.qwfbnn(1084), formats message, hashes the remainder text, and then forwards or
 * returns. licenseKey and product are only passed along.
 */
namespace AlleNo.Extensions
{
    // ReSharper disable once InconsistentNaming
    internal static class pmjckw
    {
        internal static bool yiwinf(ulong seed, string licenseKey, pmjcve product, out string message)
        {
            message = string.Empty;
            int hash = 0;
            seed %= (ulong)pmjcxb.qwfbnn(110);

            // Every case except the exits assigns the next state, because the XOR at the top of
            // the loop works on the value left behind.
            int state = pmjcxb.qwfbnn(486);
            bool mixing = true;
            while (mixing)
            {
                state ^= pmjcxb.qwfbnn(32);
                switch (state)
                {
                    case 114:
                        if (seed >= (ulong)pmjcxb.qwfbnn(111))
                            return pmjckx.dejdlh(seed, licenseKey, product, out message);
                        state = 24;
                        break;
                    case 115:
                        state = pmjcxb.qwfbnn(655);
                        break;
                    case 116:
                        if (seed % (ulong)pmjcxb.qwfbnn(112) >= (ulong)pmjcxb.qwfbnn(6))
                            mixing = false;
                        else
                            state = 25;
                        break;
                    case 117:
                        seed ^= (ulong)pmjcxb.qwfbnn(113);
                        mixing = false;
                        break;
                    default:
                        state = pmjcxb.qwfbnn(486);
                        break;
                }
            }

            // Taken from seed after the first loop, so an XOR there changes this value and the
            // hash derived from it.
            ulong remainder = seed % (ulong)pmjcxb.qwfbnn(114);
            int step = IronXL.Formatting.ConditionalFormattingRule.karrbg(74);
            while (true)
            {
                step ^= pmjcxb.qwfbnn(1084);
                switch (step)
                {
                    case -112:
                        if (string.Concat(hash.ToString(), pmjcxa.qwfbnk(3950)).Length >= pmjcxb.qwfbnn(6))
                            return pmjckx.dejdlh(seed, licenseKey, product, out message);
                        step = -6;
                        break;
                    case -111:
                        step = -1;
                        break;
                    case -110:
                        hash = remainder.ToString(pmjcxa.qwfbnk(3863)).GetHashCode();
                        step = -2;
                        break;
                    case -109:
                        message.Substring(pmjcxb.qwfbnn(0), message.Length - pmjcxb.qwfbnn(1));
                        step = IronXL.Formatting.ConditionalFormattingRule.karrbg(75);
                        break;
                    case -108:
                        // If the format string from pmjcxa.qwfbnk(3861) is malformed,
                        // FormatException reaches pmjckm's catch when the call comes through
                        // there.
                        message = string.Format(pmjcxa.qwfbnk(3861), seed);
                        step = -3;
                        break;
                    case -107:
                        // Returned only when the length test did not forward.
                        return pmjcxb.qwfbnn(0) != 0;
                    default:
                        step = IronXL.Formatting.ConditionalFormattingRule.karrbg(74);
                        break;
                }
            }
        }
    }
}

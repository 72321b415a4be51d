using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Ninth step of the chain. It follows the same pattern with a -173 offset.
    /// </summary>
    internal static class fkgktr
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, ref string message)
        {
            int hash = 0;
            // The modulo bounds the number to this step's range.
            pointless_number %= (ulong)fkgozg.fmodpn(3760);
            int state = fkgozg.fmodpn(5);
            bool mixing = true;
            while (mixing)
            {
                // The state XOR-ed with this key and offset by -173 picks the case, so the
                // literals below depend on both values.
                state ^= fkgozg.fmodpn(680);
                switch (state - 173)
                {
                    case 0:
                        // This remainder test either ends the loop unchanged or goes on to the
                        // bound check.
                        if (pointless_number % (ulong)fkgozg.fmodpn(3762) >= (ulong)fkgozg.fmodpn(25))
                            mixing = false;
                        else
                            state = 29;
                        break;
                    case 1:
                        state = 3;
                        break;
                    case 2:
                        // At or above the bound, control passes to the next step without further
                        // work here.
                        if (pointless_number >= (ulong)fkgozg.fmodpn(3761))
                            return fkgkts.Loop(pointless_number, key, product, ref message);
                        state = fkgozg.fmodpn(1);
                        break;
                    case 3:
                        pointless_number ^= (ulong)fkgozg.fmodpn(3763);
                        mixing = false;
                        break;
                    // Unmatched states restart the loop.
                    default:
                        state = fkgozg.fmodpn(5);
                        break;
                }
            }
            // The remainder is taken after any XOR scrambling.
            ulong remainder = pointless_number % (ulong)fkgozg.fmodpn(3764);
            int step = fkgozg.fmodpn(393);
            while (true)
            {
                // The second loop reuses the first loop's XOR key but starts from a different
                // value.
                step ^= fkgozg.fmodpn(680);
                switch (step)
                {
                    case 179:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        step = fkgozg.fmodpn(38);
                        break;
                    case 180:
                        hash = remainder.ToString(fkgozf.fmodpk(519404)).GetHashCode();
                        step = 26;
                        break;
                    case 181:
                        step = 24;
                        break;
                    case 182:
                        // The message is set to the formatted number.
                        message = string.Format(fkgozf.fmodpk(519406), pointless_number);
                        step = 30;
                        break;
                    case 183:
                        // Meeting the threshold continues the chain. Otherwise the step heads
                        // toward returning.
                        if ((hash.ToString() + fkgozf.fmodpk(519169)).ToArray().Count() >= fkgozg.fmodpn(6))
                            return fkgkts.Loop(pointless_number, key, product, ref message);
                        step = 27;
                        break;
                    case 184:
                        // The result comes from the constant table.
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        step = fkgozg.fmodpn(393);
                        break;
                }
            }
        }
    }
}

using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Eighth step of the chain. Its first loop subtracts 181 from the state, and it hands off to
    /// the next step class.
    /// </summary>
    internal static class fkgktq
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, ref string message)
        {
            int hash = 0;
            // The modulo bounds the number before the comparisons.
            pointless_number %= (ulong)fkgozg.fmodpn(3756);
            int state = fkgozg.fmodpn(393);
            bool mixing = true;
            while (mixing)
            {
                // Case selection depends on this XOR key and the -181 offset together.
                state ^= fkgozg.fmodpn(691);
                switch (state - 181)
                {
                    case 0:
                        state = 26;
                        break;
                    case 1:
                        // At or above the bound, the rest of this step is skipped.
                        if (pointless_number >= (ulong)fkgozg.fmodpn(3757))
                            return fkgktr.Loop(pointless_number, key, product, ref message);
                        state = 24;
                        break;
                    case 2:
                        // This remainder test either exits unchanged or leads to the XOR branch.
                        if (pointless_number % (ulong)fkgozg.fmodpn(373) >= (ulong)fkgozg.fmodpn(9))
                            mixing = false;
                        else
                            state = fkgozg.fmodpn(687);
                        break;
                    case 3:
                        pointless_number ^= (ulong)fkgozg.fmodpn(3758);
                        mixing = false;
                        break;
                    // Unknown states reset to the start value.
                    default:
                        state = fkgozg.fmodpn(393);
                        break;
                }
            }
            // The remainder reflects the number after the first loop.
            ulong remainder = pointless_number % (ulong)fkgozg.fmodpn(3759);
            int step = fkgozg.fmodpn(26);
            while (true)
            {
                // Step values pass through this XOR key to reach the next case label.
                step ^= fkgozg.fmodpn(668);
                switch (step)
                {
                    case 182:
                        // The formatted number overwrites the message.
                        message = string.Format(fkgozf.fmodpk(519378), pointless_number);
                        step = 11;
                        break;
                    case 183:
                        // The length of the hash string against the threshold decides whether to
                        // hand off.
                        if ((hash.ToString() + fkgozf.fmodpk(519397)).ToArray().Count() >= fkgozg.fmodpn(6))
                            return fkgktr.Loop(pointless_number, key, product, ref message);
                        step = 7;
                        break;
                    case 184:
                        hash = remainder.ToString(fkgozf.fmodpk(519402)).GetHashCode();
                        step = 6;
                        break;
                    case 185:
                        step = fkgozg.fmodpn(9);
                        break;
                    case 186:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        step = 10;
                        break;
                    case 187:
                        // The return value is derived from a table entry.
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        step = fkgozg.fmodpn(26);
                        break;
                }
            }
        }
    }
}

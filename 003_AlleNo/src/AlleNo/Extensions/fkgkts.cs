using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Tenth step of the chain. It has a -182 offset and hands off to the final step class.
    /// </summary>
    internal static class fkgkts
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, ref string message)
        {
            int hash = 0;
            // The modulo bounds the number before any comparison.
            pointless_number %= (ulong)fkgozg.fmodpn(3765);
            int state = fkgozg.fmodpn(32);
            bool mixing = true;
            while (mixing)
            {
                // This XOR key and the -182 offset determine which case each literal state
                // reaches.
                state ^= fkgozg.fmodpn(676);
                switch (state - 182)
                {
                    case 0:
                        state = 2;
                        break;
                    case 1:
                        // This remainder test either exits unchanged or continues to the bound
                        // check.
                        if (pointless_number % (ulong)fkgozg.fmodpn(3767) >= (ulong)fkgozg.fmodpn(4))
                            mixing = false;
                        else
                            state = 13;
                        break;
                    case 2:
                        // At or above the bound, control moves to the next step.
                        if (pointless_number >= (ulong)fkgozg.fmodpn(3766))
                            return fkgktt.Loop(pointless_number, key, product, ref message);
                        state = 3;
                        break;
                    case 3:
                        pointless_number ^= (ulong)fkgozg.fmodpn(3768);
                        mixing = false;
                        break;
                    // Unknown states reset to the start value.
                    default:
                        state = fkgozg.fmodpn(32);
                        break;
                }
            }
            // The remainder uses the number left after the first loop.
            ulong remainder = pointless_number % (ulong)fkgozg.fmodpn(3769);
            int step = fkgozg.fmodpn(8);
            while (true)
            {
                // Each step value reaches the next case label through this XOR key.
                step ^= fkgozg.fmodpn(501);
                switch (step)
                {
                    case 172:
                        // The length of the hash string decides between handing off and returning.
                        if ((hash.ToString() + fkgozf.fmodpk(519174)).ToArray().Count() >= fkgozg.fmodpn(6))
                            return fkgktt.Loop(pointless_number, key, product, ref message);
                        step = 7;
                        break;
                    case 173:
                        step = 4;
                        break;
                    case 174:
                        // The number is formatted into the message.
                        message = string.Format(fkgozf.fmodpk(519183), pointless_number);
                        step = fkgozg.fmodpn(393);
                        break;
                    case 175:
                        hash = remainder.ToString(fkgozf.fmodpk(519199)).GetHashCode();
                        step = 5;
                        break;
                    case 176:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        step = 24;
                        break;
                    case 177:
                        // The result is derived from a table entry.
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        step = fkgozg.fmodpn(8);
                        break;
                }
            }
        }
    }
}

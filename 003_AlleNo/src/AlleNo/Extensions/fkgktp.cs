using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Seventh step of the chain. It follows the same two-loop pattern, with negative labels in its
    /// second loop.
    /// </summary>
    internal static class fkgktp
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, ref string message)
        {
            int hash = 0;
            // The modulo bounds the number to this step's table value.
            pointless_number %= (ulong)fkgozg.fmodpn(3751);
            int state = fkgozg.fmodpn(26);
            bool mixing = true;
            while (mixing)
            {
                // The XOR plus the -182 offset selects the case, and the literal states below are
                // tied to both.
                state ^= fkgozg.fmodpn(668);
                switch (state - 182)
                {
                    case 0:
                        // This remainder test either ends the loop without change or moves on.
                        if (pointless_number % (ulong)fkgozg.fmodpn(3753) >= (ulong)fkgozg.fmodpn(32))
                            mixing = false;
                        else
                            state = 8;
                        break;
                    case 1:
                        state = 6;
                        break;
                    case 2:
                        // At or above the bound, control passes straight to the next step.
                        if (pointless_number >= (ulong)fkgozg.fmodpn(3752))
                            return fkgktq.Loop(pointless_number, key, product, ref message);
                        state = 7;
                        break;
                    case 3:
                        pointless_number ^= (ulong)fkgozg.fmodpn(3754);
                        mixing = false;
                        break;
                    // Unmatched states restart the loop.
                    default:
                        state = fkgozg.fmodpn(26);
                        break;
                }
            }
            // The remainder is computed from the number after any scrambling.
            ulong remainder = pointless_number % (ulong)fkgozg.fmodpn(3755);
            int step = fkgmqm.arminl.xmyvsp(119);
            while (true)
            {
                // The start value and this XOR key must produce the negative labels below.
                step ^= fkgozg.fmodpn(676);
                switch (step)
                {
                    case -168:
                        // A hash string that meets the length threshold continues the chain.
                        if ((hash.ToString() + fkgozf.fmodpk(519352)).ToArray().Count() >= fkgozg.fmodpn(6))
                            return fkgktq.Loop(pointless_number, key, product, ref message);
                        step = -19;
                        break;
                    case -167:
                        // The message records the number for the entry point's error text.
                        message = string.Format(fkgozf.fmodpk(519361), pointless_number);
                        step = fkgmqm.arminl.xmyvsp(122);
                        break;
                    case -166:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        step = -23;
                        break;
                    case -165:
                        hash = remainder.ToString(fkgozf.fmodpk(519376)).GetHashCode();
                        step = -20;
                        break;
                    case -164:
                        step = -24;
                        break;
                    case -163:
                        // The result comes from a table entry compared with zero.
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        step = fkgmqm.arminl.xmyvsp(119);
                        break;
                }
            }
        }
    }
}

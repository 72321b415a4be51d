using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Second step of the chain. It follows the same two-loop pattern with its own table indices
    /// and XOR keys, and it hands off to the next step class.
    /// </summary>
    internal static class fkgktk
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, ref string message)
        {
            int hash = 0;
            // The modulo bounds the number before any comparison in this step. The bound comes
            // from this step's own table entry, not from the previous step's.
            pointless_number %= (ulong)fkgozg.fmodpn(3729);
            int state = IronXL.Xml.Dml.CT_Camera.ifogww(77);
            bool mixing = true;
            while (mixing)
            {
                // The XOR key and the +181 offset together map each assigned state to a case.
                // Editing either one requires recomputing every state assignment.
                state ^= fkgozg.fmodpn(673);
                switch (state + 181)
                {
                    case 0:
                        // Reaching or passing this bound sends control on without running this
                        // step's second loop.
                        if (pointless_number >= (ulong)fkgozg.fmodpn(3730))
                            return fkgktl.Loop(pointless_number, key, product, ref message);
                        state = fkgoyw.gvfngo(89);
                        break;
                    case 1:
                        state = -6;
                        break;
                    case 2:
                        // This remainder test chooses between leaving the loop unchanged and the
                        // scrambling branch.
                        if (pointless_number % (ulong)fkgozg.fmodpn(2326) >= (ulong)fkgozg.fmodpn(5))
                            mixing = false;
                        else
                            state = -8;
                        break;
                    case 3:
                        pointless_number ^= (ulong)fkgozg.fmodpn(3731);
                        mixing = false;
                        break;
                    // An unmatched state restarts the loop from its first case instead of leaving
                    // it.
                    default:
                        state = IronXL.Xml.Dml.CT_Camera.ifogww(77);
                        break;
                }
            }
            // This remainder uses the number after any scrambling in the first loop.
            ulong remainder = pointless_number % (ulong)fkgozg.fmodpn(3715);
            int step = fkgozg.fmodpn(47);
            while (true)
            {
                // This loop uses a different XOR key from the first loop, so its step values
                // cannot be reused from the first loop.
                step ^= fkgozg.fmodpn(676);
                switch (step)
                {
                    case 170:
                        // The length test on the hash string decides whether the chain continues
                        // or this step returns.
                        if ((hash.ToString() + fkgozf.fmodpk(519478)).ToArray().Count() >= fkgozg.fmodpn(6))
                            return fkgktl.Loop(pointless_number, key, product, ref message);
                        step = 31;
                        break;
                    case 171:
                        // The formatted number overwrites any message left by earlier steps.
                        message = string.Format(fkgozf.fmodpk(519487), pointless_number);
                        step = 24;
                        break;
                    case 172:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        step = 27;
                        break;
                    case 173:
                        step = 25;
                        break;
                    case 174:
                        hash = remainder.ToString(fkgozf.fmodpk(519502)).GetHashCode();
                        step = 30;
                        break;
                    case 175:
                        // The return value comes from a table lookup compared with zero.
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        step = fkgozg.fmodpn(47);
                        break;
                }
            }
        }
    }
}

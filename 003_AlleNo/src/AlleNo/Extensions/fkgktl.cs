using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Third step of the chain. Its first loop subtracts 168 from the state instead of adding an
    /// offset.
    /// </summary>
    internal static class fkgktl
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, ref string message)
        {
            int hash = 0;
            // The modulo keeps the number below this step's table bound before the comparisons
            // that follow.
            pointless_number %= (ulong)fkgozg.fmodpn(3732);
            int state = fkgozg.fmodpn(427);
            bool mixing = true;
            while (mixing)
            {
                // States are XOR-ed and then offset by -168. The literal assignments below are
                // chosen to land on the intended case after this transform.
                state ^= fkgozg.fmodpn(700);
                switch (state - 168)
                {
                    case 0:
                        // At or above the bound, control passes to the next step immediately.
                        if (pointless_number >= (ulong)fkgozg.fmodpn(3733))
                            return fkgktm.Loop(pointless_number, key, product, ref message);
                        state = fkgozg.fmodpn(47);
                        break;
                    case 1:
                        // This remainder test picks between exiting the loop as is and the
                        // scrambling branch.
                        if (pointless_number % (ulong)fkgozg.fmodpn(3734) >= (ulong)fkgozg.fmodpn(5))
                            mixing = false;
                        else
                            state = 24;
                        break;
                    case 2:
                        state = 25;
                        break;
                    case 3:
                        pointless_number ^= (ulong)fkgozg.fmodpn(3735);
                        mixing = false;
                        break;
                    // Unknown states reset to the start value and the loop continues.
                    default:
                        state = fkgozg.fmodpn(427);
                        break;
                }
            }
            // The remainder is computed after the first loop finishes, so any XOR applied there is
            // included.
            ulong remainder = pointless_number % (ulong)fkgozg.fmodpn(3736);
            int step = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(111);
            while (true)
            {
                // Here the case labels are negative, so the start value and the XOR key have to
                // produce negative results.
                step ^= fkgozg.fmodpn(758);
                switch (step)
                {
                    case -177:
                        // The message holds the number in formatted form for the entry point's
                        // error text.
                        message = string.Format(fkgozf.fmodpk(519504), pointless_number);
                        step = IronXL.Xml.Dml.CT_Camera.ifogww(68);
                        break;
                    case -176:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        step = -31;
                        break;
                    case -175:
                        // The length of the hash string against the threshold decides whether the
                        // chain continues.
                        if ((hash.ToString() + fkgozf.fmodpk(519523)).ToArray().Count() >= fkgozg.fmodpn(6))
                            return fkgktm.Loop(pointless_number, key, product, ref message);
                        step = -6;
                        break;
                    case -174:
                        hash = remainder.ToString(fkgozf.fmodpk(519531)).GetHashCode();
                        step = -28;
                        break;
                    case -173:
                        step = -26;
                        break;
                    case -172:
                        // The result comes from the constant table rather than a literal.
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        step = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(111);
                        break;
                }
            }
        }
    }
}

using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Fourth step of the chain. In this step the remainder test comes before the bound test in
    /// case order.
    /// </summary>
    internal static class fkgktm
    {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, ref string message)
        {
            int hash = 0;
            // The modulo bounds the number before any comparison in this step.
            pointless_number %= (ulong)fkgozg.fmodpn(3737);
            int state = IronXL.Xml.Wordprocessing.CT_TcMar.tsucrd(104);
            bool mixing = true;
            while (mixing)
            {
                // Each assigned state, XOR-ed and offset by +171, must land on the intended case.
                // Reordering the cases changes which check runs first.
                state ^= fkgozg.fmodpn(675);
                switch (state + 171)
                {
                    case 0:
                        // This remainder test either ends the loop without scrambling or moves on
                        // to the bound check.
                        if (pointless_number % (ulong)fkgozg.fmodpn(3739) >= (ulong)fkgozg.fmodpn(32))
                            mixing = false;
                        else
                            state = -22;
                        break;
                    case 1:
                        // At or above the bound, the rest of this step is skipped and control
                        // passes to the next step.
                        if (pointless_number >= (ulong)fkgozg.fmodpn(3738))
                            return fkgktn.Loop(pointless_number, key, product, ref message);
                        state = -25;
                        break;
                    case 2:
                        state = IronXL.Xml.Dml.CT_Camera.ifogww(68);
                        break;
                    case 3:
                        // The XOR changes the number that the remainder and the formatted message
                        // use afterwards.
                        pointless_number ^= (ulong)fkgozg.fmodpn(3740);
                        mixing = false;
                        break;
                    // Unmatched states restart the loop from its first case.
                    default:
                        state = IronXL.Xml.Wordprocessing.CT_TcMar.tsucrd(104);
                        break;
                }
            }
            // The remainder reflects any scrambling done in the first loop.
            ulong remainder = pointless_number % (ulong)fkgozg.fmodpn(541);
            int step = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(111);
            while (true)
            {
                // The second loop's labels are negative, and its XOR key differs from the first
                // loop's.
                step ^= fkgozg.fmodpn(758);
                switch (step)
                {
                    case -175:
                        step = IronXL.Xml.Wordprocessing.CT_TcMar.tsucrd(104);
                        break;
                    case -174:
                        hash = remainder.ToString(fkgozf.fmodpk(519533)).GetHashCode();
                        step = -31;
                        break;
                    case -173:
                        // The formatted number replaces the message, and the entry point later
                        // reports it with any error.
                        message = string.Format(fkgozf.fmodpk(519535), pointless_number);
                        step = -32;
                        break;
                    case -172:
                        // A hash string at least as long as the threshold continues the chain. A
                        // shorter one leads toward the return case.
                        if ((hash.ToString() + fkgozf.fmodpk(519550)).ToArray().Count() >= fkgozg.fmodpn(6))
                            return fkgktn.Loop(pointless_number, key, product, ref message);
                        step = -26;
                        break;
                    case -171:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        step = -29;
                        break;
                    case -170:
                        // The result is derived from a table entry compared with zero.
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        step = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(111);
                        break;
                }
            }
        }
    }
}

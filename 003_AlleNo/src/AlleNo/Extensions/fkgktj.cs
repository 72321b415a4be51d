using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// First step of the chain. It reduces the seed, runs two switch-driven loops, and then either
    /// returns a result or passes control to the next step.
    /// </summary>
    internal static class fkgktj
    {
        internal static bool Loop(
          ulong pointless_number,
          string key,
          fkgkrl product,
          ref string message)
        {
            // The hash starts at zero. Its only later assignment is inside the second loop, so its
            // string form is "0" until that case runs.
            int hash = 0;
            // Reducing with the modulo keeps the number below the table value for every later
            // comparison in this step.
            pointless_number %= (ulong)fkgozg.fmodpn(3725);
            int state = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(111);
            bool mixing = true;
            while (mixing)
            {
                // The state is XOR-ed again on every pass before the switch. Each case sets a
                // value that, after this XOR and the +171 offset, selects the next case, so the
                // case order and these constants must change together.
                state ^= fkgozg.fmodpn(675);
                switch (state + 171)
                {
                    case 0:
                        // Numbers at or above this bound skip the rest of this step and go
                        // straight to the next step.
                        if (pointless_number >= (ulong)fkgozg.fmodpn(3726))
                            return fkgktk.Loop(pointless_number, key, product, ref message);
                        state = -27;
                        break;
                    case 1:
                        state = -28;
                        break;
                    case 2:
                        // This remainder test decides between leaving the first loop unchanged and
                        // taking the branch that XOR-scrambles the number first.
                        if (pointless_number % (ulong)fkgozg.fmodpn(3727) >= (ulong)fkgozg.fmodpn(9))
                            mixing = false;
                        else
                            state = -22;
                        break;
                    case 3:
                        pointless_number ^= (ulong)fkgozg.fmodpn(3728);
                        mixing = false;
                        break;
                    // Any state that matches no case resets to the start value, so the loop runs
                    // again from its first case.
                    default:
                        state = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(111);
                        break;
                }
            }
            // The remainder is taken after the first loop, so it reflects the XOR from case 3 when
            // that branch ran.
            ulong remainder = pointless_number % (ulong)fkgozg.fmodpn(3398);
            int step = fkgozg.fmodpn(5);
            while (true)
            {
                // The same XOR-dispatch pattern as above. Each case's step value becomes the next
                // case label once it is XOR-ed.
                step ^= fkgozg.fmodpn(675);
                switch (step)
                {
                    case 173:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        step = fkgozg.fmodpn(1);
                        break;
                    case 174:
                        // The hash string plus a suffix is compared by character count. Meeting
                        // the threshold hands off to the next step instead of returning here.
                        if ((hash.ToString() + fkgozf.fmodpk(519452)).ToArray().Count() >= fkgozg.fmodpn(6))
                            return fkgktk.Loop(pointless_number, key, product, ref message);
                        step = 29;
                        break;
                    case 175:
                        // The message records the current number. It is the text the entry point
                        // prefixes to any exception it reports.
                        message = string.Format(fkgozf.fmodpk(519461), pointless_number);
                        step = 31;
                        break;
                    case 176:
                        hash = remainder.ToString(fkgozf.fmodpk(519476)).GetHashCode();
                        step = 28;
                        break;
                    case 177:
                        step = 3;
                        break;
                    case 178:
                        // The result is derived from the constant table rather than written as a
                        // literal, so it depends on the table's contents.
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        step = fkgozg.fmodpn(5);
                        break;
                }
            }
        }
    }
}

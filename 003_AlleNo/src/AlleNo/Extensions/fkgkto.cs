using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Sixth step of the chain. Its first loop subtracts 175 from the state, and it hands off to
    /// the next step class.
    /// </summary>
    internal static class fkgkto
    {
        internal static bool Loop(
          ulong pointless_number,
          string key,
          fkgkrl product,
          ref string message)
        {
            int hash = 0;
            // The modulo bounds the number before any comparison.
            pointless_number %= (ulong)fkgozg.fmodpn(3746);
            int state = fkgozg.fmodpn(391);
            bool mixing = true;
            while (mixing)
            {
                // States are XOR-ed and then offset by -175 to pick a case. The literal targets
                // depend on both values.
                state ^= fkgozg.fmodpn(542);
                switch (state - 175)
                {
                    case 0:
                        state = 7;
                        break;
                    case 1:
                        // At or above the bound, control skips ahead to the next step.
                        if (pointless_number >= (ulong)fkgozg.fmodpn(3747))
                            return fkgktp.Loop(pointless_number, key, product, ref message);
                        state = 25;
                        break;
                    case 2:
                        // This remainder test chooses between exiting unchanged and the XOR
                        // branch.
                        if (pointless_number % (ulong)fkgozg.fmodpn(3748) >= (ulong)fkgozg.fmodpn(20))
                            mixing = false;
                        else
                            state = 26;
                        break;
                    case 3:
                        pointless_number ^= (ulong)fkgozg.fmodpn(3749);
                        mixing = false;
                        break;
                    // Any unmatched state resets to the start value.
                    default:
                        state = fkgozg.fmodpn(391);
                        break;
                }
            }
            // The remainder uses the number as left by the first loop.
            ulong remainder = pointless_number % (ulong)fkgozg.fmodpn(3750);
            int step = fkgozg.fmodpn(0);
            while (true)
            {
                // This loop has its own XOR key, and each step value maps to the next case through
                // it.
                step ^= fkgozg.fmodpn(667);
                switch (step)
                {
                    case 168:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        step = 6;
                        break;
                    case 169:
                        // The formatted number replaces any earlier message.
                        message = string.Format(fkgozf.fmodpk(519326), pointless_number);
                        step = 3;
                        break;
                    case 170:
                        hash = remainder.ToString(fkgozf.fmodpk(519345)).GetHashCode();
                        step = 0;
                        break;
                    case 171:
                        // Meeting the threshold continues the chain. Otherwise this step moves
                        // toward its return case.
                        if ((hash.ToString() + fkgozf.fmodpk(519347)).ToArray().Count() >= fkgozg.fmodpn(6))
                            return fkgktp.Loop(pointless_number, key, product, ref message);
                        step = fkgozg.fmodpn(5);
                        break;
                    case 172:
                        step = 7;
                        break;
                    case 173:
                        // The result is derived from the constant table.
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        step = fkgozg.fmodpn(0);
                        break;
                }
            }
        }
    }
}

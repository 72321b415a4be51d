using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Last step class shown in the chain. It follows the same two-loop pattern with a -176 offset
    /// and hands off to fkgktu.
    /// </summary>
    internal static class fkgktt
    {
        internal static bool Loop(
          ulong pointless_number,
          string key,
          fkgkrl product,
          ref string message)
        {
            int hash = 0;
            // The modulo bounds the number to this step's table value.
            pointless_number %= (ulong)fkgozg.fmodpn(3770);
            int state = fkgozg.fmodpn(456);
            bool mixing = true;
            while (mixing)
            {
                // The state XOR-ed with this key and offset by -176 selects the case, so the
                // literal states depend on both values.
                state ^= fkgozg.fmodpn(690);
                switch (state - 176)
                {
                    case 0:
                        state = 28;
                        break;
                    case 1:
                        // This remainder test either exits unchanged or moves on to the bound
                        // check.
                        if (pointless_number % (ulong)fkgozg.fmodpn(320) >= (ulong)fkgozg.fmodpn(9))
                            mixing = false;
                        else
                            state = fkgozg.fmodpn(855);
                        break;
                    case 2:
                        // At or above the bound, control passes on to fkgktu.
                        if (pointless_number >= (ulong)fkgozg.fmodpn(3771))
                            return fkgktu.Loop(pointless_number, key, product, ref message);
                        state = 29;
                        break;
                    case 3:
                        pointless_number ^= (ulong)fkgozg.fmodpn(3772);
                        mixing = false;
                        break;
                    // Unmatched states restart the loop.
                    default:
                        state = fkgozg.fmodpn(456);
                        break;
                }
            }
            // The remainder includes any XOR applied in the first loop.
            ulong remainder = pointless_number % (ulong)fkgozg.fmodpn(3773);
            int step = fkgozg.fmodpn(36);
            while (true)
            {
                // This loop's XOR key maps each step value to the next case.
                step ^= fkgozg.fmodpn(709);
                switch (step)
                {
                    case 181:
                        // Meeting the length threshold hands off to fkgktu.
                        if ((hash.ToString() + fkgozf.fmodpk(519201)).ToArray().Count() >= fkgozg.fmodpn(6))
                            return fkgktu.Loop(pointless_number, key, product, ref message);
                        step = 29;
                        break;
                    case 182:
                        step = 28;
                        break;
                    case 183:
                        // The formatted number replaces the message.
                        message = string.Format(fkgozf.fmodpk(519206), pointless_number);
                        step = 19;
                        break;
                    case 184:
                        hash = remainder.ToString(fkgozf.fmodpk(519225)).GetHashCode();
                        step = fkgozg.fmodpn(855);
                        break;
                    case 185:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        step = 16;
                        break;
                    case 186:
                        // The return value comes from a table lookup compared with zero.
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        step = fkgozg.fmodpn(36);
                        break;
                }
            }
        }
    }
}

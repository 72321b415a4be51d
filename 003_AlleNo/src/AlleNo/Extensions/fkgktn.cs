using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Fifth step of the chain. It uses its own XOR keys and a +174 offset, and it hands off to the
    /// next step class.
    /// </summary>
    internal static class fkgktn
    {
        internal static bool Loop(
          ulong pointless_number,
          string key,
          fkgkrl product,
          ref string message)
        {
            int hash = 0;
            // The modulo bounds the number to this step's range.
            pointless_number %= (ulong)fkgozg.fmodpn(3741);
            int state = IronXL.Xml.Dml.CT_Camera.ifogww(70);
            bool mixing = true;
            while (mixing)
            {
                // The state XOR-ed with this key and offset by +174 selects the case, so both
                // values constrain every literal state below.
                state ^= fkgozg.fmodpn(501);
                switch (state + 174)
                {
                    case 0:
                        // This remainder test either leaves the loop or moves on to the bound
                        // check.
                        if (pointless_number % (ulong)fkgozg.fmodpn(3743) >= (ulong)fkgozg.fmodpn(22))
                            mixing = false;
                        else
                            state = -4;
                        break;
                    case 1:
                        // At or above the bound, control passes on without running the second
                        // loop.
                        if (pointless_number >= (ulong)fkgozg.fmodpn(3742))
                            return fkgkto.Loop(pointless_number, key, product, ref message);
                        state = fkgoyw.gvfngo(89);
                        break;
                    case 2:
                        state = -3;
                        break;
                    case 3:
                        // The scrambled number feeds both the remainder and the message below.
                        pointless_number ^= (ulong)fkgozg.fmodpn(3744);
                        mixing = false;
                        break;
                    // Unknown states restart from the start value.
                    default:
                        state = IronXL.Xml.Dml.CT_Camera.ifogww(70);
                        break;
                }
            }
            // The remainder is taken after the first loop, so it includes any XOR applied there.
            ulong remainder = pointless_number % (ulong)fkgozg.fmodpn(3745);
            int step = fkgozg.fmodpn(26);
            while (true)
            {
                // This loop has its own XOR key, so step values are not interchangeable with the
                // first loop's.
                step ^= fkgozg.fmodpn(666);
                switch (step)
                {
                    case 182:
                        // The number is formatted into the message that the entry point reports
                        // with any error.
                        message = string.Format(fkgozf.fmodpk(519303), pointless_number);
                        step = 10;
                        break;
                    case 183:
                        step = 7;
                        break;
                    case 184:
                        // The length of the hash string decides between handing off and returning.
                        if ((hash.ToString() + fkgozf.fmodpk(519319)).ToArray().Count() >= fkgozg.fmodpn(6))
                            return fkgkto.Loop(pointless_number, key, product, ref message);
                        step = 6;
                        break;
                    case 185:
                        hash = remainder.ToString(fkgozf.fmodpk(519324)).GetHashCode();
                        step = 8;
                        break;
                    case 186:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        step = 11;
                        break;
                    case 187:
                        // The return value comes from a table lookup, not a literal.
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        step = fkgozg.fmodpn(26);
                        break;
                }
            }
        }
    }
}

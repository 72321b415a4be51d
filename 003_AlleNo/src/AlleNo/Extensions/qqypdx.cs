/*
 * Carries pointless_number one stage further: it is reduced by a modulus, tested against looked-up
 * bounds and possibly XOR-ed. It is then either passed with key and product to qqypdy.Loop or
 * turned into a message and a boolean here. The flow runs through two loops whose control variable
 * is XOR-ed with a looked-up value on every pass. key and product are only forwarded.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class qqypdx
    {
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = null;
            int hash = 0;
            pointless_number %= (ulong)qqytdz.bvtfwh(4090);
            int state = qqyqih.xvbvsb(113);
            bool ready = false;
            while (!ready)
            {
                state ^= qqytdz.bvtfwh(659);
                // With the offset of 172, state values -172 to -169 hit cases 0 to 3.
                switch (state + 172)
                {
                    case 0:
                        state = qqyolu.qpvdgh(88);
                        break;
                    case 1:
                        if (pointless_number % (ulong)qqytdz.bvtfwh(4092) >= (ulong)qqytdz.bvtfwh(5))
                        {
                            ready = true;
                            break;
                        }
                        state = -26;
                        break;
                    case 2:
                        // Reaching or passing this bound returns the result of qqypdy directly.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(4091))
                        {
                            return qqypdy.Loop(pointless_number, key, product, out message);
                        }
                        state = -28;
                        break;
                    case 3:
                        pointless_number ^= (ulong)qqytdz.bvtfwh(4093);
                        ready = true;
                        break;
                    default:
                        state = qqyqih.xvbvsb(113);
                        break;
                }
            }
            // Uses the number after any XOR, so both exits of the first loop feed it.
            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(4054);
            int step = qqytdz.bvtfwh(4);
            while (true)
            {
                step ^= qqytdz.bvtfwh(659);
                switch (step)
                {
                    case 176:
                        // Joins the hash's decimal digits with a looked-up string and compares the
                        // character count; a large enough count forwards to qqypdy.
                        if ((hash.ToString() + qqytdy.bvtfwe(513355)).ToArray().Count() >= qqytdz.bvtfwh(6))
                        {
                            return qqypdy.Loop(pointless_number, key, product, out message);
                        }
                        step = 2;
                        break;
                    case 177:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = 4;
                        break;
                    case 178:
                        step = qqytdz.bvtfwh(6);
                        break;
                    case 179:
                        // message is built only here unless a forwarded call sets it.
                        message = string.Format(qqytdy.bvtfwe(513346), pointless_number);
                        step = 0;
                        break;
                    case 180:
                        hash = remainder.ToString(qqytdy.bvtfwe(513363)).GetHashCode();
                        step = 1;
                        break;
                    case 181:
                        // Returns true if the looked-up value is nonzero.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqytdz.bvtfwh(4);
                        break;
                }
            }
        }
    }
}

/*
 * Passes pointless_number through the same two-loop procedure as the other stages, with its own
 * moduli, thresholds and masks. It ends either in its own boolean or in the result of qqypec.Loop.
 * The first loop tests and may XOR the number; the second derives a hash from its remainder and
 * checks the length of that hash's text. The key and product arguments are forwarded only.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class qqypeb
    {
        internal static bool Loop(ulong pointless_number, string key, qqyoyd product, out string message)
        {
            message = null;
            int hash = 0;
            pointless_number %= (ulong)qqytdz.bvtfwh(4108);
            int state = NPOI.HSSF.Record.RefModeRecord.rgowyg(72);
            bool ready = false;
            while (!ready)
            {
                state ^= qqytdz.bvtfwh(681);
                // Adding 174 maps state values -174 to -171 onto cases 0 to 3; default reloads the
                // value from RefModeRecord.rgowyg(72).
                switch (state + 174)
                {
                    case 0:
                        state = -2;
                        break;
                    case 1:
                        // Meeting this remainder test stops the first loop without altering the
                        // number.
                        if (pointless_number % (ulong)qqytdz.bvtfwh(531) >= (ulong)qqytdz.bvtfwh(9))
                        {
                            ready = true;
                            break;
                        }
                        state = -7;
                        break;
                    case 2:
                        // Returning here means no remainder or message is computed in this stage.
                        if (pointless_number >= (ulong)qqytdz.bvtfwh(4109))
                        {
                            return qqypec.Loop(pointless_number, key, product, out message);
                        }
                        state = NPOI.HSSF.Record.RefModeRecord.rgowyg(57);
                        break;
                    case 3:
                        pointless_number ^= (ulong)qqytdz.bvtfwh(4110);
                        ready = true;
                        break;
                    default:
                        state = NPOI.HSSF.Record.RefModeRecord.rgowyg(72);
                        break;
                }
            }
            // Derived after the first loop, so any XOR there is included.
            ulong remainder = pointless_number % (ulong)qqytdz.bvtfwh(4111);
            int step = qqyqih.xvbvsb(112);
            while (true)
            {
                step ^= qqytdz.bvtfwh(691);
                switch (step)
                {
                    case -172:
                        message.Substring(qqytdz.bvtfwh(1), message.Length - qqytdz.bvtfwh(0));
                        step = -22;
                        break;
                    case -171:
                        message = string.Format(qqytdy.bvtfwe(513507), pointless_number);
                        step = -25;
                        break;
                    case -170:
                        // The character count is that of the hash's decimal form joined to a
                        // looked-up string; reaching the looked-up length forwards to qqypec.
                        if ((hash.ToString() + qqytdy.bvtfwe(513524)).ToArray().Count() >= qqytdz.bvtfwh(6))
                        {
                            return qqypec.Loop(pointless_number, key, product, out message);
                        }
                        step = -26;
                        break;
                    case -169:
                        step = -28;
                        break;
                    case -168:
                        hash = remainder.ToString(qqytdy.bvtfwe(513483)).GetHashCode();
                        step = qqyolu.qpvdgh(88);
                        break;
                    case -167:
                        // The stage's own result: true whenever the looked-up value is nonzero.
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        step = qqyqih.xvbvsb(112);
                        break;
                }
            }
        }
    }
}

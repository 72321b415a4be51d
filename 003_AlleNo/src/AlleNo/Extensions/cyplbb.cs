/*
 * Third link. xrjcyj cuts the seed down modulo clyycn(762), then works through two XOR-driven
 * switch loops. It either passes seed, key and context to cyplbc.ewellc and returns that result,
 * or returns clyycn(0) != 0 itself. Its first loop starts from cyplgf.nbjorm(149) and switches on
 * negative labels.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class cyplbb
    {
        internal static bool xrjcyj(ulong seed, string key, cyplfd context, out string message)
        {
            message = null;
            int hash = default;
            seed %= (ulong)(long)cyplgz.clyycn(762);
            int gate = cyplgf.nbjorm(149);
            bool scramble = false;
            bool deciding = true;
            while (deciding)
            {
                gate ^= cyplgz.clyycn(1097);
                switch (gate)
                {
                    case -138:
                        // Case -138 reloads gate from cyplet.ocfcds(79) instead of a literal. The
                        // next pass XORs that with clyycn(1097).
                        gate = cyplet.ocfcds(79);
                        break;
                    case -137:
                        // Ending the loop here leaves scramble false, so the XOR with clyycn(765)
                        // below is skipped.
                        if (seed % (ulong)(long)cyplgz.clyycn(764) >= (ulong)(long)cyplgz.clyycn(7))
                            deciding = false;
                        else
                            gate = -24;
                        break;
                    case -136:
                        if (seed >= (ulong)(long)cyplgz.clyycn(763))
                            return cyplbc.ewellc(seed, key, context, out message);
                        gate = -26;
                        break;
                    case -135:
                        scramble = true;
                        deciding = false;
                        break;
                    default:
                        gate = cyplgf.nbjorm(149);
                        break;
                }
            }
            if (scramble)
                seed ^= (ulong)cyplgz.clyycn(765);
            // The divisor is clyycn(421). The result is used only when case 134 formats and hashes
            // it.
            ulong remainder = seed % (ulong)(long)cyplgz.clyycn(421);
            int state = cyplgz.clyycn(39);
            for (;;)
            {
                state ^= cyplgz.clyycn(994);
                switch (state)
                {
                    case 132:
                        message.Substring(cyplgz.clyycn(0), message.Length - cyplgz.clyycn(1));
                        state = cyplgz.clyycn(474);
                        break;
                    case 133:
                        // Needs at least clyycn(6) characters. For example, a hash of -7 supplies
                        // two before the suffix.
                        if (Enumerable.Count(string.Concat(hash.ToString(), cyplgy.clyyck(11785)).ToArray()) >= cyplgz.clyycn(6))
                            return cyplbc.ewellc(seed, key, context, out message);
                        state = 28;
                        break;
                    case 134:
                        hash = remainder.ToString(cyplgy.clyyck(11777)).GetHashCode();
                        state = 17;
                        break;
                    case 135:
                        state = 19;
                        break;
                    case 136:
                        message = string.Format(cyplgy.clyyck(11779), seed);
                        state = 16;
                        break;
                    case 137:
                        // This is the only exit that does not forward to ewellc.
                        return cyplgz.clyycn(0) != 0;
                    default:
                        state = cyplgz.clyycn(39);
                        break;
                }
            }
        }
    }
}

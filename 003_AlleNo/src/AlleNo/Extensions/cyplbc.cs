/*
 * Fourth link of the bool chain. ewellc reduces the seed modulo clyycn(766) and decides in a gate
 * loop whether to forward at once to cyplbd.kdbnrq. If it does not, it optionally scrambles the
 * seed with clyycn(768). It then runs a state loop that forwards after a length check or returns
 * clyycn(0) != 0.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class cyplbc
    {
        internal static bool ewellc(ulong seed, string key, cyplfd context, out string message)
        {
            message = null;
            int hash = default;
            seed %= (ulong)(long)cyplgz.clyycn(766);
            // gate begins at clyycn(11) and is XORed with clyycn(1004) each pass. Case 142 reloads
            // it from clyycn(25) rather than a literal.
            int gate = cyplgz.clyycn(11);
            bool scramble = false;
            bool deciding = true;
            while (deciding)
            {
                gate ^= cyplgz.clyycn(1004);
                switch (gate)
                {
                    case 140:
                        // The threshold compares the already reduced seed, so only values below
                        // clyycn(766) reach this test.
                        if (seed >= (ulong)(long)cyplgz.clyycn(767))
                            return cyplbd.kdbnrq(seed, key, context, out message);
                        gate = 9;
                        break;
                    case 141:
                        if (seed % (ulong)(long)cyplgz.clyycn(296) >= (ulong)(long)cyplgz.clyycn(5))
                            deciding = false;
                        else
                            gate = 11;
                        break;
                    case 142:
                        gate = cyplgz.clyycn(25);
                        break;
                    case 143:
                        scramble = true;
                        deciding = false;
                        break;
                    default:
                        gate = cyplgz.clyycn(11);
                        break;
                }
            }
            if (scramble)
                seed ^= (ulong)cyplgz.clyycn(768);
            // remainder uses clyycn(301) as divisor. It is formatted and hashed in case 146 and
            // not forwarded.
            ulong remainder = seed % (ulong)(long)cyplgz.clyycn(301);
            int state = cyplgz.clyycn(115);
            for (;;)
            {
                state ^= cyplgz.clyycn(777);
                switch (state)
                {
                    case 142:
                        message.Substring(cyplgz.clyycn(0), message.Length - cyplgz.clyycn(1));
                        state = 25;
                        break;
                    case 143:
                        state = 5;
                        break;
                    case 144:
                        // Forwards when hash's text plus suffix has at least clyycn(6) characters.
                        // A failed check reloads state from clyycn(493).
                        if (Enumerable.Count(string.Concat(hash.ToString(), cyplgy.clyyck(12245)).ToArray()) >= cyplgz.clyycn(6))
                            return cyplbd.kdbnrq(seed, key, context, out message);
                        state = cyplgz.clyycn(493);
                        break;
                    case 145:
                        message = string.Format(cyplgy.clyyck(12237), seed);
                        state = 4;
                        break;
                    case 146:
                        hash = remainder.ToString(cyplgy.clyyck(12222)).GetHashCode();
                        state = 26;
                        break;
                    case 147:
                        // Returns without forwarding. message is either null or the formatted seed
                        // from case 145.
                        return cyplgz.clyycn(0) != 0;
                    default:
                        state = cyplgz.clyycn(115);
                        break;
                }
            }
        }
    }
}

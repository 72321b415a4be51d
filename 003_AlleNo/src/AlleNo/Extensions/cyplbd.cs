/*
 * Fifth link of the bool chain. kdbnrq repeats the reduce, decide, optionally scramble, and
 * hash-check sequence with its own lookups. Every forwarding path goes to cyplbe.hdxcod. Its gate
 * loop starts from cypktx.hrranr(116) and uses negative labels, while its state loop uses positive
 * ones.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class cyplbd
    {
        internal static bool kdbnrq(ulong seed, string key, cyplfd context, out string message)
        {
            message = null;
            int hash = default;
            seed %= (ulong)(long)cyplgz.clyycn(769);
            // The default case restores gate to this same start whenever the XOR with clyycn(1090)
            // gives a result with no label.
            int gate = cypktx.hrranr(116);
            bool scramble = false;
            bool deciding = true;
            while (deciding)
            {
                gate ^= cyplgz.clyycn(1090);
                switch (gate)
                {
                    case -149:
                        if (seed >= (ulong)(long)cyplgz.clyycn(770))
                            return cyplbe.hdxcod(seed, key, context, out message);
                        gate = -21;
                        break;
                    case -148:
                        if (seed % (ulong)(long)cyplgz.clyycn(771) >= (ulong)(long)cyplgz.clyycn(7))
                            deciding = false;
                        else
                            gate = -23;
                        break;
                    case -147:
                        // Case -147 loads gate from cyplgf.nbjorm(133), which the next pass XORs
                        // before dispatching.
                        gate = cyplgf.nbjorm(133);
                        break;
                    case -146:
                        scramble = true;
                        deciding = false;
                        break;
                    default:
                        gate = cypktx.hrranr(116);
                        break;
                }
            }
            if (scramble)
                seed ^= (ulong)cyplgz.clyycn(772);
            // The seed is reduced modulo clyycn(51) for the hash only. The seed forwarded in case
            // 133 stays unreduced by this step.
            ulong remainder = seed % (ulong)(long)cyplgz.clyycn(51);
            int state = cyplgz.clyycn(10);
            for (;;)
            {
                state ^= cyplgz.clyycn(853);
                switch (state)
                {
                    case 132:
                        hash = remainder.ToString(cyplgy.clyyck(12190)).GetHashCode();
                        state = 23;
                        break;
                    case 133:
                        // With hash still 0 the prefix is one character. With a hash like
                        // 123456789 it is nine.
                        if (Enumerable.Count(string.Concat(hash.ToString(), cyplgy.clyyck(12184)).ToArray()) >= cyplgz.clyycn(6))
                            return cyplbe.hdxcod(seed, key, context, out message);
                        state = 20;
                        break;
                    case 134:
                        message = string.Format(cyplgy.clyyck(12183), seed);
                        state = cyplgz.clyycn(50);
                        break;
                    case 135:
                        state = 21;
                        break;
                    case 136:
                        message.Substring(cyplgz.clyycn(0), message.Length - cyplgz.clyycn(1));
                        state = 27;
                        break;
                    case 137:
                        // This is the only return here that skips hdxcod.
                        return cyplgz.clyycn(0) != 0;
                    default:
                        state = cyplgz.clyycn(10);
                        break;
                }
            }
        }
    }
}

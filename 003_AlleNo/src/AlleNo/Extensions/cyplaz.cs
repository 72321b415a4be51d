/*
 * Start of a chain of bool checks. owxepx reduces the seed and runs a gate loop that can hand
 * seed, key and context to cyplba.iejfae and return its result, or fall through to a second state
 * loop. That second loop forwards the same way or returns clyycn(0) != 0. The seed that is
 * forwarded is the reduced value, and possibly XORed, not the value the caller passed in.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class cyplaz
    {
        internal static bool owxepx(ulong seed, string key, cyplfd context, out string message)
        {
            message = null;
            int hash = default;
            // If the lookup returns zero, this modulo throws DivideByZeroException before any
            // branch runs.
            seed %= (ulong)(long)cyplgz.clyycn(753);
            int gate = cyplgz.clyycn(7);
            bool scramble = false;
            bool deciding = true;
            // Each pass XORs gate with clyycn(1099) before the switch. The numbers assigned inside
            // the cases are inputs to that XOR, not the next label.
            while (deciding)
            {
                gate ^= cyplgz.clyycn(1099);
                switch (gate)
                {
                    case 135:
                        gate = 10;
                        break;
                    case 136:
                        if (seed % (ulong)(long)cyplgz.clyycn(755) >= (ulong)(long)cyplgz.clyycn(5))
                            deciding = false;
                        else
                            gate = 7;
                        break;
                    case 137:
                        if (seed >= (ulong)(long)cyplgz.clyycn(754))
                            return cyplba.iejfae(seed, key, context, out message);
                        gate = cyplgz.clyycn(8);
                        break;
                    case 138:
                        scramble = true;
                        deciding = false;
                        break;
                    default:
                        gate = cyplgz.clyycn(7);
                        break;
                }
            }
            // Only case 138 sets scramble. Leaving through the modulo test in case 136 skips this
            // XOR.
            if (scramble)
                seed ^= (ulong)cyplgz.clyycn(756);
            ulong remainder = seed % (ulong)(long)cyplgz.clyycn(757);
            int state = cyplgz.clyycn(10);
            for (;;)
            {
                state ^= cyplgz.clyycn(1090);
                switch (state)
                {
                    case 143:
                        state = 8;
                        break;
                    case 144:
                        // Counts the characters of hash's decimal text plus a suffix. For example,
                        // -12345 contributes six. Before case 145 runs, hash is still 0 and
                        // contributes one.
                        if (Enumerable.Count(string.Concat(hash.ToString(), cyplgy.clyyck(11876)).ToArray()) >= cyplgz.clyycn(6))
                            return cyplba.iejfae(seed, key, context, out message);
                        state = 20;
                        break;
                    case 145:
                        hash = remainder.ToString(cyplgy.clyyck(11852)).GetHashCode();
                        state = cyplgz.clyycn(467);
                        break;
                    case 146:
                        message.Substring(cyplgz.clyycn(0), message.Length - cyplgz.clyycn(1));
                        state = 19;
                        break;
                    case 147:
                        message = string.Format(cyplgy.clyyck(11854), seed);
                        state = 21;
                        break;
                    case 148:
                        // The for loop has no break. It ends only here, through the forward in
                        // case 144, or by an exception.
                        return cyplgz.clyycn(0) != 0;
                    default:
                        state = cyplgz.clyycn(10);
                        break;
                }
            }
        }
    }
}

/*
 * Second link of the bool chain. iejfae reduces the seed modulo clyycn(758), then runs a gate loop
 * that may forward to cyplbb.xrjcyj or end, with or without scramble set. It then optionally XORs
 * the seed with clyycn(761). Last, a state loop forwards, returns clyycn(0) != 0, or keeps
 * cycling.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class cyplba
    {
        internal static bool iejfae(ulong seed, string key, cyplfd context, out string message)
        {
            message = null;
            int hash = default;
            // A zero divisor from the lookup would throw DivideByZeroException here, before any
            // forwarding.
            seed %= (ulong)(long)cyplgz.clyycn(758);
            int gate = cyplgz.clyycn(25);
            bool scramble = false;
            bool deciding = true;
            while (deciding)
            {
                // gate starts from clyycn(25) and is XORed with clyycn(86) on every pass. The
                // default case puts it back to clyycn(25), so a result with no label restarts the
                // sequence.
                gate ^= cyplgz.clyycn(86);
                switch (gate)
                {
                    case 132:
                        if (seed >= (ulong)(long)cyplgz.clyycn(759))
                            return cyplbb.xrjcyj(seed, key, context, out message);
                        gate = 11;
                        break;
                    case 133:
                        if (seed % (ulong)(long)cyplgz.clyycn(760) >= (ulong)(long)cyplgz.clyycn(6))
                            deciding = false;
                        else
                            gate = 9;
                        break;
                    case 134:
                        gate = 8;
                        break;
                    case 135:
                        scramble = true;
                        deciding = false;
                        break;
                    default:
                        gate = cyplgz.clyycn(25);
                        break;
                }
            }
            if (scramble)
                seed ^= (ulong)cyplgz.clyycn(761);
            // remainder feeds only the hash in case 147. The seed itself, scrambled or not, is
            // what the forward in case 144 passes on.
            ulong remainder = seed % (ulong)(long)cyplgz.clyycn(43);
            int state = cyplgz.clyycn(1056);
            for (;;)
            {
                state ^= cyplgz.clyycn(81);
                switch (state)
                {
                    case 144:
                        // Counts hash's decimal text joined to a suffix. A hash of 0, its value
                        // until case 147 runs, gives one character ahead of the suffix.
                        if (Enumerable.Count(string.Concat(hash.ToString(), cyplgy.clyyck(11839)).ToArray()) >= cyplgz.clyycn(6))
                            return cyplbb.xrjcyj(seed, key, context, out message);
                        state = cyplgz.clyycn(493);
                        break;
                    case 145:
                        state = 30;
                        break;
                    case 146:
                        message.Substring(cyplgz.clyycn(0), message.Length - cyplgz.clyycn(1));
                        state = 26;
                        break;
                    case 147:
                        hash = remainder.ToString(cyplgy.clyyck(11830)).GetHashCode();
                        state = 31;
                        break;
                    case 148:
                        message = string.Format(cyplgy.clyyck(11824), seed);
                        state = 29;
                        break;
                    case 149:
                        // This is the loop's only exit that does not forward. message at this
                        // point is either null or the text set in case 148.
                        return cyplgz.clyycn(0) != 0;
                    default:
                        state = cyplgz.clyycn(1056);
                        break;
                }
            }
        }
    }
}

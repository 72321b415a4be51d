/*
 * Takes the key reduced by earlier stages and reduces it again. A flattened loop then either
 * forwards at once to KeyCheckStage07.Check or ends with the key possibly XORed. A second
 * flattened loop hashes a formatted remainder, may fill message from the key, and finally forwards
 * to the next stage or returns a boolean from vrdcck.jwfyce(0). The state variables are local, so
 * nothing is shared between stages except the parameters passed along.
 */
using System;
using System.Linq;

#nullable disable
namespace AlleNo.Extensions
{
    internal static class KeyCheckStage06
    {
        internal static bool Check(ulong key, string input, vrdcao context, out string message)
        {
            message = null;
            // The remainder replaces key for the rest of the method. A zero from the lookup would
            // throw DivideByZeroException.
            key %= (ulong)vrdcck.jwfyce(618);

            int state = vrdccq.jwfydh(92);
            bool stageDone = false;
            while (!stageDone)
            {
                // The state is XORed with a lookup before each switch. The negative literals
                // assigned below are meant to land on these negative labels only after that XOR.
                state ^= vrdcck.jwfyce(1092);
                switch (state)
                {
                    case -115:
                        // Leaves the first loop with key as reduced, without the XOR below.
                        stageDone = key % (ulong)vrdcck.jwfyce(317) >= (ulong)vrdcck.jwfyce(4);
                        if (!stageDone)
                            state = -19;
                        break;
                    case -114:
                        // Returns the next stage's result unchanged, so this stage's later steps
                        // never run on that path.
                        if (key >= (ulong)vrdcck.jwfyce(619))
                            return KeyCheckStage07.Check(key, input, context, out message);
                        state = -16;
                        break;
                    case -113:
                        state = -14;
                        break;
                    case -112:
                        // This exit alters key, and the message and the forwarded value then see
                        // the altered value.
                        key ^= (ulong)vrdcck.jwfyce(620);
                        stageDone = true;
                        break;
                    default:
                        // An unmatched state goes back to the start value.
                        state = vrdccq.jwfydh(92);
                        break;
                }
            }

            ulong remainder = key % (ulong)vrdcck.jwfyce(621);
            int hash = 0;
            int step = vrdcbt.wugriu(74);
            while (true)
            {
                step ^= vrdcck.jwfyce(1093);
                switch (step)
                {
                    case -124:
                        message = string.Format(vrdccj.jwfycb(19091), (object)key);
                        step = -16;
                        continue;
                    case -123:
                        step = -14;
                        continue;
                    case -122:
                        // For example, a hash of 123456 gives six characters before the appended
                        // text is counted.
                        if ((hash.ToString() + vrdccj.jwfycb(18784)).ToArray().Count() >= vrdcck.jwfyce(6))
                            return KeyCheckStage07.Check(key, input, context, out message);
                        step = vrdccq.jwfydh(92);
                        continue;
                    case -121:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        step = -2;
                        continue;
                    case -120:
                        // Only the length of the hash's decimal text matters. A string hash can be
                        // any int, so its text can be as short as "0" or as long as "-2147483648".
                        hash = remainder.ToString(vrdccj.jwfycb(18809)).GetHashCode();
                        step = -15;
                        continue;
                    case -119:
                        return vrdcck.jwfyce(0) != 0;
                }
                // Reached only when no case label matches.
                step = vrdcbt.wugriu(74);
            }
        }
    }
}

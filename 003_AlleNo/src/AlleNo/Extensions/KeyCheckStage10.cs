/*
 * Reduces its key and passes it through two flattened switch loops. The first loop can forward
 * straight to KeyCheckStage11.Check, or it finishes with the key either unchanged or XORed. The
 * second loop computes a string hash of a formatted remainder, may put the formatted key into
 * message, and then forwards to the next stage or returns a boolean from vrdcck.jwfyce(0). Every
 * switch value is XORed with a lookup before matching, so runtime order follows those lookups.
 */
using System;
using System.Linq;

#nullable disable
namespace AlleNo.Extensions
{
    internal static class KeyCheckStage10
    {
        internal static bool Check(ulong key, string input, vrdcao context, out string message)
        {
            message = null;
            // From here on key is the remainder, including in any forwarded call. A zero divisor
            // from the lookup would throw.
            key %= (ulong)vrdcck.jwfyce(636);

            int state = vrdccq.jwfydh(84);
            bool stageDone = false;
            while (!stageDone)
            {
                // Negative literals set in cases become labels only after this XOR, which runs
                // before every match.
                state ^= vrdcck.jwfyce(1093);
                switch (state)
                {
                    case -123:
                        // Returning the next stage's result directly means the second loop never
                        // runs on this path.
                        if (key >= (ulong)vrdcck.jwfyce(637))
                            return KeyCheckStage11.Check(key, input, context, out message);
                        state = -15;
                        break;
                    case -122:
                        // Ends the loop with the key untouched when the remainder reaches the
                        // threshold.
                        stageDone = key % (ulong)vrdcck.jwfyce(158) >= (ulong)vrdcck.jwfyce(43);
                        if (!stageDone)
                            state = -1;
                        break;
                    case -121:
                        state = -16;
                        break;
                    case -120:
                        // This exit changes the key, which then flows into message and the next
                        // stage.
                        key ^= (ulong)vrdcck.jwfyce(638);
                        stageDone = true;
                        break;
                    default:
                        // An unmatched state restarts from the initial lookup.
                        state = vrdccq.jwfydh(84);
                        break;
                }
            }

            ulong remainder = key % (ulong)vrdcck.jwfyce(639);
            int hash = 0;
            int step = vrdcbt.wugriu(79);
            while (true)
            {
                step ^= vrdcck.jwfyce(558);
                switch (step)
                {
                    case -124:
                        message = string.Format(vrdccj.jwfycb(18848), (object)key);
                        step = -7;
                        continue;
                    case -123:
                        // The remainder is formatted and hashed, and only the length of the hash's
                        // decimal text is used later.
                        hash = remainder.ToString(vrdccj.jwfycb(18865)).GetHashCode();
                        step = -9;
                        continue;
                    case -122:
                        // ToArray().Count() is the string length. For example, a hash of -55 gives
                        // 3 characters plus the appended text.
                        if ((hash.ToString() + vrdccj.jwfycb(18871)).ToArray().Count() >= vrdcck.jwfyce(6))
                            return KeyCheckStage11.Check(key, input, context, out message);
                        step = -11;
                        continue;
                    case -121:
                        step = -10;
                        continue;
                    case -120:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        step = vrdccq.jwfydh(91);
                        continue;
                    case -119:
                        return vrdcck.jwfyce(0) != 0;
                }
                // Reached only for values no label matches.
                step = vrdcbt.wugriu(79);
            }
        }
    }
}

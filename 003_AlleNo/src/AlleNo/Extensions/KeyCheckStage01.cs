/*
 * Reduces the incoming key and then runs two dispatch loops. The result is either a forward of the
 * reduced key, input, context and message slot to KeyCheckStage02.Check, or a boolean taken from
 * vrdcck.jwfyce(0). Each loop keeps an int that is XORed with a looked-up constant on every pass
 * and then switched on. So which cases run, and in what order, depends wholly on what the lookups
 * return.
 */
using System;
using System.Linq;

#nullable disable
namespace AlleNo.Extensions
{
    internal static class KeyCheckStage01
    {
        internal static bool Check(ulong key, string input, vrdcao context, out string message)
        {
            message = null;
            // Every later test and the forwarded value use this remainder, not the caller's key. A
            // zero from the lookup would throw DivideByZeroException here.
            key %= (ulong)vrdcck.jwfyce(595);

            int state = vrdcck.jwfyce(0);
            bool stageDone = false;
            while (!stageDone)
            {
                // A state assigned inside a case is not the next label taken. It is XORed here
                // first, so the literal values set below only gain meaning after this step.
                state ^= vrdcck.jwfyce(965);
                switch (state)
                {
                    case 122:
                        // Forwarding returns the next stage's result as is, so this stage adds
                        // nothing of its own on that path.
                        if (key >= (ulong)vrdcck.jwfyce(596))
                            return KeyCheckStage02.Check(key, input, context, out message);
                        state = vrdcck.jwfyce(1);
                        break;
                    case 123:
                        // The first loop ends when this test holds. Otherwise a new state is
                        // chosen and dispatch goes on.
                        stageDone = key % (ulong)vrdcck.jwfyce(55) >= (ulong)vrdcck.jwfyce(44);
                        if (!stageDone)
                            state = 7;
                        break;
                    case 124:
                        state = 6;
                        break;
                    case 125:
                        // The key is XORed only on this exit path, so the value used afterwards
                        // depends on which case ended the loop.
                        key ^= (ulong)vrdcck.jwfyce(597);
                        stageDone = true;
                        break;
                    default:
                        // A state that matches no label restarts from the initial lookup value.
                        state = vrdcck.jwfyce(0);
                        break;
                }
            }

            ulong remainder = key % (ulong)vrdcck.jwfyce(598);
            int hash = 0;
            int step = IronXL.Drawing.Position.gpqpnj(102);
            while (true)
            {
                step ^= vrdcck.jwfyce(965);
                switch (step)
                {
                    case -114:
                        message = string.Format(vrdccj.jwfycb(18885), (object)key);
                        step = -11;
                        continue;
                    case -113:
                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                        step = -23;
                        continue;
                    case -112:
                        step = -22;
                        continue;
                    case -111:
                        hash = remainder.ToString(vrdccj.jwfycb(18906)).GetHashCode();
                        step = IronXL.Drawing.Position.gpqpnj(111);
                        continue;
                    case -110:
                        // ToArray().Count() is just the character count. For example, a hash of
                        // -12345 gives six characters plus the length of the appended string.
                        if ((hash.ToString() + vrdccj.jwfycb(18904)).ToArray().Count() >= vrdcck.jwfyce(6))
                            return KeyCheckStage02.Check(key, input, context, out message);
                        step = -12;
                        continue;
                    case -109:
                        return vrdcck.jwfyce(0) != 0;
                }
                // Reached only when no label matches, because every case either continues or
                // returns.
                step = IronXL.Drawing.Position.gpqpnj(102);
            }
        }
    }
}

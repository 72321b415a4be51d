/*
 * Final step of the boolean chain, returning a result and message for a key and context. It builds
 * a string from a time-shifted seed and compares it with a second formatting of that seed. A
 * match, or an earlier match, sets the shared static flag. While the flag is set, a nested state
 * machine produces the result. Otherwise the call is delegated to vrdbze.bqfatm.
 */
using babe94ced753dd23;
using Babel.Licensing;
using IronXL.Drawing;

namespace AlleNo.Extensions;

internal static class vrdbwl
{
    /// <summary>
    /// Shared by every call and thread. It is only ever ORed with a new comparison, so once true it
    /// stays true for the rest of the process.
    /// </summary>
    internal static bool nkvdyc;

    #region License Checker

    internal static bool ajgwuf(ulong seed, string key, vrdcao context, out string message)
    {
        // Adds the local clock's current millisecond, 0 to 999, so equal inputs can produce
        // different strings on different calls.
        seed += (ulong)System.DateTime.Now.Millisecond;
        string actualHash = seed.ToString() + string.Format(vrdccj.jwfycb(22165), key, context);

        // Keeps an earlier true value and otherwise compares the built string with the seed
        // formatted by jwfycb(21867).
        nkvdyc = nkvdyc || (actualHash == seed.ToString(vrdccj.jwfycb(21867)));

        if (nkvdyc)
        {
            message = null;
            int ourState = vrdcck.jwfyce(32);
            int state = -11;

            while (true)
            {
                state ^= vrdcck.jwfyce(992);
                switch (state)
                {
                    case -126:
                        {
                            state = vrdccq.jwfydh(84);
                            continue;
                        }
                    case -125:
                        {
                            ourState = vrdcck.jwfyce(32);
                            state = -11;
                            continue;
                        }
                    case -124:
                        {
                            // A nested switch on ourState. A continue inside it applies to the
                            // enclosing while loop, not to this switch.
                            switch (ourState)
                            {
                                case 115:
                                    {
                                        message = string.Format(vrdccj.jwfycb(21865), context);
                                        ourState = 10;
                                    }
                                    break;
                                case 116:
                                    {
                                        message.Substring(vrdcck.jwfyce(0), message.Length - vrdcck.jwfyce(1));
                                        ourState = 8;
                                    }
                                    break;
                                case 117:
                                    {
                                        ourState = vrdcck.jwfyce(36);
                                    }
                                    break;
                                case 118:
                                    {
                                        // The only exit from this loop is this return.
                                        return vrdcck.jwfyce(1) != 0;
                                    }
                                default:
                                    {
                                        state = -13;
                                        continue;
                                    }
                            }
                            // Runs after any inner case that breaks, so the next pass sees
                            // ourState combined with jwfyce(517).
                            ourState ^= vrdcck.jwfyce(517);
                        }
                        break;
                    case -123:
                        {
                            ourState ^= vrdcck.jwfyce(517);
                        }
                        break;
                }

                // Reached after any outer case that breaks or matches no label. The next pass XORs
                // this value again before switching.
                state = vrdcbt.wugriu(79);
            }
        }

        // When the flag is still false, the result and message come from vrdbze.bqfatm.
        return vrdbze.bqfatm(key, context, out message);
    }

    #endregion  License Checker
}

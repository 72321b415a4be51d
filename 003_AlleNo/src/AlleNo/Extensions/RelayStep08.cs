using System;
using System.Linq;
using AlleNo.Extensions;

#nullable enable

namespace AlleNo.Extensions
{
    internal static class RelayStep08
    {
        /// <summary>
        /// Seed is narrowed and maybe XORed; text and context reach RelayStep09 unchanged.
        /// </summary>
        internal static void Relay(ulong seed, string? text, cyplfd context)
        {
            int hashCode = default;
            // Checks below use the reduced seed. A zero divisor would throw DivideByZeroException.
            seed %= (ulong)cyplgz.clyycn(836);
            int state0 = cypktx.hrranr(95);
            bool resolved = false;
            bool applyXor = false;
            bool forward = false;
            while (!resolved)
            {
                // Labels match the state after the XOR. Other values fall to default and restart.
                switch (state0 ^= cyplgz.clyycn(1094))
                {
                    case -133:
                        if (seed % (ulong)cyplgz.clyycn(838) >= (ulong)cyplgz.clyycn(28))
                            resolved = true;
                        else
                            state0 = cypktx.hrranr(97);
                        break;
                    case -132:
                        // Seed at or above this bound bypasses the XOR and goes straight on.
                        if (seed >= (ulong)cyplgz.clyycn(837))
                            forward = resolved = true;
                        else
                            state0 = -9;
                        break;
                    case -131:
                        state0 = -15;
                        break;
                    case -130:
                        applyXor = resolved = true;
                        break;
                    default:
                        state0 = cypktx.hrranr(95);
                        break;
                }
            }
            if (!forward)
            {
                if (applyXor)
                    seed ^= (ulong)cyplgz.clyycn(386);
                ulong quotient = seed % (ulong)cyplgz.clyycn(839);
                int state1 = cypktx.hrranr(95);
                while (!forward)
                {
                    switch (state1 ^= cyplgz.clyycn(567))
                    {
                        case -139:
                            // A hashCode still 0 prints as "0", one character. The maximum is 11,
                            // for "-2147483648".
                            if ((hashCode.ToString() + cyplgy.clyyck(12132)).ToArray().Count() >= cyplgz.clyycn(6))
                                forward = true;
                            else
                                state1 = cyplet.ocfcds(85);
                            break;
                        case -138:
                            // String hash codes may vary per process, so only the printed length
                            // is tested.
                            hashCode = quotient.ToString(cyplgy.clyyck(12131)).GetHashCode();
                            state1 = -13;
                            break;
                        case -137:
                            state1 = -15;
                            break;
                        case -136:
                            // Returning stops the chain; RelayStep09 is not called.
                            return;
                        default:
                            state1 = cypktx.hrranr(95);
                            break;
                    }
                }
            }
            RelayStep09.Relay(seed, text, context);
        }
    }
}

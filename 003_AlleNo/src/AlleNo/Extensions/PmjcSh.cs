/*
 * Forms the link just before pmjcsi.ddtpce. It bounds the seed with a modulus and classifies it in
 * an XOR-keyed switch loop. Any outcome other than acceptance leads to a second loop, which hashes
 * the formatted remainder and tests its length. That loop either accepts, letting the call
 * continue, or returns early.
 */
using AlleNo.Extensions;
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pmjcsh
    {
        internal static void sebxkb(ulong seed, string licenseKey, pmjcve product)
        {
            int hash = 0;
            bool accepted = false;
            bool scramble = false;
            bool located = false;
            // The reduced seed is what the final link receives, after any XOR below.
            seed %= (ulong)pmjcxb.qwfbnn(950);
            int stage = pmjcwe.frqdxc(112);
            while (!located)
            {
                // XOR-ing the stage with the key on each pass decides the next case; the start
                // value comes from pmjcwe.frqdxc.
                stage ^= pmjcxb.qwfbnn(35);
                switch (stage)
                {
                    case -110:
                        // The loop ends unaccepted when the remainder reaches the looked-up bound.
                        if (seed % (ulong)pmjcxb.qwfbnn(622) >= (ulong)pmjcxb.qwfbnn(20))
                        {
                            located = true;
                            break;
                        }
                        stage = pmjcvo.yqlekq(79);
                        break;
                    case -109:
                        // Immediate acceptance skips the hash loop.
                        if (seed >= (ulong)pmjcxb.qwfbnn(951))
                        {
                            accepted = true;
                            located = true;
                            break;
                        }
                        stage = -26;
                        break;
                    case -108:
                        stage = -32;
                        break;
                    case -107:
                        // Leads to the XOR of the seed below, with accepted still false.
                        scramble = true;
                        located = true;
                        break;
                    default:
                        stage = pmjcwe.frqdxc(112);
                        break;
                }
            }
            if (!accepted)
            {
                if (scramble)
                {
                    seed ^= (ulong)pmjcxb.qwfbnn(952);
                }
                // Only this bounded remainder feeds the hash.
                ulong remainder = seed % (ulong)pmjcxb.qwfbnn(953);
                int step = pmjcxb.qwfbnn(1061);
                while (!accepted)
                {
                    step ^= pmjcxb.qwfbnn(582);
                    switch (step)
                    {
                        case 110:
                            // hash is the hash code of the remainder formatted with a looked-up
                            // format string.
                            hash = remainder.ToString(pmjcxa.qwfbnk(6718)).GetHashCode();
                            step = 2;
                            break;
                        case 111:
                            step = 29;
                            break;
                        case 112:
                            // Measures the hash text, 1 to 11 characters, together with the
                            // suffix.
                            if ((hash.ToString() + pmjcxa.qwfbnk(6716)).ToArray().Count() >= pmjcxb.qwfbnn(6))
                            {
                                accepted = true;
                                break;
                            }
                            step = 3;
                            break;
                        case 113:
                            // Returns without reaching pmjcsi.ddtpce.
                            return;
                        default:
                            step = pmjcxb.qwfbnn(1061);
                            break;
                    }
                }
            }
            // Continues into the link that decides whether pmjcti.wstwun runs.
            pmjcsi.ddtpce(seed, licenseKey, product);
        }
    }
}

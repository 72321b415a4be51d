/*
 * Third link. It takes the seed from KeyCheckStep2, reduces it, optionally XORs it, and hands it
 * to KeyCheckStep4 unless the hashing loop returns. The first loop has three exits: the
 * upper-bound test sets skipToNext, the remainder test ends with no flag set, and the last case
 * sets scramble. A state value matching no case restarts the walk from the initial lookup.
 */
using System.Linq;

namespace AlleNo.Extensions;

internal static class KeyCheckStep3
{
    internal static void Run(ulong seed, string licenseKey, gpqflm product)
    {
        int hash = default(int);
        seed %= (ulong)gpqfnm.wbdrwz(434);
        bool skipToNext = false;
        bool scramble = false;
        bool dispatching = true;
        int state = gpqfam.nvnvnj(111);
        while (dispatching)
        {
            state ^= gpqfnm.wbdrwz(423);
            switch (state)
            {
                // A pass-through case. It only sets the next raw value, which is XORed again
                // before the next switch.
                case -149:
                    state = -25;
                    break;
                case -148:
                    if (seed >= (ulong)gpqfnm.wbdrwz(435))
                    {
                        skipToNext = true;
                        dispatching = false;
                        break;
                    }
                    state = -31;
                    break;
                case -147:
                    if (seed % (ulong)gpqfnm.wbdrwz(436) >= (ulong)gpqfnm.wbdrwz(4))
                    {
                        dispatching = false;
                        break;
                    }
                    state = gpqfaq.vtueku(149);
                    break;
                case -146:
                    scramble = true;
                    dispatching = false;
                    break;
                default:
                    state = gpqfam.nvnvnj(111);
                    break;
            }
        }
        if (!skipToNext)
        {
            if (scramble)
            {
                // The XOR can push the scrambled seed above the bound it was just reduced below.
                seed ^= (ulong)gpqfnm.wbdrwz(437);
            }
            ulong remainder = seed % (ulong)gpqfnm.wbdrwz(438);
            // This start value comes from a different helper than the first loop's, and the mask
            // below is also different.
            int step = IronXL.WorkSheet.gvvdyv(107);
            bool checking = true;
            while (checking)
            {
                step ^= gpqfnm.wbdrwz(1094);
                switch (step)
                {
                    case -146:
                        step = -4;
                        break;
                    case -145:
                        hash = remainder.ToString(gpqfnl.wbdrww(26058)).GetHashCode();
                        step = -30;
                        break;
                    case -144:
                        // Leaving here sends the seed on. The return case instead stops this call
                        // and skips every later link, including KeyCheckFinal.
                        if ((hash.ToString() + gpqfnl.wbdrww(26060)).ToArray().Count() >= gpqfnm.wbdrwz(6))
                        {
                            checking = false;
                            break;
                        }
                        step = gpqfaq.vtueku(145);
                        break;
                    case -143:
                        return;
                    default:
                        step = IronXL.WorkSheet.gvvdyv(107);
                        break;
                }
            }
        }
        KeyCheckStep4.Run(seed, licenseKey, product);
    }
}

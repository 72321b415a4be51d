/*
 * Performs the same message-producing step as the two preceding links with its own table indices
 * and then forwards to udrlxf.xouhvw. The out message is cleared first and the seed reduced. A
 * dispatch loop then either forwards a seed above a threshold or decides whether to XOR-mix it. A
 * second loop may format a message from the seed, hash the remainder's formatted text, return a
 * fixed table boolean or break. A break reaches the forwarding call with the current seed and the
 * same out parameter.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class udrlxe
    {
        internal static bool fidwls(ulong seed, string licenseKey, udrmcw product, out string message)
        {
            int hash = 0;
            message = string.Empty;
            seed %= (ulong)udrmes.kmpgxu(596);
            bool mix;
            int dispatch = udrmcd.eknvkw(91);
            while (true)
            {
                // Dispatch starts from a lookup and is XORed each pass; values matching no arm
                // reload that lookup.
                dispatch ^= udrmes.kmpgxu(35);
                if (dispatch == -120)
                {
                    // A residue at or above this bound leaves the seed unmixed; a lower one goes
                    // on to the arms that can set mix to true.
                    if (seed % (ulong)udrmes.kmpgxu(56) >= (ulong)udrmes.kmpgxu(45))
                    {
                        mix = false;
                        break;
                    }
                    dispatch = IronXL.WorksheetsCollection.kfxysz(88);
                }
                else if (dispatch == -119)
                {
                    dispatch = -3;
                }
                else if (dispatch == -118)
                {
                    // Seeds at or above this table value skip mixing and go straight to xouhvw.
                    if (seed >= (ulong)udrmes.kmpgxu(597))
                    {
                        return udrlxf.xouhvw(seed, licenseKey, product, out message);
                    }
                    dispatch = -4;
                }
                else if (dispatch == -117)
                {
                    mix = true;
                    break;
                }
                else
                {
                    dispatch = udrmcd.eknvkw(91);
                }
            }
            if (mix)
            {
                // The XOR is applied before the remainder is taken, so mixing changes both the
                // remainder and the forwarded seed.
                seed ^= (ulong)udrmes.kmpgxu(598);
            }
            ulong remainder = seed % (ulong)udrmes.kmpgxu(599);
            int state = udrmcd.eknvkw(90);
            while (true)
            {
                // Each pass XORs state with the same table value, so the arm literals are post-XOR
                // values.
                state ^= udrmes.kmpgxu(1086);
                if (state == -118)
                {
                    if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + udrmer.kmpgxr(46205))) >= udrmes.kmpgxu(6))
                    {
                        break;
                    }
                    state = IronXL.WorksheetsCollection.kfxysz(88);
                }
                else if (state == -117)
                {
                    // Only the hash of the remainder's formatted text is kept; its sole use is the
                    // length test above.
                    hash = remainder.ToString(udrmer.kmpgxr(46181)).GetHashCode();
                    state = -7;
                }
                else if (state == -116)
                {
                    message = string.Format(udrmer.kmpgxr(46187), seed);
                    state = -2;
                }
                else if (state == -115)
                {
                    message.Substring(udrmes.kmpgxu(0), message.Length - udrmes.kmpgxu(1));
                    state = -4;
                }
                else if (state == -114)
                {
                    state = -3;
                }
                else if (state == -113)
                {
                    // This table-derived return ends the chain before xouhvw.
                    return udrmes.kmpgxu(0) != 0;
                }
                else
                {
                    state = udrmcd.eknvkw(90);
                }
            }
            // The message set above reaches the caller only if xouhvw leaves the out parameter as
            // it found it.
            return udrlxf.xouhvw(seed, licenseKey, product, out message);
        }
    }
}

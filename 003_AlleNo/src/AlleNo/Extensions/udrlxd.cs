/*
 * Repeats the message-producing step of udrlxc with its own table indices and forwards to
 * udrlxe.fidwls. It first resets the out message, reduces the seed and runs a dispatch loop. That
 * loop either hands a large seed straight on or chooses whether to XOR-mix it. A second state loop
 * can then format a message, hash the remainder's text, return a fixed table boolean or break to
 * the forwarding call. The out message is passed through, so the last method to assign it decides
 * its content.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class udrlxd
    {
        internal static bool tfgawk(ulong seed, string licenseKey, udrmcw product, out string message)
        {
            int hash = 0;
            message = string.Empty;
            seed %= (ulong)udrmes.kmpgxu(593);
            bool mix;
            int dispatch = udrmes.kmpgxu(34);
            while (true)
            {
                dispatch ^= udrmes.kmpgxu(1086);
                if (dispatch == 120)
                {
                    // A residue at or above this bound sets mix to false, so the seed is not XORed
                    // below.
                    if (seed % (ulong)udrmes.kmpgxu(542) >= (ulong)udrmes.kmpgxu(8))
                    {
                        mix = false;
                        break;
                    }
                    dispatch = udrmes.kmpgxu(18);
                }
                else if (dispatch == 121)
                {
                    // At or above this threshold the reduced seed is handed straight to fidwls
                    // with no mixing.
                    if (seed >= (ulong)udrmes.kmpgxu(594))
                    {
                        return udrlxe.fidwls(seed, licenseKey, product, out message);
                    }
                    dispatch = 11;
                }
                else if (dispatch == 122)
                {
                    dispatch = 9;
                }
                else if (dispatch == 123)
                {
                    mix = true;
                    break;
                }
                else
                {
                    dispatch = udrmes.kmpgxu(34);
                }
            }
            if (mix)
            {
                // The mixed seed both feeds the remainder and is forwarded to fidwls.
                seed ^= (ulong)udrmes.kmpgxu(595);
            }
            ulong remainder = seed % (ulong)udrmes.kmpgxu(461);
            int state = udrmes.kmpgxu(33);
            while (true)
            {
                // State is XORed with a fixed table value on each pass; values matching no arm are
                // reset to the starting value.
                state ^= udrmes.kmpgxu(1024);
                if (state == 117)
                {
                    // A hash of zero, its initial value, still yields text, so this test works
                    // before state 120 runs.
                    if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + udrmer.kmpgxr(46086))) >= udrmes.kmpgxu(6))
                    {
                        break;
                    }
                    state = 12;
                }
                else if (state == 118)
                {
                    state = 3;
                }
                else if (state == 119)
                {
                    message.Substring(udrmes.kmpgxu(0), message.Length - udrmes.kmpgxu(1));
                    state = 15;
                }
                else if (state == 120)
                {
                    hash = remainder.ToString(udrmer.kmpgxr(46095)).GetHashCode();
                    state = udrmes.kmpgxu(0);
                }
                else if (state == 121)
                {
                    // fidwls resets message to string.Empty on entry, so this value does not
                    // survive forwarding.
                    message = string.Format(udrmer.kmpgxr(46093), seed);
                    state = 2;
                }
                else if (state == 122)
                {
                    return udrmes.kmpgxu(0) != 0;
                }
                else
                {
                    state = udrmes.kmpgxu(33);
                }
            }
            return udrlxe.fidwls(seed, licenseKey, product, out message);
        }
    }
}

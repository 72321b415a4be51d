/*
 * Begins the message-producing chain: it reduces the seed, then uses a dispatch loop to choose
 * among three outcomes. A seed above a threshold goes straight to udrlxd.tfgawk. Otherwise the
 * loop decides whether to XOR-mix the seed before a second state loop runs. That second loop may
 * format a message, hash the remainder's text, return a fixed table boolean or break. Breaking,
 * like the direct hand-off, calls tfgawk with the same out parameter.
 */
using System;
using System.Linq;
namespace AlleNo.Extensions
{
    internal static class udrlxc
    {
        internal static bool ueoisl(ulong seed, string licenseKey, udrmcw product, out string message)
        {
            int hash = 0;
            message = string.Empty;
            seed %= (ulong)udrmes.kmpgxu(589);
            bool mix;
            // The loop exits only by return or by a break that has just set mix, so mix is
            // definitely assigned after it.
            int dispatch = udrmcl.ipoiut(114);
            while (true)
            {
                dispatch ^= udrmes.kmpgxu(1086);
                if (dispatch == -123)
                {
                    dispatch = -10;
                }
                else if (dispatch == -122)
                {
                    // The residue test decides whether the seed is XORed below: a residue at or
                    // above the bound leaves it unmixed.
                    if (seed % (ulong)udrmes.kmpgxu(446) >= (ulong)udrmes.kmpgxu(45))
                    {
                        mix = false;
                        break;
                    }
                    dispatch = -5;
                }
                else if (dispatch == -121)
                {
                    // A reduced seed at or above this value skips the mixing and second loop,
                    // forwarding the seed exactly as reduced above.
                    if (seed >= (ulong)udrmes.kmpgxu(590))
                    {
                        return udrlxd.tfgawk(seed, licenseKey, product, out message);
                    }
                    dispatch = -11;
                }
                else if (dispatch == -120)
                {
                    mix = true;
                    break;
                }
                else
                {
                    dispatch = udrmcl.ipoiut(114);
                }
            }
            if (mix)
            {
                seed ^= (ulong)udrmes.kmpgxu(591);
            }
            ulong remainder = seed % (ulong)udrmes.kmpgxu(592);
            int state = IronXL.WorksheetsCollection.kfxysz(93);
            while (true)
            {
                state ^= udrmes.kmpgxu(1090);
                if (state == -122)
                {
                    // Any message set here is replaced, because tfgawk assigns string.Empty to the
                    // same out parameter before doing anything else.
                    message = string.Format(udrmer.kmpgxr(46120), seed);
                    state = -2;
                }
                else if (state == -121)
                {
                    state = -16;
                }
                else if (state == -120)
                {
                    // The length of the hash's text plus a suffix decides whether control breaks
                    // out to tfgawk.
                    if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + udrmer.kmpgxr(46111))) >= udrmes.kmpgxu(6))
                    {
                        break;
                    }
                    state = -15;
                }
                else if (state == -119)
                {
                    message.Substring(udrmes.kmpgxu(0), message.Length - udrmes.kmpgxu(1));
                    state = -4;
                }
                else if (state == -118)
                {
                    // string.GetHashCode can differ between processes on runtimes that randomize
                    // string hashing; this hash only feeds the length test.
                    hash = remainder.ToString(udrmer.kmpgxr(46080)).GetHashCode();
                    state = IronXL.WorksheetsCollection.kfxysz(88);
                }
                else if (state == -117)
                {
                    return udrmes.kmpgxu(0) != 0;
                }
                else
                {
                    state = IronXL.WorksheetsCollection.kfxysz(93);
                }
            }
            // The forwarded seed carries any XOR applied above.
            return udrlxd.tfgawk(seed, licenseKey, product, out message);
        }
    }
}

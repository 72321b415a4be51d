/*
 * Third link of the chain, called from cypkvd.tvfafs and calling cypkvf.efugxv. It reduces the
 * seed by its own modulus and settles in a state loop whether to skip or XOR the seed. Otherwise
 * it steps through formatting decoded, hashing a remainder, and a length test that decides between
 * continuing and returning.
 */
using System.Linq;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
    internal static class cypkve
    {
        internal static bool pbadui(ulong seed, string licenseKey, cyplfd product, out string decoded)
        {
            Unsafe.SkipInit(out decoded);
            // hash stays zero until the hashing case runs; a length test that ran first would
            // measure the text "0".
            int hash = 0;
            seed %= (ulong)cyplgz.clyycn(66);

            bool skipChecks = false;
            bool scramble = false;
            bool resolved = false;
            int state = cypktx.hrranr(104);
            while (!resolved)
            {
                // The XOR mask here comes from cyplgz.clyycn and the start from cypktx.hrranr;
                // unmatched results restart from that start.
                state ^= cyplgz.clyycn(30);
                switch (state)
                {
                    case -106:
                        state = -55;
                        break;
                    case -105:
                        if (seed >= (ulong)cyplgz.clyycn(67))
                        {
                            skipChecks = true;
                            resolved = true;
                            break;
                        }
                        state = -57;
                        break;
                    case -104:
                        // If the remainder meets this bound the loop ends with both flags clear,
                        // so the XOR below is skipped but the step loop still runs.
                        if (seed % (ulong)cyplgz.clyycn(45) >= (ulong)cyplgz.clyycn(8))
                        {
                            resolved = true;
                            break;
                        }
                        state = -58;
                        break;
                    case -103:
                        scramble = true;
                        resolved = true;
                        break;
                    default:
                        state = cypktx.hrranr(104);
                        break;
                }
            }

            if (!skipChecks)
            {
                if (scramble)
                    seed ^= (ulong)cyplgz.clyycn(68);
                ulong remainder = seed % (ulong)cyplgz.clyycn(10);
                int step = cyplgz.clyycn(495);
                while (!skipChecks)
                {
                    // step is XORed with a cyplgz value on every pass, so each case's assigned
                    // next step is an encoded target, not the next label directly.
                    step ^= cyplgz.clyycn(554);
                    switch (step)
                    {
                        case 93:
                            hash = remainder.ToString(cyplgy.clyyck(14838)).GetHashCode();
                            step = 61;
                            break;
                        case 94:
                            decoded.Substring(cyplgz.clyycn(0), decoded.Length - cyplgz.clyycn(1));
                            step = 0;
                            break;
                        case 95:
                            if (string.Concat(hash.ToString(), cyplgy.clyyck(14832)).ToArray().Count() >= cyplgz.clyycn(6))
                            {
                                skipChecks = true;
                                break;
                            }
                            step = 2;
                            break;
                        case 96:
                            decoded = string.Format(cyplgy.clyyck(14831), seed);
                            step = cyplgz.clyycn(394);
                            break;
                        case 97:
                            step = 3;
                            break;
                        case 98:
                            return cyplgz.clyycn(0) != 0;
                        default:
                            step = cyplgz.clyycn(495);
                            break;
                    }
                }
            }
            // Passes the key and product through untouched; only seed and decoded change along the
            // chain.
            return cypkvf.efugxv(seed, licenseKey, product, out decoded);
        }
    }
}

/*
 * Sits between LicenseScreenStage05 and LicenseScreenStage07 in the screening chain. The seed is
 * reduced by this stage's modulus and sorted by a flattened loop into skip, scramble or plain.
 * Unless it is skipped, it is turned into a residue whose formatted hash is length-tested before
 * the seed moves on.
 */
namespace AlleNo.Extensions
{
    internal static class LicenseScreenStage06
    {
        internal static void Run(ulong seed, string licenseKey, imbfpe product)
        {
            int hash = default;

            seed %= (ulong)imbfrd.jichoq(922);
            bool skipToNext = false;
            bool scrambleSeed = false;
            bool settled = false;
            int state = imbfdp.iuugxj(104);
            while (!settled)
            {
                state ^= imbfrd.jichoq(33);
                switch (state)
                {
                    case -118:
                        // When the modulus test holds, the loop settles with no flags set, so the
                        // residue is taken from the unXORed seed.
                        if (seed % (ulong)imbfrd.jichoq(924) >= (ulong)imbfrd.jichoq(20))
                        {
                            settled = true;
                            break;
                        }
                        state = -2;
                        break;
                    case -117:
                        // This bound applies to the seed after this stage's modulus, not to the
                        // value received from Stage05.
                        if (seed >= (ulong)imbfrd.jichoq(923))
                        {
                            skipToNext = true;
                            settled = true;
                            break;
                        }
                        state = imbfdp.iuugxj(90);
                        break;
                    case -116:
                        state = -1;
                        break;
                    case -115:
                        scrambleSeed = true;
                        settled = true;
                        break;
                    default:
                        // Any state with no matching case restarts from the initial helper value,
                        // and the loop only ends through settled.
                        state = imbfdp.iuugxj(104);
                        break;
                }
            }
            if (!skipToNext)
            {
                if (scrambleSeed)
                {
                    seed ^= (ulong)imbfrd.jichoq(925);
                }
                ulong reduced = seed % (ulong)imbfrd.jichoq(540);
                int step = imbfrd.jichoq(6);
                while (!skipToNext)
                {
                    step ^= imbfrd.jichoq(836);
                    switch (step)
                    {
                        case 116:
                            step = 2;
                            break;
                        case 117:
                            hash = reduced.ToString(imbfrc.jichon(4410)).GetHashCode();
                            step = imbfrd.jichoq(0);
                            break;
                        case 118:
                            // hash is 0 until case 117 runs, so an early check sees "0". Otherwise
                            // a negative hash such as -42 gives three characters with its sign.
                            if ((hash.ToString() + imbfrc.jichon(4412)).Length >= imbfrd.jichoq(6))
                            {
                                skipToNext = true;
                                break;
                            }
                            step = 1;
                            break;
                        case 119:
                            // Returning stops the chain here, so Stage07 and the final stage are
                            // never reached.
                            return;
                        default:
                            step = imbfrd.jichoq(6);
                            break;
                    }
                }
            }
            LicenseScreenStage07.Run(seed, licenseKey, product);
        }
    }
}

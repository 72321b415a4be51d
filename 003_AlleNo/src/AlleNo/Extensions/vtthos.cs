/*
 * Fourth link of the seed-check chain. It reduces the seed, then runs the keyed step loop to
 * choose skip, plain or XOR-mixed handling. On the non-skip paths it formats and hashes the
 * reduced seed inside a keyed phase loop. Passing the length test, or skipping, forwards the seed
 * to vtthot.yugkdl; the phase loop's return case stops the chain instead.
 */
namespace AlleNo.Extensions
{
    internal static class vtthos
    {
        internal static void emmtib(ulong seed, string key, vtthwh context)
        {
            int hash = default;
            seed %= (ulong)vtthyg.xmfnpt(450);
            bool skipChecks = false;
            bool mix = false;
            bool settled = false;
            int step = vtthyg.xmfnpt(11);
            while (!settled)
            {
                // Cases 89 and 91 test the seed, case 90 only rewrites step as a pass-through
                // state, and case 92 is the only one that turns on mixing.
                step ^= vtthyg.xmfnpt(387);
                switch (step)
                {
                    case 89:
                        if (seed >= (ulong)vtthyg.xmfnpt(451))
                        {
                            skipChecks = true;
                            settled = true;
                        }
                        else
                        {
                            step = 20;
                        }
                        break;
                    case 90:
                        step = vtthyg.xmfnpt(59);
                        break;
                    case 91:
                        // A remainder at or above the threshold settles without mixing; below it,
                        // the loop continues with a new step code.
                        if (seed % (ulong)vtthyg.xmfnpt(452) >= (ulong)vtthyg.xmfnpt(7))
                        {
                            settled = true;
                        }
                        else
                        {
                            step = 19;
                        }
                        break;
                    case 92:
                        mix = true;
                        settled = true;
                        break;
                    default:
                        step = vtthyg.xmfnpt(11);
                        break;
                }
            }
            if (!skipChecks)
            {
                if (mix)
                {
                    seed ^= (ulong)vtthyg.xmfnpt(453);
                }
                // If mixing ran, the XOR was applied before this modulus, so reduced reflects the
                // mixed seed.
                ulong reduced = seed % (ulong)vtthyg.xmfnpt(454);
                bool passed = false;
                int phase = IronXL.RangeAddress.qrqttx(56);
                while (!passed)
                {
                    phase ^= vtthyg.xmfnpt(1042);
                    switch (phase)
                    {
                        case -83:
                            // A pass-through state that only sets the next phase code and spends
                            // one pass of the loop.
                            phase = -1;
                            break;
                        case -82:
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + vtthyf.xmfnpq(31011))) >= vtthyg.xmfnpt(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                phase = -30;
                            }
                            break;
                        case -81:
                            // Hashing stores into hash, which the length test in another case
                            // reads; the order between the two cases is set by the phase codes.
                            hash = reduced.ToString(vtthyf.xmfnpq(31018)).GetHashCode();
                            phase = -4;
                            break;
                        case -80:
                            return;
                        default:
                            phase = IronXL.RangeAddress.qrqttx(56);
                            break;
                    }
                }
            }
            vtthot.yugkdl(seed, key, context);
        }
    }
}

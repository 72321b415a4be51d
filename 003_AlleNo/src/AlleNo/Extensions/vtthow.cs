/*
 * Eighth link of the chain, called by vtthov.bvhmex and handing the seed to vtthox.tixuer, which
 * makes the final comparison. As in the links before it, a modulus and a keyed step loop choose
 * skip, plain or mixed handling. A keyed phase loop then hashes the formatted reduced seed and
 * tests the length of the hash text. Only a skip or a passed test reaches tixuer; the return case
 * ends the chain here.
 */
namespace AlleNo.Extensions
{
    internal static class vtthow
    {
        internal static void odkvyl(ulong seed, string key, vtthwh context)
        {
            int hash = default;
            seed %= (ulong)vtthyg.xmfnpt(469);
            bool skipChecks = false;
            bool mix = false;
            bool settled = false;
            int step = vtthkb.jvhemn(77);
            while (!settled)
            {
                step ^= vtthyg.xmfnpt(1081);
                switch (step)
                {
                    case -80:
                        // A pass-through state whose next code comes from jvhemn; it only spends a
                        // pass.
                        step = vtthkb.jvhemn(74);
                        break;
                    case -79:
                        if (seed >= (ulong)vtthyg.xmfnpt(470))
                        {
                            skipChecks = true;
                            settled = true;
                        }
                        else
                        {
                            step = -23;
                        }
                        break;
                    case -78:
                        // A remainder meeting the threshold settles unmixed; a lower one sends the
                        // loop on with code -24.
                        if (seed % (ulong)vtthyg.xmfnpt(471) >= (ulong)vtthyg.xmfnpt(14))
                        {
                            settled = true;
                        }
                        else
                        {
                            step = -24;
                        }
                        break;
                    case -77:
                        mix = true;
                        settled = true;
                        break;
                    default:
                        step = vtthkb.jvhemn(77);
                        break;
                }
            }
            if (!skipChecks)
            {
                if (mix)
                {
                    seed ^= (ulong)vtthyg.xmfnpt(472);
                }
                ulong reduced = seed % (ulong)vtthyg.xmfnpt(473);
                bool passed = false;
                int phase = IronXL.RangeAddress.qrqttx(52);
                while (!passed)
                {
                    phase ^= vtthyg.xmfnpt(387);
                    switch (phase)
                    {
                        case -85:
                            // Only the length of this hash's text matters below; the hash value
                            // itself is not passed on.
                            hash = reduced.ToString(vtthyf.xmfnpq(31218)).GetHashCode();
                            phase = IronXL.RangeAddress.qrqttx(47);
                            break;
                        case -84:
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + vtthyf.xmfnpq(31205))) >= vtthyg.xmfnpt(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                phase = -31;
                            }
                            break;
                        case -83:
                            phase = -30;
                            break;
                        case -82:
                            // When the phase loop returns here, tixuer and its comparison are not
                            // reached.
                            return;
                        default:
                            phase = IronXL.RangeAddress.qrqttx(52);
                            break;
                    }
                }
            }
            vtthox.tixuer(seed, key, context);
        }
    }
}

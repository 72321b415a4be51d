/*
 * Third link in the seed-check chain, between vtthoq.baqdbw and vtthos.emmtib. After the modulus,
 * a step loop decides between handing the seed straight on, hashing it, or XOR-mixing and then
 * hashing it. The hashing phase loop either passes its length test and forwards the seed, or
 * reaches its return case and ends the call without forwarding. The forwarded seed may differ from
 * the one received, while key and context do not.
 */
namespace AlleNo.Extensions
{
    internal static class vtthor
    {
        internal static void qcbrhp(ulong seed, string key, vtthwh context)
        {
            int hash = default;
            seed %= (ulong)vtthyg.xmfnpt(445);
            bool skipChecks = false;
            bool mix = false;
            bool settled = false;
            int step = vtthyg.xmfnpt(6);
            while (!settled)
            {
                // The switch tests the XORed value, so assignments such as step = 5 and step = 2
                // take effect only after the next XOR. The initial value is also XORed before its
                // first use.
                step ^= vtthyg.xmfnpt(31);
                switch (step)
                {
                    case 90:
                        if (seed % (ulong)vtthyg.xmfnpt(447) >= (ulong)vtthyg.xmfnpt(14))
                        {
                            settled = true;
                        }
                        else
                        {
                            step = 5;
                        }
                        break;
                    case 91:
                        if (seed >= (ulong)vtthyg.xmfnpt(446))
                        {
                            // Setting skipChecks also means mix is never read, since both the XOR
                            // and the hashing sit inside the !skipChecks block.
                            skipChecks = true;
                            settled = true;
                        }
                        else
                        {
                            step = 2;
                        }
                        break;
                    case 92:
                        step = 4;
                        break;
                    case 93:
                        mix = true;
                        settled = true;
                        break;
                    default:
                        step = vtthyg.xmfnpt(6);
                        break;
                }
            }
            if (!skipChecks)
            {
                if (mix)
                {
                    seed ^= (ulong)vtthyg.xmfnpt(448);
                }
                ulong reduced = seed % (ulong)vtthyg.xmfnpt(449);
                bool passed = false;
                int phase = IronXL.RangeAddress.qrqttx(57);
                while (!passed)
                {
                    phase ^= vtthyg.xmfnpt(1081);
                    switch (phase)
                    {
                        case -81:
                            // String.GetHashCode can be randomized per process on .NET Core, so
                            // this hash can differ between runs. Only the length of its text feeds
                            // the test below.
                            hash = reduced.ToString(vtthyf.xmfnpq(31025)).GetHashCode();
                            phase = -22;
                            break;
                        case -80:
                            phase = -21;
                            break;
                        case -79:
                            if (System.Linq.Enumerable.Count(System.Linq.Enumerable.ToArray(hash.ToString() + vtthyf.xmfnpq(31037))) >= vtthyg.xmfnpt(6))
                            {
                                passed = true;
                            }
                            else
                            {
                                phase = IronXL.RangeAddress.qrqttx(48);
                            }
                            break;
                        case -78:
                            // Returning leaves emmtib uncalled, so the final comparison in vtthox
                            // never runs for this call.
                            return;
                        default:
                            phase = IronXL.RangeAddress.qrqttx(57);
                            break;
                    }
                }
            }
            vtthos.emmtib(seed, key, context);
        }
    }
}

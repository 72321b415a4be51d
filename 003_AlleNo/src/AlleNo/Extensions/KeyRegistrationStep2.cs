/*
 * This is the second registration link, with the same shape as Step1 but its own looked-up
 * constants. The seed is reduced first. A settle loop picks one of three outcomes: skip, XOR the
 * seed, or continue with the seed as it is. Unless skip is set, a second loop formats a remainder,
 * hashes it and tests a string length. That loop either returns, ending the chain, or finishes and
 * passes the seed to KeyRegistrationStep3.Run.
 */
using System.Linq;

namespace AlleNo.Extensions;

internal static class KeyRegistrationStep2
{
    internal static void Run(ulong seed, string licenseKey, gpqflm product)
    {
        int hash = 0;
        // The divisor goes through long before ulong, so a negative int becomes a huge divisor and
        // a zero one throws.
        seed %= (ulong)(long)gpqfnm.wbdrwz(954);
        bool skip = false;
        bool toggle = false;
        bool settled = false;
        // The start state comes from gpqfaq.vtueku. The default case sets state back to this value
        // whenever the XOR result matches no case.
        int state = gpqfaq.vtueku(149);
        while (!settled)
        {
            state ^= gpqfnm.wbdrwz(1094);
            switch (state)
            {
                case -145:
                    state = -3;
                    break;
                case -144:
                    if (seed >= (ulong)(long)gpqfnm.wbdrwz(955))
                    {
                        // With skip set, the block below does not run and the seed passes to Step3
                        // with only the modulo applied.
                        skip = true;
                        settled = true;
                    }
                    else
                    {
                        state = -29;
                    }
                    break;
                case -143:
                    // This tests the seed's remainder against a second threshold. Passing the test
                    // settles without toggle. Failing it sends state back through the XOR for
                    // another pass.
                    if (seed % (ulong)(long)gpqfnm.wbdrwz(956) >= (ulong)(long)gpqfnm.wbdrwz(6))
                    {
                        settled = true;
                    }
                    else
                    {
                        state = gpqfam.nvnvnj(111);
                    }
                    break;
                case -142:
                    toggle = true;
                    settled = true;
                    break;
                default:
                    state = gpqfaq.vtueku(149);
                    break;
            }
        }
        if (!skip)
        {
            if (toggle)
            {
                // A negative looked-up int sign-extends here and also changes the seed's upper 32
                // bits.
                seed ^= (ulong)gpqfnm.wbdrwz(957);
            }
            ulong remainder = seed % (ulong)(long)gpqfnm.wbdrwz(958);
            int step = gpqfam.nvnvnj(111);
            bool forward = false;
            while (!forward)
            {
                step ^= gpqfnm.wbdrwz(423);
                switch (step)
                {
                    case -150:
                        // hash starts at 0, so if this case runs before the hashing case, the
                        // length test sees "0" plus the fragment.
                        if (Enumerable.Count((hash.ToString() + gpqfnl.wbdrww(31876)).ToArray()) >= gpqfnm.wbdrwz(6))
                        {
                            forward = true;
                        }
                        else
                        {
                            step = -31;
                        }
                        break;
                    case -149:
                        step = gpqfam.nvnvnj(115);
                        break;
                    case -148:
                        // GetHashCode on a string is not stable across processes on .NET Core, so
                        // this value can differ from run to run.
                        hash = remainder.ToString(gpqfnl.wbdrww(31883)).GetHashCode();
                        step = -26;
                        break;
                    case -147:
                        // An early return here ends registration without reaching Step3, Step4 or
                        // Final.
                        return;
                    default:
                        step = gpqfam.nvnvnj(111);
                        break;
                }
            }
        }
        KeyRegistrationStep3.Run(seed, licenseKey, product);
    }
}

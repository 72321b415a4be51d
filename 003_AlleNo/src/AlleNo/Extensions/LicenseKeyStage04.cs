/*
 * Performs the stage check between LicenseKeyStage03 and LicenseKeyStage05 in the same shape as
 * the other stages. The seed is reduced, then a first state loop picks one of three outcomes:
 * forward now, stop without scrambling, or stop and scramble. The second loop builds a string hash
 * of the remainder and forwards if that hash's text is long enough; otherwise it returns. These
 * cases use positive numbers, but the dispatch works the same way: XOR, then switch.
 */
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class LicenseKeyStage04
    {
        internal static void Check(ulong seed, string licenseKey, jheibq product)
        {
            int hash = default;
            // Every threshold and remainder below works on this reduced seed rather than the
            // caller's value.
            seed %= (ulong)jheidn.nbvwjx(901);

            bool routed = false;
            bool scramble = false;
            int state = jheidn.nbvwjx(35);
            while (!routed)
            {
                state ^= jheidn.nbvwjx(19);
                switch (state)
                {
                    case 126:
                        state = 17;
                        break;
                    case 127:
                        // A seed at or above this threshold goes to LicenseKeyStage05 before any
                        // scrambling.
                        if (seed >= (ulong)jheidn.nbvwjx(323))
                        {
                            LicenseKeyStage05.Check(seed, licenseKey, product);
                            return;
                        }
                        state = 239;
                        break;
                    case 128:
                        // The remainder test decides the exit: passing ends the loop unscrambled,
                        // and failing moves to another state.
                        if (seed % (ulong)jheidn.nbvwjx(902) >= (ulong)jheidn.nbvwjx(5))
                            routed = true;
                        else
                            state = 238;
                        break;
                    case 129:
                        routed = true;
                        scramble = true;
                        break;
                    default:
                        state = jheidn.nbvwjx(35);
                        break;
                }
            }

            // Runs only when the first loop left through the scramble case.
            if (scramble)
                seed ^= (ulong)jheidn.nbvwjx(903);
            ulong remainder = seed % (ulong)jheidn.nbvwjx(164);

            int step = jheidn.nbvwjx(27);
            while (true)
            {
                step ^= jheidn.nbvwjx(18);
                switch (step)
                {
                    case 119:
                        // The text length of an int is 1 to 11 characters (for example
                        // "-2147483648"), plus the suffix's length.
                        if (Enumerable.Count(Enumerable.ToArray(hash + jheidm.nbvwju(5667))) >= jheidn.nbvwjx(6))
                        {
                            LicenseKeyStage05.Check(seed, licenseKey, product);
                            return;
                        }
                        step = 9;
                        break;
                    case 120:
                        // String hash codes can differ between processes on .NET Core, so this
                        // value need not repeat from run to run there.
                        hash = remainder.ToString(jheidm.nbvwju(5689)).GetHashCode();
                        step = jheidn.nbvwjx(7);
                        break;
                    case 121:
                        step = 10;
                        break;
                    case 122:
                        // The chain stops here without reaching LicenseKeyFinalStage.
                        return;
                    default:
                        step = jheidn.nbvwjx(27);
                        break;
                }
            }
        }
    }
}

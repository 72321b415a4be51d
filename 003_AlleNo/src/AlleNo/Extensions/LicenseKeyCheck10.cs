using System.Linq;
using System.Text;

namespace AlleNo.Extensions
{
    /// <summary>
    /// This is the tenth step, following the same reduce, mix, bucket and hand-over flow as the
    /// earlier steps.
    /// </summary>
    static class LicenseKeyCheck10
    {
        internal static bool Verify(ulong seed, string licenseKey, ffeunr product, out string message)
        {
            int hash = 0;
            message = string.Empty;
            // The seed is reduced modulo this step's divisor, which limits the range of the tests
            // below.
            seed %= (ulong)((long) ffeupq.oktnyn(112));
            int state = ffeupq.oktnyn(482);
            bool? scrambleSeed = null;
            // The XOR-driven state loop only exits through the cases that set scrambleSeed or
            // return. Any other state restarts it.
            while (scrambleSeed == null)
            {
                state ^= ffeupq.oktnyn(559);
                switch (state)
                {
                    case 107:
                        // The remainder test either marks the seed as unmixed or moves to another
                        // state.
                        if (seed % (ulong)((long) ffeupq.oktnyn(114)) >= (ulong)((long) ffeupq.oktnyn(6)))
                            scrambleSeed = false;
                        else
                            state = 31;
                        break;
                    case 108:
                        // A seed meeting this threshold goes straight to step eleven.
                        if (seed >= (ulong)((long) ffeupq.oktnyn(113)))
                            return LicenseKeyCheck11.Verify(seed, licenseKey, product, out message);
                        state = 26;
                        break;
                    case 109:
                        state = 28;
                        break;
                    case 110:
                        scrambleSeed = true;
                        break;
                    default:
                        state = ffeupq.oktnyn(482);
                        break;
                }
            }
            // The XOR mixing happens at most once and uses this step's table value.
            if (scrambleSeed == true)
                seed ^= (ulong)ffeupq.oktnyn(115);
            // The bucket is the seed modulo a table value, hashed later through its formatted
            // text.
            ulong bucket = seed % (ulong)((long) ffeupq.oktnyn(116));
            int step = ffeupq.oktnyn(7);
            // The stepping loop uses its own XOR key and start value, separate from this step's
            // state loop.
            while (true)
            {
                step ^= ffeupq.oktnyn(584);
                switch (step)
                {
                    case 117:
                        // The message records the formatted seed and replaces any earlier text.
                        message = string.Format(ffeupp.oktnyk(30795), seed);
                        step = 10;
                        break;
                    case 118:
                        hash = bucket.ToString(ffeupp.oktnyk(30817)).GetHashCode();
                        step = 5;
                        break;
                    case 119:
                        // The length of the hash text with a suffix decides whether control passes
                        // to step eleven.
                        if (new StringBuilder().Append(hash.ToString()).Append(ffeupp.oktnyk(32659)).ToString().ToArray().Count() >= ffeupq.oktnyn(6))
                            return LicenseKeyCheck11.Verify(seed, licenseKey, product, out message);
                        step = 7;
                        break;
                    case 120:
                        message.Substring(ffeupq.oktnyn(0), message.Length - ffeupq.oktnyn(1));
                        step = ffeupq.oktnyn(32);
                        break;
                    case 121:
                        step = 11;
                        break;
                    case 122:
                        // This is a terminal case that returns the comparison of a table value
                        // with zero.
                        return ffeupq.oktnyn(0) != 0;
                    default:
                        step = ffeupq.oktnyn(7);
                        break;
                }
            }
        }
    }
}

using System;
using System.Linq;

namespace AlleNo.Extensions
{

    internal static class kxedqo
    {

        /// <summary>
        /// Reduces an incoming seed and routes it. Either the call moves on to kxedqp.hcddys with
        /// the same text and context, or a result string and flag are made here. A first switch
        /// loop handles forwarding and the optional XOR of the seed. A second one formats the seed,
        /// hashes a reduced copy and may forward after all.
        /// </summary>
        internal static bool undute(ulong seed, string text, kxedzo context, out string result)
        {
            int hash = 0;
            result = null;
            // A zero modulus from the table would throw DivideByZeroException here.
            seed %= (ulong)kxeebk.xlhhvs(202);

            int state = kxeebk.xlhhvs(43);
            bool scramble = false;
            bool resolving = true;
            while (resolving)
            {
                // The XOR precedes the switch, so the literal values the cases assign act as
                // labels only after it.
                state ^= kxeebk.xlhhvs(1080);
                switch (state)
                {
                    case 35:
                        state = 9;
                        break;
                    case 36:
                        if (seed % (ulong)kxeebk.xlhhvs(204) >= (ulong)kxeebk.xlhhvs(34))
                        {
                            resolving = false;
                        }
                        else
                        {
                            state = kxeebk.xlhhvs(45);
                        }
                        break;
                    case 37:
                        if (seed >= (ulong)kxeebk.xlhhvs(203))
                        {
                            // This early exit hands over the seed before the XOR below could
                            // apply.
                            return kxedqp.hcddys(seed, text, context, out result);
                        }
                        state = 14;
                        break;
                    case 38:
                        scramble = true;
                        resolving = false;
                        break;
                    default:
                        state = kxeebk.xlhhvs(43);
                        break;
                }
            }

            if (scramble)
            {
                seed ^= (ulong)kxeebk.xlhhvs(205);
            }

            // Only the hash uses reduced; formatting and forwarding use seed.
            ulong reduced = seed % (ulong)kxeebk.xlhhvs(206);
            int step = kxeebk.xlhhvs(51);

            while (true)
            {
                step ^= kxeebk.xlhhvs(54);
                switch (step)
                {
                    case 47:
                        step = 8;
                        break;

                    case 48:
                        result.Substring(kxeebk.xlhhvs(0), result.Length - kxeebk.xlhhvs(1));
                        step = 19;
                        break;

                    case 49:
                        if ((hash.ToString() + kxeebj.xlhhvp(27805)).ToArray().Count() >= kxeebk.xlhhvs(6))
                        {
                            return kxedqp.hcddys(seed, text, context, out result);
                        }
                        step = 20;
                        break;

                    case 50:
                        hash = reduced.ToString(kxeebj.xlhhvp(27796)).GetHashCode();
                        step = 22;
                        break;

                    case 51:
                        // result is first assigned here, so a path that returns before this step
                        // leaves it null.
                        result = string.Format(kxeebj.xlhhvp(27794), seed);
                        step = kxeebk.xlhhvs(475);
                        break;

                    case 52:
                        // Returns whether kxeebk's first entry is nonzero.
                        return kxeebk.xlhhvs(0) != 0;

                    default:
                        step = kxeebk.xlhhvs(51);
                        break;
                }
            }
        }
    }
}

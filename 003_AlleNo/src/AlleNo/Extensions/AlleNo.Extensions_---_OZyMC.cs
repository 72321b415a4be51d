/*
 * Ends this stretch of the chain by adding the current millisecond to the seed, building a text
 * stamp, and keeping a static flag set once a comparison has matched. When the flag is set, a
 * state loop runs that can only end by returning. Otherwise, control passes to aetyll.otjwiw with
 * just the text and the context, and the seed is dropped.
 */
using System;

namespace AlleNo.Extensions
{
    static class aetylk
    {
        /// <summary>
        /// The flag is static, so once any call sets it, every later call in the process takes the
        /// loop branch.
        /// </summary>
        static internal bool hxdawx;
        internal static bool gmcimu(ulong seed, string text, aetynu context)
        {
            string hashText = default;
            // DateTime.Now.Millisecond is 0 to 999. For example, a seed of 40 read at 250 ms
            // becomes 290, so the result varies from call to call.
            seed += (ulong)System.DateTime.Now.Millisecond;
            // The stamp combines the seed's decimal text with a format that embeds the caller's
            // text and the seed's hash code.
            var stamp = seed.ToString() + string.Format(aetyps.alufbm(4226), text, seed.GetHashCode());
            // The ternary keeps true once true and compares only while the flag is still false.
            hxdawx = hxdawx ? true : stamp == seed.ToString(aetyps.alufbm(4272));
            if (hxdawx)
            {
                int state = aetypt.alufbp(25);
                int step = aetypt.alufbp(8);

                // The loop has no break or exit condition, so it ends only through the return in
                // state 88 or an exception.
                while (true)
                {
                    step ^= aetypt.alufbp(1088);
                    switch (step)
                    {
                        case 83:
                            switch (state)
                            {
                                case 85:
                                    // hashText depends only on the seed's hash code, not on the
                                    // text passed in.
                                    hashText = string.Format(aetyps.alufbm(4286), seed.GetHashCode());
                                    state = aetypt.alufbp(59);
                                    break;

                                case 86:
                                    hashText.Substring(aetypt.alufbp(0), hashText.Length - aetypt.alufbp(1));
                                    state = 1;
                                    break;

                                case 87:
                                    state = 14;
                                    break;

                                case 88:
                                    return aetypt.alufbp(1) != 0;

                                default:
                                    step = 7;
                                    continue;
                            }
                            state ^= aetypt.alufbp(1091);
                            break;

                        case 84:
                            state = aetypt.alufbp(25);
                            step = aetypt.alufbp(8);
                            continue;

                        case 85:
                            step = 6;
                            continue;

                        case 86:
                            state ^= aetypt.alufbp(1091);
                            break;
                    }
                    step = aetypt.alufbp(0);
                }
            }

            // The seed is not forwarded, so aetyll works from the text and the context alone.
            return aetyll.otjwiw(text, context);
        }
    }
}

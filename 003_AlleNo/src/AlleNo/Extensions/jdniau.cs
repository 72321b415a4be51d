namespace AlleNo.Extensions
{
    using System;
    internal static class jdniau
    {
        /// <summary>
        /// Static and never reset here, so once it turns true every later call in the process takes
        /// the message branch.
        /// </summary>
        internal static bool vdumxs;
        internal static bool tulvdf(ulong seed, string licenseKey, jdnijy product, out string message)
        {
            message = null;
            // Adding the current millisecond, 0 to 999, makes the seed differ between calls; for
            // example 500 at 250 ms becomes 750.
            seed = seed + (ulong)(DateTime.Now.Millisecond);
            var combined = seed.ToString() + string.Format(jdnilw.uuqnfd(11580), licenseKey, product);
            // The comparison runs only while the flag is false; once true it is not evaluated
            // again.
            if (!vdumxs)
            {
                vdumxs = combined == seed.ToString(jdnilw.uuqnfd(11554));
            }

            if (vdumxs)
            {
                int step = jdnilx.uuqnfg(6);
                int state = 1;
                // The loop exits only through the return of the true result; its states set the
                // product message first.
                while (true)
                {
                    state ^= jdnilx.uuqnfg(21);
                    switch (state)
                    {
                        case 68:
                            step = jdnilx.uuqnfg(6);
                            state = 1;
                            break;
                        case 69:
                            switch (step)
                            {
                                case 72:
                                    step = 2;
                                    break;
                                case 73:
                                    message = string.Format(jdnilw.uuqnfd(11552), product);
                                    step = 0;
                                    break;
                                case 74:
                                    // The trimmed string is discarded, so the message keeps its
                                    // full formatted text.
                                    message.Substring(jdnilx.uuqnfg(0), message.Length - jdnilx.uuqnfg(1));
                                    step = 1;
                                    break;
                                case 75:
                                    return jdnilx.uuqnfg(1) != 0;
                                default:
                                    state = jdnilx.uuqnfg(5);
                                    continue;
                            }

                            step ^= jdnilx.uuqnfg(544);
                            state = jdnilx.uuqnfg(6);
                            break;
                        case 70:
                            state = 0;
                            break;
                        case 71:
                            step ^= jdnilx.uuqnfg(544);
                            state = jdnilx.uuqnfg(6);
                            break;
                        default:
                            state = jdnilx.uuqnfg(6);
                            break;
                    }
                }
            }

            // Reached when the flag is false; the key and product go to the validation routine,
            // which decides the result and message.
            return jdnihy.sigmqq(licenseKey, product, out message);
        }
    }
}

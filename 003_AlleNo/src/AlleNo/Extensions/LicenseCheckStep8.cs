/*
 * Last step of the chain of checks. It offsets the seed by the current clock millisecond and
 * builds a string from the seed, key and context. That string is compared with a formatted seed,
 * and the static matched flag records a success. When matched is set, a state loop builds a
 * message from the context and returns a flag of its own. Otherwise the key and context go to
 * mxpumc.vtbqda, which supplies the result and message.
 */
namespace AlleNo.Extensions
{
    internal static class LicenseCheckStep8
    {
        /// <summary>
        /// Static and only ever set while false. Once a comparison succeeds, every later call in
        /// the same process takes the matched branch without comparing again.
        /// </summary>
        internal static bool matched;

        internal static bool Check(ulong seed, string key, mxpumu context, out string message)
        {
            message = null;
            // DateTime.Now.Millisecond is 0 to 999, so the seed and both strings built from it
            // vary with the time of the call.
            seed += (ulong)System.DateTime.Now.Millisecond;
            var str = seed.ToString() + string.Format(mxpuos.jvjinf(29979), key, context);
            if (!matched) matched = str == seed.ToString(mxpuos.jvjinf(30005));

            if (matched)
            {
                var step = mxpuot.jvjini(1);
                var state = IronXL.DataValidations.DataValidationsCollection.lfrlcj(106);
                while (true)
                {
                    state ^= mxpuot.jvjini(1099);
                    var advance = false;
                    switch (state)
                    {
                        case -97:
                            state = -11;
                            continue;
                        case -96:
                            step = mxpuot.jvjini(1);
                            state = IronXL.DataValidations.DataValidationsCollection.lfrlcj(106);
                            continue;
                        case -95:
                            // This switch is on step. A break leaves it and then the outer switch,
                            // which applies the XOR to step. The continue in default restarts the
                            // while loop, skipping that XOR and the state reset.
                            switch (step)
                            {
                                case 103:
                                    message.Substring(mxpuot.jvjini(0), message.Length - mxpuot.jvjini(1));
                                    step = 2;
                                    advance = true;
                                    break;
                                case 104:
                                    step = 0;
                                    advance = true;
                                    break;
                                case 105:
                                    message = string.Format(mxpuos.jvjinf(30007), context);
                                    step = mxpuot.jvjini(33);
                                    advance = true;
                                    break;
                                case 106:
                                    return mxpuot.jvjini(1) != 0;
                                default:
                                    state = -54;
                                    continue;
                            }

                            break;
                        case -94:
                            advance = true;
                            break;
                    }

                    if (advance) step ^= mxpuot.jvjini(1098);
                    state = mxpudc.jldwvn(41);
                }
            }

            return mxpumc.vtbqda(key, context, out message);
        }
    }
}

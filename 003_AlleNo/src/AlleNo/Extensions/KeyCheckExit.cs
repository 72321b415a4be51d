/*
 * Last link of the KeyCheckLoop chain. It shifts the incoming number by the current millisecond,
 * builds two strings from it and compares them to set a static flag that every call shares. While
 * the flag is false, the answer comes from fkgkys.DeepCheckB with the key and build time passed
 * through unchanged. Once the flag is true, a two-variable state machine runs instead and returns
 * the bool derived from fkgozg.fmodpn(0).
 */
using System;

namespace AlleNo.Extensions
{
    internal static class KeyCheckExit
    {
        #region Fields

        /// <summary>
        /// Only Exit sets this flag, and it never clears it. Once it is true, every later call in
        /// the process skips DeepCheckB and goes to the state machine.
        /// </summary>
        internal static bool _also_pointless;

        #endregion

        #region Exit

        internal static bool Exit(ulong pointless_number, string key, DateTime buildTime)
        {
            string blah = null;

            var axmanmax = pointless_number;

            // Millisecond is always 0 to 999. A ulong above long.MaxValue turns negative in the
            // cast, and in an unchecked context the sum wraps back when it is cast to ulong.
            var temp = (long)axmanmax + DateTime.Now.Millisecond;
            pointless_number = (ulong)temp;

            string y = pointless_number.ToString() + string.Format(fkgozf.fmodpk(497898), key, pointless_number.GetHashCode());
            string other_pointless_number = y;

            // The comparison runs only while the flag is still false, so a true result sticks for
            // all later calls.
            if (_also_pointless == false)
                _also_pointless = other_pointless_number == pointless_number.ToString(fkgozf.fmodpk(497916));

            if (_also_pointless != true)
                return fkgkys.DeepCheckB(key, buildTime);

            int four = fkgoyw.gvfngo(91);
            int five = 24;

            // The loop runs until case -172 returns. On each pass five is XORed to pick a branch
            // and is reassigned at the bottom. Four selects the inner step and is XORed after that
            // step runs.
            while (true)
            {
                bool advance = false;
                five ^= fkgozg.fmodpn(676);
                switch (five)
                {
                    case 169:
                        switch (four)
                        {
                            case -175:
                                blah.Substring(fkgozg.fmodpn(1), blah.Length - fkgozg.fmodpn(0));
                                four = -2;
                                break;
                            case -174:
                                four = -8;
                                break;
                            case -173:
                                blah = string.Format(fkgozf.fmodpk(497918), pointless_number.GetHashCode());
                                four = -5;
                                break;
                            case -172:
                                return fkgozg.fmodpn(0) != 0;
                            default:
                                five = 31;
                                continue;
                        }
                        advance = true;
                        break;
                    case 170:
                        five = fkgozg.fmodpn(456);
                        continue;
                    case 171:
                        four = fkgoyw.gvfngo(91);
                        five = 24;
                        continue;
                    case 172:
                        advance = true;
                        break;
                }

                if (advance)
                    four ^= fkgozg.fmodpn(709);
                five = fkgozg.fmodpn(390);
            }
        }
        #endregion
    }
}

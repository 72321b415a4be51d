using System;
namespace AlleNo.Extensions {
    /// <summary>
    /// This is the end of the stage chain. It either runs fkgkys.DeepCheckA on the key and build
    /// time, or falls into a loop that returns a constant.
    /// </summary>
    static class BuildSaltExit {
        /// <summary>
        /// This static flag persists across calls. Once it is set to true, every later call skips
        /// DeepCheckA and uses the loop instead.
        /// </summary>
        internal static bool _also_pointless = false;
        internal static bool Exit(ulong pointless_number, string key, System.DateTime buildTime) {
            string formatted = default;
            ulong original = pointless_number;
            DateTime now = DateTime.Now;
            // Adds the current millisecond (0 to 999) to the number. For example, an input of 100
            // at millisecond 250 gives 350. The result can therefore differ between calls with the
            // same input.
            pointless_number = (ulong)((long)original + now.Millisecond);
            string salt = pointless_number.ToString() + string.Format(fkgozf.fmodpk(518005), key, pointless_number.GetHashCode());

            if (!_also_pointless) {
                // The flag is only ever set here, and it is never cleared anywhere in the code
                // shown.
                _also_pointless = salt == pointless_number.ToString(fkgozf.fmodpk(517767));
            }

            if (!_also_pointless) {
                // While the flag is false, the result is exactly what DeepCheckA returns for the
                // key and build time.
                return fkgkys.DeepCheckA(key, buildTime);
            }

            int inner = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(111);
            int outer = -28;
            while (true) {
                outer ^= fkgozg.fmodpn(676);
                switch (outer) {
                    case -179:
                        inner = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(111);
                        outer = -28;
                        continue;
                    case -178:
                        outer = IronXL.Xml.Dml.CT_Camera.ifogww(70);
                        continue;
                    case -177:
                        switch (inner) {
                            case -173:
                                // The Substring result is discarded, so this line has no effect
                                // other than throwing if formatted is null or the bounds are
                                // invalid.
                                formatted.Substring(fkgozg.fmodpn(1), formatted.Length - fkgozg.fmodpn(0));
                                inner = IronXL.Xml.Wordprocessing.CT_TcMar.tsucrd(104);
                                break;
                            case -172:
                                inner = -26;
                                break;
                            case -171:
                                formatted = string.Format(fkgozf.fmodpk(517769), pointless_number.GetHashCode());
                                inner = -31;
                                break;
                            case -170:
                                return fkgozg.fmodpn(0) != 0;
                            default:
                                outer = -7;
                                continue;
                        }

                        inner ^= fkgozg.fmodpn(675);
                        break;
                    case -176:
                        inner ^= fkgozg.fmodpn(675);
                        break;
                }

                outer = fkgoyw.gvfngo(89);
            }
        }
    }
}

using System;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions {
    /// <summary>
    /// This is the public entry point for checking a key against a product. It reports failures
    /// through LicensingException and never lets a raw exception escape.
    /// </summary>
    static class LicenseKeyCheck {
        public static bool Check(string key, fkgkrl product, out string message) {
            // The message is assigned before the try block so that the catch handler can read it
            // even when the chain throws immediately.
            message = "";
            try {
                ulong start = (ulong)fkgozg.fmodpn(3985);
                // The chain starts from a fixed fmodpn value, so every call begins from the same
                // number.
                return LicenseKeyStep1.Loop(start, key, product, out message);
            } catch (Exception ex) {
                // Any exception is rethrown as a LicensingException for the product. Its text is
                // the message set so far, a separator from fmodpk and the original exception text,
                // with Trim removing edges left by an empty message.
                throw new LicensingException(product, (message + fkgozf.fmodpk(517772) + ex.Message).Trim());
            }
        }
    }
    /// <summary>
    /// The first key stage forwards to LicenseKeyStep2 and carries the out message along.
    /// </summary>
    static class LicenseKeyStep1 {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message) {
            int hash = default;
            message = string.Empty;
            pointless_number = pointless_number % (ulong)fkgozg.fmodpn(3986);

            int step = fkgoyw.gvfngo(91);
            bool ready = false;
            // This first loop runs until ready is set. It decides whether to forward early, apply
            // the XOR, or go straight to the second loop.
            while (!ready) {
                step ^= fkgozg.fmodpn(709);
                // Adding 175 maps the XORed step onto the case labels 0 to 3. Any other value
                // resets step and tries again.
                switch (step + 175) {
                    case 0:
                        step = fkgoyw.gvfngo(89);
                        break;
                    case 1:
                        if (pointless_number % (ulong)fkgozg.fmodpn(3198) >= (ulong)fkgozg.fmodpn(8)) {
                            ready = true;
                            break;
                        }

                        step = -2;
                        break;
                    case 2:
                        // Large numbers forward directly to the next stage before any hash is
                        // computed.
                        if (pointless_number >= (ulong)fkgozg.fmodpn(3987)) {
                            return LicenseKeyStep2.Loop(pointless_number, key, product, out message);
                        }

                        step = -8;
                        break;
                    case 3:
                        pointless_number ^= (ulong)fkgozg.fmodpn(3988);
                        ready = true;
                        break;
                    default:
                        step = fkgoyw.gvfngo(91);
                        break;
                }
            }

            ulong seed = pointless_number % (ulong)fkgozg.fmodpn(3989);
            int state = fkgozg.fmodpn(391);
            // This second loop can only exit by forwarding to LicenseKeyStep2 or by returning the
            // constant from fmodpn(1).
            while (true) {
                state ^= fkgozg.fmodpn(691);
                switch (state) {
                    case 182:
                        if (string.Concat(hash.ToString(), fkgozf.fmodpk(517777)).Length >= fkgozg.fmodpn(6)) {
                            return LicenseKeyStep2.Loop(pointless_number, key, product, out message);
                        }

                        state = fkgozg.fmodpn(3);
                        break;
                    case 183:
                        // The hash is taken from a formatted string. String.GetHashCode is not
                        // stable across processes, so the resulting value should not be stored.
                        hash = seed.ToString(fkgozf.fmodpk(517782)).GetHashCode();
                        state = 25;
                        break;
                    case 184:
                        // The Substring result is discarded here as well. The line only throws if
                        // the message bounds are invalid.
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        state = 20;
                        break;
                    case 185:
                        message = string.Format(fkgozf.fmodpk(517784), pointless_number);
                        state = 23;
                        break;
                    case 186:
                        state = 21;
                        break;
                    case 187:
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        state = fkgozg.fmodpn(391);
                        break;
                }
            }
        }
    }
}
namespace AlleNo.Extensions {
    /// <summary>
    /// The second key stage forwards to fkgkwd.Loop with the same arguments.
    /// </summary>
    static class LicenseKeyStep2 {
        internal static bool Loop(ulong pointless_number, string key, fkgkrl product, out string message) {
            int hash = default;
            message = string.Empty;
            pointless_number = pointless_number % (ulong)fkgozg.fmodpn(3990);

            int step = fkgoyw.gvfngo(86);
            bool ready = false;
            while (!ready) {
                step ^= fkgozg.fmodpn(690);
                // The offset here is 176 rather than 175, matching this stage's XOR constant
                // fmodpn(690).
                switch (step + 176) {
                    case 0:
                        if (pointless_number >= (ulong)fkgozg.fmodpn(3991)) {
                            return fkgkwd.Loop(pointless_number, key, product, out message);
                        }

                        step = -3;
                        break;
                    case 1:
                        if (pointless_number % (ulong)fkgozg.fmodpn(3992) >= (ulong)fkgozg.fmodpn(6)) {
                            ready = true;
                            break;
                        }

                        step = IronXL.Xml.Dml.CT_Camera.ifogww(76);
                        break;
                    case 2:
                        step = -2;
                        break;
                    case 3:
                        pointless_number ^= (ulong)fkgozg.fmodpn(3993);
                        ready = true;
                        break;
                    default:
                        step = fkgoyw.gvfngo(86);
                        break;
                }
            }

            ulong seed = pointless_number % (ulong)fkgozg.fmodpn(703);
            int state = fkgozg.fmodpn(855);
            while (true) {
                state ^= fkgozg.fmodpn(675);
                switch (state) {
                    case 169:
                        state = 27;
                        break;
                    case 170:
                        message.Substring(fkgozg.fmodpn(1), message.Length - fkgozg.fmodpn(0));
                        state = 28;
                        break;
                    case 171:
                        if (string.Concat(hash.ToString(), fkgozf.fmodpk(517803)).Length >= fkgozg.fmodpn(6)) {
                            return fkgkwd.Loop(pointless_number, key, product, out message);
                        }

                        state = 30;
                        break;
                    case 172:
                        message = string.Format(fkgozf.fmodpk(517808), pointless_number);
                        state = 24;
                        break;
                    case 173:
                        hash = seed.ToString(fkgozf.fmodpk(517827)).GetHashCode();
                        state = 25;
                        break;
                    case 174:
                        return fkgozg.fmodpn(1) != 0;
                    default:
                        state = fkgozg.fmodpn(855);
                        break;
                }
            }
        }
    }
}

using System;
namespace AlleNo.Extensions {
    /// <summary>
    /// First of nine stages that pass a ulong, the key and the build time along in order. The last
    /// stage hands off to BuildSaltExit. Each stage keeps the signature unchanged so that any stage
    /// can forward to the next.
    /// </summary>
    static class BuildSaltStep1 {
        /// <summary>
        /// Every path out of this method either forwards to BuildSaltStep2 with the reduced number
        /// or returns a constant taken from fkgozg.fmodpn. The loop itself has no other exit.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, System.DateTime buildTime) {
            string salt = default;
            // Reducing modulo a fmodpn value bounds the number before the range test. Because of
            // this, any ulong input, including zero or ulong.MaxValue, is accepted without
            // overflow.
            pointless_number = pointless_number % (ulong)fkgozg.fmodpn(3959);
            // The comparison widens to decimal, so the ulong is never narrowed against the int
            // threshold. Numbers at or above the threshold skip this stage's loop entirely.
            if (!((decimal)pointless_number < fkgozg.fmodpn(373))) {
                return BuildSaltStep2.Loop(pointless_number, key, buildTime);
            }

            // The XOR is applied only when the remainder falls under the second fmodpn bound.
            // Changing either bound changes which numbers reach the later stages altered.
            if (pointless_number % (ulong)fkgozg.fmodpn(330) < (ulong)fkgozg.fmodpn(28)) {
                pointless_number ^= (ulong)fkgozg.fmodpn(3960);
            }

            // The seed is taken after the XOR, so it reflects the possibly altered number and not
            // the raw input.
            ulong seed = pointless_number % (ulong)fkgozg.fmodpn(3961);
            int inner = fkgozg.fmodpn(8);
            int outer = IronXL.Xml.Dml.CT_Camera.ifogww(81);
            // The loop is driven by two state variables. Each pass XORs outer with the same fmodpn
            // value before switching on it. The case labels only match if the initial values and
            // that XOR constant stay paired, so edit them together.
            while (true) {
                outer ^= fkgozg.fmodpn(673);
                switch (outer) {
                    case -174:
                        inner = fkgozg.fmodpn(8);
                        outer = IronXL.Xml.Dml.CT_Camera.ifogww(81);
                        continue;
                    case -173:
                        outer = -27;
                        continue;
                    case -172:
                        switch (inner) {
                            case 176:
                                // The salt is produced only in this inner state. The length test
                                // below concatenates it, and string.Concat treats a still-null
                                // salt as empty.
                                salt = seed.ToString(fkgozf.fmodpk(518072));
                                inner = 4;
                                break;
                            case 177:
                                inner = 7;
                                break;
                            case 178:
                                // The result of this length test decides between forwarding to the
                                // next stage and continuing the loop. It must not be removed
                                // without keeping the forward.
                                if (string.Concat(salt, fkgozf.fmodpk(518074)).Length >= fkgozg.fmodpn(6)) {
                                    return BuildSaltStep2.Loop(pointless_number, key, buildTime);
                                }

                                inner = 5;
                                break;
                            case 179:
                                return fkgozg.fmodpn(1) != 0;
                            // An inner value with no case label switches outer to a different
                            // value instead of failing. That lets the loop re-route rather than
                            // throw.
                            default:
                                outer = -28;
                                continue;
                        }

                        inner ^= fkgozg.fmodpn(673);
                        break;
                    case -171:
                        inner ^= fkgozg.fmodpn(673);
                        break;
                }

                // Outer is reset at the end of every pass that breaks out of the switch. Cases
                // that use continue skip this reset on purpose.
                outer = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(107);
            }
        }
    }
}
namespace AlleNo.Extensions {
    /// <summary>
    /// Same shape as the first stage, with its own moduli, XOR constants and state labels. It
    /// forwards to BuildSaltStep3.
    /// </summary>
    static class BuildSaltStep2 {
        internal static bool Loop(ulong pointless_number, string key, System.DateTime buildTime) {
            string salt = default;
            // This reduction is applied to a number already reduced by the previous stage. Each
            // stage therefore narrows the range further.
            pointless_number = pointless_number % (ulong)fkgozg.fmodpn(3962);
            if (!((decimal)pointless_number < fkgozg.fmodpn(41))) {
                return BuildSaltStep3.Loop(pointless_number, key, buildTime);
            }

            if (pointless_number % (ulong)fkgozg.fmodpn(376) < (ulong)fkgozg.fmodpn(888)) {
                pointless_number ^= (ulong)fkgozg.fmodpn(3963);
            }

            ulong seed = pointless_number % (ulong)fkgozg.fmodpn(3964);
            int inner = IronXL.Xml.Dml.CT_Camera.ifogww(70);
            int outer = -11;
            while (true) {
                outer ^= fkgozg.fmodpn(690);
                switch (outer) {
                    case -170:
                        outer = -6;
                        continue;
                    case -169:
                        inner = IronXL.Xml.Dml.CT_Camera.ifogww(70);
                        outer = -11;
                        continue;
                    case -168:
                        // Here the inner labels are negative, matching the negative starting value
                        // returned by CT_Camera.ifogww(70).
                        switch (inner) {
                            case -175:
                                if (string.Concat(salt, fkgozf.fmodpk(518092)).Length >= fkgozg.fmodpn(6)) {
                                    return BuildSaltStep3.Loop(pointless_number, key, buildTime);
                                }

                                inner = -3;
                                break;
                            case -174:
                                inner = -5;
                                break;
                            case -173:
                                salt = seed.ToString(fkgozf.fmodpk(518110));
                                inner = -8;
                                break;
                            case -172:
                                return fkgozg.fmodpn(1) != 0;
                            default:
                                outer = fkgoyw.gvfngo(89);
                                continue;
                        }

                        inner ^= fkgozg.fmodpn(501);
                        break;
                    case -167:
                        inner ^= fkgozg.fmodpn(501);
                        break;
                }

                outer = IronXL.Xml.Dml.CT_Camera.ifogww(87);
            }
        }
    }
}
namespace AlleNo.Extensions {
    /// <summary>
    /// The third stage forwards to BuildSaltStep4 on either the range test or the salt length test.
    /// </summary>
    static class BuildSaltStep3 {
        internal static bool Loop(ulong pointless_number, string key, System.DateTime buildTime) {
            string salt = default;
            pointless_number = pointless_number % (ulong)fkgozg.fmodpn(3965);
            if (!((decimal)pointless_number < fkgozg.fmodpn(2325))) {
                return BuildSaltStep4.Loop(pointless_number, key, buildTime);
            }

            if (pointless_number % (ulong)fkgozg.fmodpn(2314) < (ulong)fkgozg.fmodpn(3278)) {
                pointless_number ^= (ulong)fkgozg.fmodpn(3966);
            }

            ulong seed = pointless_number % (ulong)fkgozg.fmodpn(3967);
            int inner = fkgoyw.gvfngo(91);
            int outer = -25;
            while (true) {
                outer ^= fkgozg.fmodpn(676);
                switch (outer) {
                    case -176:
                        outer = -28;
                        continue;
                    case -175:
                        switch (inner) {
                            case -175:
                                inner = -5;
                                break;
                            case -174:
                                if (string.Concat(salt, fkgozf.fmodpk(518112)).Length >= fkgozg.fmodpn(6)) {
                                    return BuildSaltStep4.Loop(pointless_number, key, buildTime);
                                }

                                inner = -2;
                                break;
                            case -173:
                                salt = seed.ToString(fkgozf.fmodpk(518133));
                                inner = -8;
                                break;
                            case -172:
                                return fkgozg.fmodpn(1) != 0;
                            default:
                                outer = -26;
                                continue;
                        }

                        inner ^= fkgozg.fmodpn(709);
                        break;
                    case -174:
                        inner = fkgoyw.gvfngo(91);
                        outer = -25;
                        continue;
                    case -173:
                        inner ^= fkgozg.fmodpn(709);
                        break;
                }

                outer = IronXL.Xml.Dml.CT_Camera.ifogww(68);
            }
        }
    }
}
namespace AlleNo.Extensions {
    /// <summary>
    /// The fourth stage forwards to BuildSaltStep5, following the same pattern.
    /// </summary>
    static class BuildSaltStep4 {
        internal static bool Loop(ulong pointless_number, string key, System.DateTime buildTime) {
            string salt = default;
            pointless_number = pointless_number % (ulong)fkgozg.fmodpn(3968);
            if (!((decimal)pointless_number < fkgozg.fmodpn(393))) {
                return BuildSaltStep5.Loop(pointless_number, key, buildTime);
            }

            if (pointless_number % (ulong)fkgozg.fmodpn(1993) < (ulong)fkgozg.fmodpn(1264)) {
                pointless_number ^= (ulong)fkgozg.fmodpn(3969);
            }

            ulong seed = pointless_number % (ulong)fkgozg.fmodpn(3970);
            int inner = fkgozg.fmodpn(8);
            int outer = IronXL.Xml.Dml.CT_Camera.ifogww(70);
            while (true) {
                outer ^= fkgozg.fmodpn(680);
                switch (outer) {
                    case -172:
                        switch (inner) {
                            case 178:
                                salt = seed.ToString(fkgozf.fmodpk(518135));
                                inner = 0;
                                break;
                            case 179:
                                inner = 7;
                                break;
                            case 180:
                                if (string.Concat(salt, fkgozf.fmodpk(518137)).Length >= fkgozg.fmodpn(6)) {
                                    return BuildSaltStep5.Loop(pointless_number, key, buildTime);
                                }

                                inner = 1;
                                break;
                            case 181:
                                return fkgozg.fmodpn(1) != 0;
                            default:
                                outer = -5;
                                continue;
                        }

                        inner ^= fkgozg.fmodpn(676);
                        break;
                    case -171:
                        outer = -8;
                        continue;
                    case -170:
                        inner = fkgozg.fmodpn(8);
                        outer = IronXL.Xml.Dml.CT_Camera.ifogww(70);
                        continue;
                    case -169:
                        inner ^= fkgozg.fmodpn(676);
                        break;
                }

                outer = fkgoyw.gvfngo(91);
            }
        }
    }
}
namespace AlleNo.Extensions {
    /// <summary>
    /// The fifth stage starts outer at a positive literal. Its case labels are positive to match
    /// the XOR with fmodpn(691).
    /// </summary>
    static class BuildSaltStep5 {
        internal static bool Loop(ulong pointless_number, string key, System.DateTime buildTime) {
            string salt = default;
            pointless_number = pointless_number % (ulong)fkgozg.fmodpn(3971);
            if (!((decimal)pointless_number < fkgozg.fmodpn(393))) {
                return BuildSaltStep6.Loop(pointless_number, key, buildTime);
            }

            if (pointless_number % (ulong)fkgozg.fmodpn(758) < (ulong)fkgozg.fmodpn(380)) {
                pointless_number ^= (ulong)fkgozg.fmodpn(3972);
            }

            ulong seed = pointless_number % (ulong)fkgozg.fmodpn(3973);
            int inner = fkgozg.fmodpn(8);
            int outer = 25;
            while (true) {
                outer ^= fkgozg.fmodpn(691);
                switch (outer) {
                    case 179:
                        switch (inner) {
                            case 179:
                                inner = 0;
                                break;
                            case 180:
                                if (string.Concat(salt, fkgozf.fmodpk(517898)).Length >= fkgozg.fmodpn(6)) {
                                    return BuildSaltStep6.Loop(pointless_number, key, buildTime);
                                }

                                inner = fkgozg.fmodpn(4);
                                break;
                            case 181:
                                salt = seed.ToString(fkgozf.fmodpk(517919));
                                inner = 7;
                                break;
                            case 182:
                                return fkgozg.fmodpn(1) != 0;
                            default:
                                outer = 26;
                                continue;
                        }

                        inner ^= fkgozg.fmodpn(700);
                        break;
                    case 180:
                        outer = 27;
                        continue;
                    case 181:
                        inner = fkgozg.fmodpn(8);
                        outer = 25;
                        continue;
                    case 182:
                        inner ^= fkgozg.fmodpn(700);
                        break;
                }

                outer = fkgozg.fmodpn(394);
            }
        }
    }
}
namespace AlleNo.Extensions {
    /// <summary>
    /// The sixth stage forwards to BuildSaltStep7.
    /// </summary>
    static class BuildSaltStep6 {
        internal static bool Loop(ulong pointless_number, string key, System.DateTime buildTime) {
            string salt = default;
            pointless_number = pointless_number % (ulong)fkgozg.fmodpn(3974);
            if (!((decimal)pointless_number < fkgozg.fmodpn(2220))) {
                return BuildSaltStep7.Loop(pointless_number, key, buildTime);
            }

            if (pointless_number % (ulong)fkgozg.fmodpn(38) < (ulong)fkgozg.fmodpn(302)) {
                pointless_number ^= (ulong)fkgozg.fmodpn(3975);
            }

            ulong seed = pointless_number % (ulong)fkgozg.fmodpn(3976);
            int inner = IronXL.Xml.Wordprocessing.CT_TcMar.tsucrd(104);
            int outer = -6;
            while (true) {
                outer ^= fkgozg.fmodpn(709);
                switch (outer) {
                    case -179:
                        inner = IronXL.Xml.Wordprocessing.CT_TcMar.tsucrd(104);
                        outer = -6;
                        continue;
                    case -178:
                        outer = IronXL.Xml.Wordprocessing.CT_TcMar.tsucrd(104);
                        continue;
                    case -177:
                        switch (inner) {
                            case -182:
                                if (string.Concat(salt, fkgozf.fmodpk(517921)).Length >= fkgozg.fmodpn(6)) {
                                    return BuildSaltStep7.Loop(pointless_number, key, buildTime);
                                }

                                inner = -27;
                                break;
                            case -181:
                                inner = -29;
                                break;
                            case -180:
                                salt = seed.ToString(fkgozf.fmodpk(517938));
                                inner = IronXL.Xml.Wordprocessing.CT_TextScale.nmigbx(107);
                                break;
                            case -179:
                                return fkgozg.fmodpn(1) != 0;
                            default:
                                outer = -25;
                                continue;
                        }

                        inner ^= fkgozg.fmodpn(542);
                        break;
                    case -176:
                        inner ^= fkgozg.fmodpn(542);
                        break;
                }

                outer = IronXL.Xml.Dml.CT_Camera.ifogww(68);
            }
        }
    }
}
namespace AlleNo.Extensions {
    /// <summary>
    /// The seventh stage forwards to BuildSaltStep8.
    /// </summary>
    static class BuildSaltStep7 {
        internal static bool Loop(ulong pointless_number, string key, System.DateTime buildTime) {
            string salt = default;
            pointless_number = pointless_number % (ulong)fkgozg.fmodpn(3977);
            if (!((decimal)pointless_number < fkgozg.fmodpn(390))) {
                return BuildSaltStep8.Loop(pointless_number, key, buildTime);
            }

            if (pointless_number % (ulong)fkgozg.fmodpn(541) < (ulong)fkgozg.fmodpn(536)) {
                pointless_number ^= (ulong)fkgozg.fmodpn(3978);
            }

            ulong seed = pointless_number % (ulong)fkgozg.fmodpn(3979);
            int inner = fkgozg.fmodpn(427);
            int outer = fkgoyw.gvfngo(84);
            while (true) {
                outer ^= fkgozg.fmodpn(690);
                switch (outer) {
                    case -169:
                        inner = fkgozg.fmodpn(427);
                        outer = fkgoyw.gvfngo(84);
                        continue;
                    case -168:
                        switch (inner) {
                            case 180:
                                inner = 25;
                                break;
                            case 181:
                                if (string.Concat(salt, fkgozf.fmodpk(517940)).Length >= fkgozg.fmodpn(6)) {
                                    return BuildSaltStep8.Loop(pointless_number, key, buildTime);
                                }

                                inner = 26;
                                break;
                            case 182:
                                salt = seed.ToString(fkgozf.fmodpk(517961));
                                inner = fkgozg.fmodpn(391);
                                break;
                            case 183:
                                return fkgozg.fmodpn(1) != 0;
                            default:
                                outer = -5;
                                continue;
                        }

                        inner ^= fkgozg.fmodpn(680);
                        break;
                    case -167:
                        outer = -11;
                        continue;
                    case -166:
                        inner ^= fkgozg.fmodpn(680);
                        break;
                }

                outer = IronXL.Xml.Dml.CT_Camera.ifogww(87);
            }
        }
    }
}
namespace AlleNo.Extensions {
    /// <summary>
    /// The eighth stage forwards to BuildSaltStep9.
    /// </summary>
    static class BuildSaltStep8 {
        internal static bool Loop(ulong pointless_number, string key, System.DateTime buildTime) {
            string salt = default;
            pointless_number = pointless_number % (ulong)fkgozg.fmodpn(3980);
            if (!((decimal)pointless_number < fkgozg.fmodpn(427))) {
                return BuildSaltStep9.Loop(pointless_number, key, buildTime);
            }

            if (pointless_number % (ulong)fkgozg.fmodpn(1037) < (ulong)fkgozg.fmodpn(31)) {
                pointless_number ^= (ulong)fkgozg.fmodpn(3981);
            }

            ulong seed = pointless_number % (ulong)fkgozg.fmodpn(3982);
            int inner = IronXL.Xml.Dml.CT_Camera.ifogww(77);
            int outer = fkgozg.fmodpn(391);
            while (true) {
                outer ^= fkgozg.fmodpn(690);
                switch (outer) {
                    case 177:
                        switch (inner) {
                            case -171:
                                if (string.Concat(salt, fkgozf.fmodpk(517963)).Length >= fkgozg.fmodpn(6)) {
                                    return BuildSaltStep9.Loop(pointless_number, key, buildTime);
                                }

                                inner = -14;
                                break;
                            case -170:
                                inner = -4;
                                break;
                            case -169:
                                salt = seed.ToString(fkgozf.fmodpk(517980));
                                inner = -1;
                                break;
                            case -168:
                                return fkgozg.fmodpn(1) != 0;
                            default:
                                outer = 30;
                                continue;
                        }

                        inner ^= fkgozg.fmodpn(709);
                        break;
                    case 178:
                        inner = IronXL.Xml.Dml.CT_Camera.ifogww(77);
                        outer = fkgozg.fmodpn(391);
                        continue;
                    case 179:
                        outer = 31;
                        continue;
                    case 180:
                        inner ^= fkgozg.fmodpn(709);
                        break;
                }

                outer = fkgozg.fmodpn(390);
            }
        }
    }
}
namespace AlleNo.Extensions {
    /// <summary>
    /// The final stage forwards to BuildSaltExit.Exit instead of another stage.
    /// </summary>
    static class BuildSaltStep9 {
        internal static bool Loop(ulong pointless_number, string key, System.DateTime buildTime) {
            string salt = default;
            pointless_number = pointless_number % (ulong)fkgozg.fmodpn(3983);
            if (!((decimal)pointless_number < fkgozg.fmodpn(330))) {
                return BuildSaltExit.Exit(pointless_number, key, buildTime);
            }

            if (pointless_number % (ulong)fkgozg.fmodpn(490) < (ulong)fkgozg.fmodpn(557)) {
                pointless_number ^= (ulong)fkgozg.fmodpn(3984);
            }

            // Unlike the earlier stages, the seed modulus here is fmodpn(1010).
            ulong seed = pointless_number % (ulong)fkgozg.fmodpn(1010);
            int inner = fkgoyw.gvfngo(91);
            int outer = -6;
            while (true) {
                outer ^= fkgozg.fmodpn(686);
                switch (outer) {
                    case -175:
                        switch (inner) {
                            case -170:
                                inner = IronXL.Xml.Dml.CT_Camera.ifogww(73);
                                break;
                            case -169:
                                salt = seed.ToString(fkgozf.fmodpk(517982));
                                inner = -10;
                                break;
                            case -168:
                                if (string.Concat(salt, fkgozf.fmodpk(517984)).Length >= fkgozg.fmodpn(6)) {
                                    return BuildSaltExit.Exit(pointless_number, key, buildTime);
                                }

                                inner = -9;
                                break;
                            case -167:
                                return fkgozg.fmodpn(1) != 0;
                            default:
                                outer = -4;
                                continue;
                        }

                        inner ^= fkgozg.fmodpn(686);
                        break;
                    case -174:
                        inner = fkgoyw.gvfngo(91);
                        outer = -6;
                        continue;
                    case -173:
                        outer = IronXL.Xml.Dml.CT_Camera.ifogww(77);
                        continue;
                    case -172:
                        inner ^= fkgozg.fmodpn(686);
                        break;
                }

                outer = IronXL.Xml.Dml.CT_Camera.ifogww(76);
            }
        }
    }
}

/*
 * Implements two chains of licence-check steps, each step a static class with one method that
 * receives a seed, the licence key and a product value and either returns a result itself or
 * passes them on to the next step. The boolean chain runs through ten steps of the same shape,
 * from imbfij.rwhkbm to imbfis.dbvijp. Each step reduces the seed with a modulo, may XOR it, and
 * then runs a loop that jumps between case labels by XOR-ing its state with integers from
 * imbfrd.jichoq; from there it either calls the next step or returns. The tenth step hands off to
 * imbfit.dahvxn, which mixes in the clock and a static flag before calling imbfnf.rhccjv. The
 * second chain starts at imbfiu.mceddn, which also reports a message and turns any exception into
 * a LicensingException, and runs through mrbsoo, gduuyp and egmtnd to imbfiy.yusgas.
 */
using IronSoftware.Exceptions;
using System;
using System.Linq;
namespace AlleNo.Extensions {
    internal static class imbfij {
        /// <summary>
        /// First step of the boolean chain; licenseKey and product pass through untouched, and only
        /// seed is reworked before being handed to imbfik.mmeckk or answered here.
        /// </summary>
        internal static bool rwhkbm(ulong seed, string licenseKey, imbfpe product) {
            string text = default;
            // Bounds seed to the range 0 up to the divisor minus one; a divisor of 10 would turn
            // 1234 into 4. A zero divisor throws DivideByZeroException, and a negative int wraps
            // to a value near 2^64 when cast to ulong unless arithmetic is checked, in which case
            // it throws OverflowException.
            seed %= (ulong)imbfrd.jichoq(538);
            // C# has no built-in < operator between ulong and int, so both sides are converted to
            // decimal, which holds every value of both types exactly, including a negative
            // threshold.
            if ((decimal)seed < imbfrd.jichoq(41)) {
                if (seed % (ulong)imbfrd.jichoq(539) < (ulong)imbfrd.jichoq(540)) {
                    seed ^= (ulong)imbfrd.jichoq(541);
                }
                // remainder is always smaller than its divisor, and it is the only form of the
                // seed that gets turned into text below.
                ulong remainder = seed % (ulong)imbfrd.jichoq(542);
                int step = imbfrd.jichoq(1);
                int state = imbfrd.jichoq(499);
                // The loop has no exit condition and leaves only through a return; each pass XORs
                // state with a table value before the switch, so the starting literal is never
                // matched directly.
                while (true) {
                    state ^= imbfrd.jichoq(1086);
                    switch (state) {
                    case 114:
                        step = imbfrd.jichoq(1);
                        state = imbfrd.jichoq(499);
                        continue;
                    case 115:
                        state = 29;
                        continue;
                    case 116:
                        switch (step) {
                        case 116:
                            // Formats remainder with a format string from imbfrc.jichon; an
                            // invalid numeric format throws FormatException.
                            text = remainder.ToString(imbfrc.jichon(6867));
                            step = 0;
                            break;
                        case 117:
                            if (string.Concat(text, imbfrc.jichon(6869)).ToCharArray().Count() >= imbfrd.jichoq(6)) {
                                // Forwards the reduced and possibly XOR-ed seed, not the caller's
                                // original value.
                                return imbfik.mmeckk(seed, licenseKey, product);
                            }
                            step = 2;
                            break;
                        case 118:
                            step = imbfrd.jichoq(6);
                            break;
                        case 119:
                            // Ends the whole chain here with whether imbfrd.jichoq(0) is nonzero;
                            // no later step runs.
                            return imbfrd.jichoq(0) != 0;
                        default:
                            // An unmatched step moves state to 28 and continues, which skips both
                            // the step XOR and the state reset after the switch.
                            state = 28;
                            continue;
                        }
                        step ^= imbfrd.jichoq(1020);
                        break;
                    case 117:
                        step ^= imbfrd.jichoq(1020);
                        break;
                    }
                    state = imbfrd.jichoq(67);
                }
            }
            // Seeds at or above the threshold skip the loop and the XOR and go on with only the
            // modulo applied.
            return imbfik.mmeckk(seed, licenseKey, product);
        }
    }
    internal static class imbfik {
        /// <summary>
        /// Second step; it has the same shape as rwhkbm but its own table indices and negative case
        /// labels, and it forwards to imbfil.opiueb.
        /// </summary>
        internal static bool mmeckk(ulong seed, string licenseKey, imbfpe product) {
            string text = default;
            // The seed arrives already reduced and possibly XOR-ed; this modulo bounds it again by
            // this step's own divisor.
            seed %= (ulong)imbfrd.jichoq(543);
            if ((decimal)seed < imbfrd.jichoq(544)) {
                if (seed % (ulong)imbfrd.jichoq(545) < (ulong)imbfrd.jichoq(546)) {
                    seed ^= (ulong)imbfrd.jichoq(547);
                }
                ulong remainder = seed % (ulong)imbfrd.jichoq(548);
                int step = imbfdp.iuugxj(90);
                int state = -32;
                while (true) {
                    state ^= imbfrd.jichoq(34);
                    switch (state) {
                    case -116:
                        switch (step) {
                        case -114:
                            text = remainder.ToString(imbfrc.jichon(6829));
                            step = -25;
                            break;
                        case -113:
                            step = -8;
                            break;
                        case -112:
                            // text may still be null if this case runs before case -114; Concat
                            // then counts only the suffix.
                            if (string.Concat(text, imbfrc.jichon(6831)).ToCharArray().Count() >= imbfrd.jichoq(6)) {
                                return imbfil.opiueb(seed, licenseKey, product);
                            }
                            step = -26;
                            break;
                        case -111:
                            return imbfrd.jichoq(0) != 0;
                        default:
                            state = -31;
                            continue;
                        }
                        step ^= imbfrd.jichoq(1087);
                        break;
                    case -115:
                        state = -30;
                        continue;
                    // Restores both step and state to their starting values, so the sequence
                    // begins again from the top.
                    case -114:
                        step = imbfdp.iuugxj(90);
                        state = -32;
                        continue;
                    case -113:
                        step ^= imbfrd.jichoq(1087);
                        break;
                    }
                    state = imbfoq.gwvfer(113);
                }
            }
            // Seeds outside the threshold pass straight to opiueb after the modulo.
            return imbfil.opiueb(seed, licenseKey, product);
        }
    }
    internal static class imbfil {
        /// <summary>
        /// Third step, forwarding to imbfim.kirglr; besides the table indices, its default branch
        /// also takes its next state from imbfoq.gwvfer instead of a literal.
        /// </summary>
        internal static bool opiueb(ulong seed, string licenseKey, imbfpe product) {
            string text = default;
            seed %= (ulong)imbfrd.jichoq(549);
            if ((decimal)seed < imbfrd.jichoq(550)) {
                if (seed % (ulong)imbfrd.jichoq(551) < (ulong)imbfrd.jichoq(552)) {
                    seed ^= (ulong)imbfrd.jichoq(553);
                }
                ulong remainder = seed % (ulong)imbfrd.jichoq(554);
                int step = imbfqj.uhcbvp(84);
                int state = -2;
                while (true) {
                    state ^= imbfrd.jichoq(34);
                    switch (state) {
                    case -114:
                        switch (step) {
                        case -113:
                            step = -3;
                            break;
                        case -112:
                            text = remainder.ToString(imbfrc.jichon(7034));
                            step = -29;
                            break;
                        case -111:
                            if (string.Concat(text, imbfrc.jichon(7036)).ToCharArray().Count() >= imbfrd.jichoq(6)) {
                                return imbfim.kirglr(seed, licenseKey, product);
                            }
                            step = -32;
                            break;
                        case -110:
                            return imbfrd.jichoq(0) != 0;
                        default:
                            // Unlike most defaults, which set a literal, this one sets state from
                            // a call, so where it lands depends on imbfoq.gwvfer(102).
                            state = imbfoq.gwvfer(102);
                            continue;
                        }
                        step ^= imbfrd.jichoq(583);
                        break;
                    case -113:
                        state = -32;
                        continue;
                    case -112:
                        step = imbfqj.uhcbvp(84);
                        state = -2;
                        continue;
                    case -111:
                        step ^= imbfrd.jichoq(583);
                        break;
                    }
                    state = imbfoq.gwvfer(115);
                }
            }
            return imbfim.kirglr(seed, licenseKey, product);
        }
    }
    internal static class imbfim {
        /// <summary>
        /// Fourth step, forwarding to imbfin.vwjwoq; its state is XOR-ed with jichoq(583), which
        /// other steps use as a divisor or a step key.
        /// </summary>
        internal static bool kirglr(ulong seed, string licenseKey, imbfpe product) {
            string text = default;
            seed %= (ulong)imbfrd.jichoq(555);
            if ((decimal)seed < imbfrd.jichoq(556)) {
                if (seed % (ulong)imbfrd.jichoq(557) < (ulong)imbfrd.jichoq(558)) {
                    seed ^= (ulong)imbfrd.jichoq(559);
                }
                ulong remainder = seed % (ulong)imbfrd.jichoq(560);
                int step = imbfrd.jichoq(499);
                int state = 3;
                while (true) {
                    state ^= imbfrd.jichoq(583);
                    switch (state) {
                    case 110:
                        // Moves the state to a table value rather than a literal, so this jump is
                        // set entirely by imbfrd.
                        state = imbfrd.jichoq(1061);
                        continue;
                    case 111:
                        step = imbfrd.jichoq(499);
                        state = 3;
                        continue;
                    case 112:
                        switch (step) {
                        case 117:
                            if (string.Concat(text, imbfrc.jichon(6987)).ToCharArray().Count() >= imbfrd.jichoq(6)) {
                                return imbfin.vwjwoq(seed, licenseKey, product);
                            }
                            step = 21;
                            break;
                        case 118:
                            text = remainder.ToString(imbfrc.jichon(6972));
                            // After text is built, the next step value is read from the table
                            // instead of being written as a literal.
                            step = imbfrd.jichoq(128);
                            break;
                        case 119:
                            step = 26;
                            break;
                        case 120:
                            return imbfrd.jichoq(0) != 0;
                        default:
                            state = 29;
                            continue;
                        }
                        step ^= imbfrd.jichoq(884);
                        break;
                    case 113:
                        step ^= imbfrd.jichoq(884);
                        break;
                    }
                    state = imbfrd.jichoq(5);
                }
            }
            return imbfin.vwjwoq(seed, licenseKey, product);
        }
    }
    internal static class imbfin {
        internal static bool vwjwoq(ulong seed, string licenseKey, imbfpe product) {
            string text = default;
            seed %= (ulong)imbfrd.jichoq(561);
            if ((decimal)seed < imbfrd.jichoq(203)) {
                // Its XOR test draws on indices 47 and 482, outside the consecutive run of table
                // entries used for the rest of its arithmetic.
                if (seed % (ulong)imbfrd.jichoq(47) < (ulong)imbfrd.jichoq(482)) {
                    seed ^= (ulong)imbfrd.jichoq(562);
                }
                ulong remainder = seed % (ulong)imbfrd.jichoq(563);
                int step = imbfrd.jichoq(7);
                int state = -30;
                while (true) {
                    state ^= imbfrd.jichoq(558);
                    switch (state) {
                    case -112:
                        state = imbfoq.gwvfer(115);
                        continue;
                    case -111:
                        switch (step) {
                        case 114:
                            text = remainder.ToString(imbfrc.jichon(6960));
                            step = 2;
                            break;
                        case 115:
                            step = 5;
                            break;
                        case 116:
                            if (string.Concat(text, imbfrc.jichon(6952)).ToCharArray().Count() >= imbfrd.jichoq(6)) {
                                return imbfio.oxpduz(seed, licenseKey, product);
                            }
                            step = 3;
                            break;
                        case 117:
                            return imbfrd.jichoq(0) != 0;
                        default:
                            state = -29;
                            continue;
                        }
                        step ^= imbfrd.jichoq(836);
                        break;
                    case -110:
                        step = imbfrd.jichoq(7);
                        state = -30;
                        continue;
                    case -109:
                        step ^= imbfrd.jichoq(836);
                        break;
                    }
                    state = imbfdp.iuugxj(97);
                }
            }
            return imbfio.oxpduz(seed, licenseKey, product);
        }
    }
    internal static class imbfio {
        /// <summary>
        /// Sixth step, forwarding to imbfip.staeqq; the forwarded seed carries every modulo and XOR
        /// applied so far.
        /// </summary>
        internal static bool oxpduz(ulong seed, string licenseKey, imbfpe product) {
            string text = default;
            seed %= (ulong)imbfrd.jichoq(564);
            if ((decimal)seed < imbfrd.jichoq(203)) {
                if (seed % (ulong)imbfrd.jichoq(565) < (ulong)imbfrd.jichoq(449)) {
                    seed ^= (ulong)imbfrd.jichoq(566);
                }
                ulong remainder = seed % (ulong)imbfrd.jichoq(567);
                int step = imbfoq.gwvfer(115);
                int state = 21;
                while (true) {
                    state ^= imbfrd.jichoq(34);
                    switch (state) {
                    case 119:
                        state = 24;
                        continue;
                    case 120:
                        switch (step) {
                        case -114:
                            text = remainder.ToString(imbfrc.jichon(6925));
                            step = -32;
                            break;
                        case -113:
                            if (string.Concat(text, imbfrc.jichon(6927)).ToCharArray().Count() >= imbfrd.jichoq(6)) {
                                return imbfip.staeqq(seed, licenseKey, product);
                            }
                            step = -2;
                            break;
                        case -112:
                            step = -1;
                            break;
                        case -111:
                            return imbfrd.jichoq(0) != 0;
                        default:
                            state = imbfrd.jichoq(11);
                            continue;
                        }
                        step ^= imbfrd.jichoq(34);
                        break;
                    case 121:
                        step = imbfoq.gwvfer(115);
                        state = 21;
                        continue;
                    case 122:
                        step ^= imbfrd.jichoq(34);
                        break;
                    }
                    state = imbfrd.jichoq(476);
                }
            }
            return imbfip.staeqq(seed, licenseKey, product);
        }
    }
    internal static class imbfip {
        internal static bool staeqq(ulong seed, string licenseKey, imbfpe product) {
            string text = default;
            seed %= (ulong)imbfrd.jichoq(568);
            if ((decimal)seed < imbfrd.jichoq(26)) {
                if (seed % (ulong)imbfrd.jichoq(569) < (ulong)imbfrd.jichoq(24)) {
                    seed ^= (ulong)imbfrd.jichoq(570);
                }
                ulong remainder = seed % (ulong)imbfrd.jichoq(571);
                int step = imbfqj.uhcbvp(78);
                int state = -27;
                while (true) {
                    state ^= imbfrd.jichoq(583);
                    switch (state) {
                    case -108:
                        switch (step) {
                        case -118:
                            text = remainder.ToString(imbfrc.jichon(7130));
                            step = -1;
                            break;
                        case -117:
                            if (string.Concat(text, imbfrc.jichon(7132)).ToCharArray().Count() >= imbfrd.jichoq(6)) {
                                return imbfiq.omvqai(seed, licenseKey, product);
                            }
                            // The step after a failed length test comes from imbfdp.iuugxj(90),
                            // the value mmeckk starts its own step with.
                            step = imbfdp.iuugxj(90);
                            break;
                        case -116:
                            step = -8;
                            break;
                        case -115:
                            return imbfrd.jichoq(0) != 0;
                        default:
                            state = -25;
                            continue;
                        }
                        step ^= imbfrd.jichoq(35);
                        break;
                    case -107:
                        step = imbfqj.uhcbvp(78);
                        state = -27;
                        continue;
                    case -106:
                        state = -28;
                        continue;
                    case -105:
                        step ^= imbfrd.jichoq(35);
                        break;
                    }
                    state = imbfqj.uhcbvp(80);
                }
            }
            return imbfiq.omvqai(seed, licenseKey, product);
        }
    }
    internal static class imbfiq {
        internal static bool omvqai(ulong seed, string licenseKey, imbfpe product) {
            string text = default;
            seed %= (ulong)imbfrd.jichoq(572);
            if ((decimal)seed < imbfrd.jichoq(545)) {
                if (seed % (ulong)imbfrd.jichoq(573) < (ulong)imbfrd.jichoq(574)) {
                    seed ^= (ulong)imbfrd.jichoq(575);
                }
                ulong remainder = seed % (ulong)imbfrd.jichoq(576);
                int step = imbfrd.jichoq(0);
                int state = -26;
                while (true) {
                    state ^= imbfrd.jichoq(583);
                    switch (state) {
                    case -111:
                        state = -29;
                        continue;
                    case -110:
                        switch (step) {
                        case 115:
                            if (string.Concat(text, imbfrc.jichon(7083)).ToCharArray().Count() >= imbfrd.jichoq(6)) {
                                return imbfir.iwtfuu(seed, licenseKey, product);
                            }
                            step = imbfrd.jichoq(5);
                            break;
                        case 116:
                            text = remainder.ToString(imbfrc.jichon(7068));
                            step = 7;
                            break;
                        case 117:
                            step = 1;
                            break;
                        case 118:
                            return imbfrd.jichoq(0) != 0;
                        default:
                            state = imbfoq.gwvfer(115);
                            continue;
                        }
                        step ^= imbfrd.jichoq(35);
                        break;
                    case -109:
                        step = imbfrd.jichoq(0);
                        state = -26;
                        continue;
                    case -108:
                        step ^= imbfrd.jichoq(35);
                        break;
                    }
                    state = imbfdp.iuugxj(97);
                }
            }
            return imbfir.iwtfuu(seed, licenseKey, product);
        }
    }
    internal static class imbfir {
        internal static bool iwtfuu(ulong seed, string licenseKey, imbfpe product) {
            string text = default;
            seed %= (ulong)imbfrd.jichoq(577);
            if ((decimal)seed < imbfrd.jichoq(41)) {
                if (seed % (ulong)imbfrd.jichoq(578) < (ulong)imbfrd.jichoq(551)) {
                    seed ^= (ulong)imbfrd.jichoq(579);
                }
                ulong remainder = seed % (ulong)imbfrd.jichoq(580);
                int step = imbfrd.jichoq(656);
                int state = -30;
                while (true) {
                    state ^= imbfrd.jichoq(35);
                    switch (state) {
                    case -109:
                        switch (step) {
                        case 113:
                            text = remainder.ToString(imbfrc.jichon(5241));
                            step = 28;
                            break;
                        case 114:
                            if (string.Concat(text, imbfrc.jichon(5243)).ToCharArray().Count() >= imbfrd.jichoq(6)) {
                                return imbfis.dbvijp(seed, licenseKey, product);
                            }
                            step = imbfrd.jichoq(67);
                            break;
                        case 115:
                            step = 29;
                            break;
                        case 116:
                            return imbfrd.jichoq(0) != 0;
                        default:
                            state = -32;
                            continue;
                        }
                        step ^= imbfrd.jichoq(1086);
                        break;
                    case -108:
                        step = imbfrd.jichoq(656);
                        state = -30;
                        continue;
                    case -107:
                        state = imbfoq.gwvfer(115);
                        continue;
                    case -106:
                        step ^= imbfrd.jichoq(1086);
                        break;
                    }
                    state = imbfqj.uhcbvp(79);
                }
            }
            return imbfis.dbvijp(seed, licenseKey, product);
        }
    }
    internal static class imbfis {
        /// <summary>
        /// Tenth and last step of the uniform shape; it hands the seed to imbfit.dahvxn, which adds
        /// to the seed instead of reducing it.
        /// </summary>
        internal static bool dbvijp(ulong seed, string licenseKey, imbfpe product) {
            string text = default;
            seed %= (ulong)imbfrd.jichoq(581);
            if ((decimal)seed < imbfrd.jichoq(54)) {
                if (seed % (ulong)imbfrd.jichoq(582) < (ulong)imbfrd.jichoq(583)) {
                    seed ^= (ulong)imbfrd.jichoq(584);
                }
                ulong remainder = seed % (ulong)imbfrd.jichoq(585);
                int step = imbfqj.uhcbvp(89);
                int state = -26;
                while (true) {
                    state ^= imbfrd.jichoq(990);
                    switch (state) {
                    case -109:
                        state = imbfoq.gwvfer(113);
                        continue;
                    case -108:
                        switch (step) {
                        case -115:
                            text = remainder.ToString(imbfrc.jichon(5230));
                            step = -7;
                            break;
                        case -114:
                            if (string.Concat(text, imbfrc.jichon(5209)).ToCharArray().Count() >= imbfrd.jichoq(6)) {
                                return imbfit.dahvxn(seed, licenseKey, product);
                            }
                            step = -25;
                            break;
                        case -113:
                            step = -8;
                            break;
                        case -112:
                            return imbfrd.jichoq(0) != 0;
                        default:
                            state = -27;
                            continue;
                        }
                        step ^= imbfrd.jichoq(1087);
                        break;
                    case -107:
                        step = imbfqj.uhcbvp(89);
                        state = -26;
                        continue;
                    case -106:
                        step ^= imbfrd.jichoq(1087);
                        break;
                    }
                    state = imbfoq.gwvfer(118);
                }
            }
            return imbfit.dahvxn(seed, licenseKey, product);
        }
    }
    internal static class imbfit {
        /// <summary>
        /// Static, so once set it stays set across calls; dahvxn only writes it while it is false,
        /// so dahvxn itself never clears it.
        /// </summary>
        internal static bool pubhhu;
        /// <summary>
        /// Final step before imbfnf.rhccjv: if the static flag is set, or gets set here, the loop
        /// returns a result; otherwise the seed is dropped and only licenseKey and product go on.
        /// </summary>
        internal static bool dahvxn(ulong seed, string licenseKey, imbfpe product) {
            string text = default;
            // Adds the current millisecond, 0 to 999, so a seed of 7 becomes 257 when the clock
            // reads 250 ms; the outcome can differ between calls with the same input. Overflow
            // wraps in unchecked arithmetic.
            seed += (ulong)DateTime.Now.Millisecond;
            // Joins the seed's digits with a formatted string in which the licence key is argument
            // 0 and the seed's hash argument 1; a null licenseKey formats as empty.
            // ulong.GetHashCode XORs the high and low 32-bit halves, so 257 hashes to 257.
            string combined = string.Concat(seed.ToString(), string.Format(imbfrc.jichon(5181), licenseKey, seed.GetHashCode()));
            if (!pubhhu) {
                // Sets the flag only when the joined text equals the seed formatted with a second
                // table string, compared ordinally with ==.
                pubhhu = combined == seed.ToString(imbfrc.jichon(5167));
            }
            if (pubhhu) {
                int step = imbfrd.jichoq(5);
                int state = imbfrd.jichoq(656);
                while (true) {
                    state ^= imbfrd.jichoq(990);
                    switch (state) {
                    case 108:
                        step = imbfrd.jichoq(5);
                        state = imbfrd.jichoq(656);
                        continue;
                    case 109:
                        switch (step) {
                        case 108:
                            text.Substring(imbfrd.jichoq(0), text.Length - imbfrd.jichoq(1));
                            step = imbfrd.jichoq(0);
                            break;
                        case 109:
                            // Formats the seed's hash code into text with a table format string; a
                            // format that references a missing argument throws FormatException.
                            text = string.Format(imbfrc.jichon(5155), seed.GetHashCode());
                            step = 3;
                            break;
                        case 110:
                            step = 1;
                            break;
                        case 111:
                            // Returns whether imbfrd.jichoq(1) is nonzero, so once the flag is set
                            // the result no longer depends on licenseKey.
                            return imbfrd.jichoq(1) != 0;
                        default:
                            state = 28;
                            continue;
                        }
                        step ^= imbfrd.jichoq(34);
                        break;
                    case 110:
                        state = 30;
                        continue;
                    case 111:
                        step ^= imbfrd.jichoq(34);
                        break;
                    }
                    state = imbfrd.jichoq(481);
                }
            }
            // Reached only while the flag stays false; product and licenseKey go to rhccjv without
            // any seed.
            return imbfnf.rhccjv(licenseKey, product);
        }
    }
    internal static class imbfiu {
        /// <summary>
        /// Public entry of the message chain; it returns the boolean from imbfiv.mrbsoo and passes
        /// back whatever message that chain leaves.
        /// </summary>
        public static bool mceddn(string licenseKey, imbfpe product, out string message) {
            // Assigned first so the catch block below can read it even if nothing else writes it.
            message = "";
            try {
                // The seed is a fixed table entry, not derived from the key or the product.
                ulong seed = (ulong)imbfrd.jichoq(586);
                return imbfiv.mrbsoo(seed, licenseKey, product, out message);
            }
            catch (Exception ex) {
                // Because an out argument shares storage with the callee's parameter, any text
                // mrbsoo wrote before throwing appears here; Trim removes whitespace left at the
                // ends, e.g. when message is still empty.
                throw new LicensingException(product, (message + imbfrc.jichon(5135) + ex.Message).Trim());
            }
        }
    }
    internal static class imbfiv {
        /// <summary>
        /// First step of the message chain; a first loop picks between forwarding and XOR-ing the
        /// seed, and a second loop builds a hash and a message before forwarding to imbfiw.gduuyp
        /// or returning.
        /// </summary>
        internal static bool mrbsoo(ulong seed, string licenseKey, imbfpe product, out string message) {
            message = string.Empty;
            int hash = default;
            // Bounds the seed as in the boolean chain; a zero divisor throws
            // DivideByZeroException, which mceddn wraps.
            seed %= (ulong)imbfrd.jichoq(587);
            int state = imbfrd.jichoq(499);
            // Assigned on every path that leaves the loop by break; the path that returns never
            // reads it, which satisfies definite assignment.
            bool scramble;
            while (true) {
                state ^= imbfrd.jichoq(1020);
                switch (state) {
                case 110:
                    // Large reduced seeds skip scrambling and hashing and go straight to the next
                    // step.
                    if (seed >= (ulong)imbfrd.jichoq(588)) {
                        return imbfiw.gduuyp(seed, licenseKey, product, out message);
                    }
                    state = 5;
                    continue;
                case 111:
                    state = 26;
                    continue;
                case 112:
                    // A remainder at or above the limit leaves the seed unscrambled; otherwise
                    // control moves to a state that sets the flag.
                    if (seed % (ulong)imbfrd.jichoq(447) >= (ulong)imbfrd.jichoq(20)) {
                        scramble = false;
                        break;
                    }
                    state = imbfrd.jichoq(7);
                    continue;
                case 113:
                    scramble = true;
                    break;
                default:
                    state = imbfrd.jichoq(499);
                    continue;
                }
                break;
            }
            if (scramble) {
                seed ^= (ulong)imbfrd.jichoq(589);
            }
            // Computed after any XOR, so a scrambled seed yields a different remainder.
            ulong remainder = seed % (ulong)imbfrd.jichoq(590);
            int step = imbfoq.gwvfer(102);
            while (true) {
                step ^= imbfrd.jichoq(32);
                switch (step) {
                case -109:
                    // Hashes the formatted remainder as a string; on .NET Core and later string
                    // hash codes differ from process to process, so the value and its length can
                    // vary between runs.
                    hash = remainder.ToString(imbfrc.jichon(5363)).GetHashCode();
                    step = -7;
                    continue;
                case -108:
                    step = imbfdp.iuugxj(104);
                    continue;
                case -107:
                    // Counts the hash's digits, sign included, plus the suffix; -1234567890 alone
                    // is 11 characters, so the branch taken can change with the hash.
                    if (string.Concat(hash.ToString(), imbfrc.jichon(5367)).ToCharArray().Count() >= imbfrd.jichoq(6)) {
                        // gduuyp starts by resetting message to empty, so any message formatted
                        // here is lost on this path.
                        return imbfiw.gduuyp(seed, licenseKey, product, out message);
                    }
                    step = -6;
                    continue;
                case -106:
                    // Records the reduced seed in the message through a table format string.
                    message = string.Format(imbfrc.jichon(5349), seed);
                    step = -5;
                    continue;
                case -105:
                    message.Substring(imbfrd.jichoq(0), message.Length - imbfrd.jichoq(1));
                    step = -12;
                    continue;
                case -104:
                    // Ends the chain with whether imbfrd.jichoq(0) is nonzero, keeping any message
                    // formatted earlier.
                    return imbfrd.jichoq(0) != 0;
                default:
                    step = imbfoq.gwvfer(102);
                    continue;
                }
            }
        }
    }
    internal static class imbfiw {
        /// <summary>
        /// Second step of the message chain, built like mrbsoo with its own indices; it forwards to
        /// imbfix.egmtnd or returns.
        /// </summary>
        internal static bool gduuyp(ulong seed, string licenseKey, imbfpe product, out string message) {
            message = string.Empty;
            int hash = default;
            seed %= (ulong)imbfrd.jichoq(591);
            int state = imbfrd.jichoq(5);
            bool scramble;
            while (true) {
                state ^= imbfrd.jichoq(32);
                switch (state) {
                case 109:
                    // A seed whose remainder is below the limit moves to state 28, which leads to
                    // the case that sets the scramble flag.
                    if (seed % (ulong)imbfrd.jichoq(540) >= (ulong)imbfrd.jichoq(8)) {
                        scramble = false;
                        break;
                    }
                    state = 28;
                    continue;
                case 110:
                    // Seeds at or above this step's own limit are forwarded at once, without the
                    // XOR.
                    if (seed >= (ulong)imbfrd.jichoq(592)) {
                        return imbfix.egmtnd(seed, licenseKey, product, out message);
                    }
                    state = imbfrd.jichoq(1);
                    continue;
                case 111:
                    state = 3;
                    continue;
                case 112:
                    scramble = true;
                    break;
                default:
                    state = imbfrd.jichoq(5);
                    continue;
                }
                break;
            }
            if (scramble) {
                seed ^= (ulong)imbfrd.jichoq(593);
            }
            // Its divisor comes from index 462, outside the run of indices used for the other
            // divisors.
            ulong remainder = seed % (ulong)imbfrd.jichoq(462);
            int step = imbfrd.jichoq(1);
            while (true) {
                step ^= imbfrd.jichoq(558);
                switch (step) {
                case 112:
                    hash = remainder.ToString(imbfrc.jichon(5325)).GetHashCode();
                    step = 3;
                    continue;
                case 113:
                    message.Substring(imbfrd.jichoq(0), message.Length - imbfrd.jichoq(1));
                    step = 4;
                    continue;
                case 114:
                    if (string.Concat(hash.ToString(), imbfrc.jichon(5313)).ToCharArray().Count() >= imbfrd.jichoq(6)) {
                        // egmtnd also clears message on entry, so only later steps decide the
                        // final text.
                        return imbfix.egmtnd(seed, licenseKey, product, out message);
                    }
                    step = 5;
                    continue;
                case 115:
                    step = 2;
                    continue;
                case 116:
                    message = string.Format(imbfrc.jichon(5302), seed);
                    step = imbfrd.jichoq(0);
                    continue;
                case 117:
                    return imbfrd.jichoq(0) != 0;
                default:
                    step = imbfrd.jichoq(1);
                    continue;
                }
            }
        }
    }
    internal static class imbfix {
        /// <summary>
        /// Third step of the message chain; it forwards to imbfiy.yusgas or returns, and its state
        /// and step XORs use indices 1086 and 583.
        /// </summary>
        internal static bool egmtnd(ulong seed, string licenseKey, imbfpe product, out string message) {
            message = string.Empty;
            int hash = default;
            seed %= (ulong)imbfrd.jichoq(594);
            int state = imbfrd.jichoq(1);
            bool scramble;
            while (true) {
                state ^= imbfrd.jichoq(1086);
                switch (state) {
                case 111:
                    // Large seeds skip ahead to yusgas with only the modulo applied.
                    if (seed >= (ulong)imbfrd.jichoq(595)) {
                        return imbfiy.yusgas(seed, licenseKey, product, out message);
                    }
                    state = 30;
                    continue;
                case 112:
                    // The XOR test here uses divisor index 64 and the same limit index 20 as
                    // mrbsoo.
                    if (seed % (ulong)imbfrd.jichoq(64) >= (ulong)imbfrd.jichoq(20)) {
                        scramble = false;
                        break;
                    }
                    state = imbfrd.jichoq(1061);
                    continue;
                case 113:
                    state = 31;
                    continue;
                case 114:
                    scramble = true;
                    break;
                default:
                    state = imbfrd.jichoq(1);
                    continue;
                }
                break;
            }
            if (scramble) {
                seed ^= (ulong)imbfrd.jichoq(596);
            }
            ulong remainder = seed % (ulong)imbfrd.jichoq(597);
            int step = imbfrd.jichoq(4);
            while (true) {
                step ^= imbfrd.jichoq(583);
                switch (step) {
                case 115:
                    // Formats the seed into message; this text is passed on only if the method
                    // returns here, because forwarding hands message to yusgas.
                    message = string.Format(imbfrc.jichon(5272), seed);
                    step = imbfrd.jichoq(7);
                    continue;
                case 116:
                    hash = remainder.ToString(imbfrc.jichon(5251)).GetHashCode();
                    step = 7;
                    continue;
                case 117:
                    // The same digit-count test as the earlier steps, using its own suffix string;
                    // a run-dependent hash can send control either way.
                    if (string.Concat(hash.ToString(), imbfrc.jichon(5492)).ToCharArray().Count() >= imbfrd.jichoq(6)) {
                        return imbfiy.yusgas(seed, licenseKey, product, out message);
                    }
                    step = 1;
                    continue;
                case 118:
                    message.Substring(imbfrd.jichoq(0), message.Length - imbfrd.jichoq(1));
                    step = 10;
                    continue;
                case 119:
                    step = 5;
                    continue;
                case 120:
                    return imbfrd.jichoq(0) != 0;
                default:
                    step = imbfrd.jichoq(4);
                    continue;
                }
            }
        }
    }
}

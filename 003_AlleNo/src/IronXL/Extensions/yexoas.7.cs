/*
 * Decides how to carry out a binary operation of a given kind on two yexoew operands and produces
 * its result. The public mqivug wraps the operands in an opmtpx bundle and resolves the operation
 * with mqivvy. It then tries a direct result from mqivub, collects opmtpz candidates with mqivuc
 * and then mqivud, settles ties with mqivue, and runs the chosen candidate through mqivuh. mqivuf,
 * mqivsr and mqivwd handle the no-candidate, unresolved and ambiguous cases. mqivuq, mqivul,
 * mqivum, mqivup and mqivuj are helpers for building candidates, matching an operand's format,
 * testing kinds and converting values.
 */
using System.Collections.Generic;
using IronXL;

namespace IronXL.Extensions
{
    internal sealed partial class yexoas
    {
        /// <summary>
        /// Picks the one candidate that mqivus ranks strictly ahead of every other, or returns -1
        /// when no such candidate exists. A negative mqivus result means its first argument is
        /// preferred. A positive result means the second is preferred, and zero is a tie.
        /// </summary>
        private int mqivue(List<yexoas.opmtpz> candidates, yexoas.opmtpx operands) {
            if (candidates.Count == 1) {
                return 0;
            }
            // Runs a single pass that keeps the current leader. For example, if candidates 0 and 1
            // tie, index becomes -1 and candidate 2 then takes the lead unchallenged.
            int index = 0;
            for (int i = 1; i < candidates.Count; i++) {
                if (index < 0) {
                    index = i;
                    continue;
                }
                int order = mqivus(candidates[index], candidates[i], operands.bwulza,
                    operands.bwulzb);
                if (order == 0) {
                    index = -1;
                } else if (order > 0) {
                    index = i;
                }
            }
            // A tie on the last comparison leaves no leader.
            if (index == -1) {
                return -1;
            }
            // The first pass can skip a candidate that only lost to a tied one, so the leader is
            // checked against every other candidate. Any tie or loss makes the choice ambiguous.
            for (int i = 0; i < candidates.Count; i++) {
                if ((i != index) && (mqivus(candidates[index], candidates[i],
                    operands.bwulza, operands.bwulzb) >= 0)) {
                    return -1;
                }
            }
            return index;
        }
        /// <summary>
        /// Fallback used when no candidate was found. For one value of bwulze, it rebuilds one
        /// operand from the other's bwulza or bwulzb through mqivrw().nbnihx and builds the result
        /// with nbniig. Otherwise it defers to mqivss.
        /// </summary>
        private yexoek mqivuf(yexobu kind, yexoas.opmtpx
            operands) {
            yexoew dataA = operands.bwulyu;
            yexoew dataB = operands.bwulyv;
            yexogo format = mqivrx((yexoan)yexryu.qobowp(12));
            if ((int)operands.bwulze == yexryu.qobowp(5)) {
                yexoek bhahok = null;
                if (operands.bwulza.pgfgpm() &&
                    operands.bwulzb.pgfgpe()) {
                    dataB = mqivrw().nbnihx(operands.bwulza);
                    bhahok = mqivrw().nbniig(kind, format,
                        dataA, dataB);
                }
                // If both this test and the one above hold, this result replaces the earlier one.
                // dataB may already hold the rebuilt value at that point.
                if (operands.bwulza.pgfgpe() && operands.bwulzb.pgfgpm()) {
                    dataA = mqivrw().nbnihx(operands.bwulzb);
                    bhahok = mqivrw().nbniig(kind, format,
                        dataA, dataB);
                }
                if (bhahok != null) {
                    // ghigek is set only on results built by this special path.
                    bhahok.ghigek = true;
                    return bhahok;
                }
            }
            // The original operands are passed here, not the dataA or dataB that may have been
            // rebuilt above.
            return (yexoek)mqivss(kind, operands.bwulyu,
                operands.bwulyv, mqivrv().fvevfh());
        }
        /// <summary>
        /// Entry point: returns mqivsr's result when mqivvy cannot resolve the kind. Otherwise it
        /// selects an implementation through the candidate list and applies it.
        /// </summary>
        public yexoew mqivug(yexobu kind, yexoew left, yexoew right) {
            yexoby conversion;
            yexoas.opmtpx operands = new yexoas.opmtpx(left, right);
            bool resolved = mqivvy(kind, out operands.bwulze, out
                conversion);
            if (resolved == false) {
                return mqivsr(kind, left, right);
            }
            // bwulzf holds bwulze as a single-bit mask, for example bwulze 3 gives 8.
            operands.bwulzf = (yexoau)(1 << (int)operands.bwulze);
            int index;
            List<yexoas.opmtpz> candidates = new List<yexoas.opmtpz>();
            yexoek direct = mqivub(kind, operands);
            if (direct != null) {
                return direct;
            }
            // mqivud is tried only when mqivuc reports no match, but both add to the same list.
            bool found = mqivuc(candidates, operands);
            if (!found) {
                found = mqivud(candidates, operands);
            }
            if (found) {
                // A success report is taken to mean that the match was appended last, so the last
                // entry is used without ranking.
                index = candidates.Count - 1;
            } else {
                if (candidates.Count == 0) {
                    return mqivuf(kind, operands);
                }
                // Several candidates without a reported match are ranked. An ambiguous ranking
                // falls back to mqivwd.
                index = mqivue(candidates, operands);
                if (index < 0) {
                    return mqivwd(kind, left, right);
                }
            }
            return mqivuh(operands, candidates[index], kind, conversion);
        }
        /// <summary>
        /// Applies the chosen candidate. A candidate with no delegate falls back to mqivsr.
        /// Otherwise the path depends on wimcgj and uydfvo.
        /// </summary>
        private yexoew mqivuh(yexoas.opmtpx operands,
            yexoas.opmtpz candidate, yexobu kind, yexoby conversion) {
            if (candidate.lhrcgb == null) {
                return mqivsr(kind, operands.bwulyu,
                    operands.bwulyv);
            }
            // This path is taken unless both checks hold. It converts both operands to the
            // candidate's formats when uydfvm asks for it, then uses mqivvn for the yexoao variant
            // and the candidate's own delegate for the rest.
            if (!candidate.wimcgj() || !candidate.uydfvo()) {
                yexoew dataA = operands.bwulyu;
                yexoew dataB = operands.bwulyv;
                if (candidate.uydfvm()) {
                    dataA = mqivql(dataA, candidate.zoi());
                    dataB = mqivql(dataB, candidate.zoj());
                }
                if (candidate.lhrcgd == yexoaq.yexoao) {
                    return mqivvn(kind, conversion, dataA,
                        dataB, candidate);
                } else {
                    return
                        candidate.lhrcgb.Invoke(kind, conversion, dataA,
                        dataB);
                }
            }
            // When both checks hold, mqivup decides between mqivvu on the converted operands and
            // mqivui.
            if (mqivup(kind, operands)) {
                yexoew dataA = operands.bwulyu;
                yexoew dataB = operands.bwulyv;
                if (candidate.uydfvm()) {
                    dataA = mqivql(dataA, candidate.zoi());
                    dataB = mqivql(dataB, candidate.zoj());
                }
                return mqivvu(kind, conversion, dataA, dataB);
            } else {
                return mqivui(operands, candidate, kind, conversion);
            }
        }
        /// <summary>
        /// Produces two conversions of value. converted is value passed through mqivql into format.
        /// result is either that same value or, when format.pgfgpm() holds, a further mqivqq
        /// conversion into format.pgfgpa().bhahqu().
        /// </summary>
        private void mqivuj(yexoew value, yexogo format, bool release,
            out yexoew converted, out yexoew result) {
            yexoew first = mqivql(value, format);
            // mqivrh is applied to first only when mqivql returned a new object.
            if (!ReferenceEquals(first, value)) {
                mqivrh(first);
            }
            yexoew second = value;
            if (format.pgfgpm()) {
                if (yexobw.jrhicp(second)) {
                    second = mqivqq(second, format);
                }
                second = mqivqq(second,
                    format.pgfgpa().bhahqu());
                // The second conversion goes to mqivrh only when the caller sets release.
                if (release) {
                    mqivrh(second);
                }
            } else {
                second = first;
            }
            converted = first;
            result = second;
        }
        /// <summary>
        /// Tests whether the left operand fits format, retrying with the format mapped through
        /// mqivrr().ztd().fvevex when zti() allows it. The step flags record which route matched,
        /// and the right format is mapped the same way when bwulzb.pgfgpm() holds. On a false
        /// return, formatA and formatB are null but step is still assigned.
        /// </summary>
        private bool mqivul(yexoas.opmtpx operands, yexogo format,
            out yexobq step, out yexogo formatA, out yexogo formatB) {
            formatA = null;
            formatB = null;
            bool matches = mqivqf(operands.bwulyu, format);
            if (matches) {
                step = (yexobq)yexryu.qobowp(1);
            } else {
                step = (yexobq)yexryu.qobowp(1);
                if (!mqivrr().zti()) {
                    return false;
                }
                format = mqivrr().ztd().fvevex(format);
                if (!mqivqf(operands.bwulyu, format)) {
                    return false;
                }
                step = (yexobq)yexryu.qobowp(5);
            }
            formatA = format;
            if (operands.bwulzb.pgfgpm()) {
                step |= (yexobq)yexryu.qobowp(3);
                formatB = mqivrr().ztd().fvevex(operands.bwulzd);
            } else {
                formatB = operands.bwulzd;
            }
            return true;
        }
        /// <summary>
        /// Mirror of mqivul for the right operand, with its own step flag values. Here the left
        /// format is the one mapped when bwulza.pgfgpm() holds.
        /// </summary>
        private bool mqivum(yexoas.opmtpx operands, yexogo format,
            out yexobq step, out yexogo formatA, out yexogo formatB) {
            formatA = null;
            formatB = null;
            bool matches = mqivqf(operands.bwulyv, format);
            if (matches) {
                step = (yexobq)yexryu.qobowp(1);
            } else {
                step = (yexobq)yexryu.qobowp(1);
                if (!mqivrr().zti()) {
                    return false;
                }
                format = mqivrr().ztd().fvevex(format);
                if (!mqivqf(operands.bwulyv, format)) {
                    return false;
                }
                step = (yexobq)yexryu.qobowp(12);
            }
            formatB = format;
            if (operands.bwulza.pgfgpm()) {
                step |= (yexobq)yexryu.qobowp(0);
                formatA = mqivrr().ztd().fvevex(operands.bwulzc);
            } else {
                formatA = operands.bwulzc;
            }
            return true;
        }
        /// <summary>
        /// For yexobv, true only when exactly one of bwulzc and bwulzd satisfies pgfgqy. For
        /// yexobw, true when at least one does, with both sides evaluated. Every other kind gives
        /// false.
        /// </summary>
        private bool mqivup(yexobu kind, yexoas.opmtpx operands) {
            if (kind == yexobu.yexobv) {
                return operands.bwulzc.pgfgqy() ^
                    operands.bwulzd.pgfgqy();
            } else if (kind == yexobu.yexobw) {
                return operands.bwulzc.pgfgqy() |
                    operands.bwulzd.pgfgqy();
            }
            return false;
        }
        /// <summary>
        /// Adds at most one candidate when either side satisfies pgfgpk. Every true return comes
        /// right after exactly one Add, so the new candidate is the list's last entry.
        /// </summary>
        private bool mqivuq(List<yexoas.opmtpz> candidates, yexoas.opmtpx operands) {
            if (!operands.bwulza.pgfgpk() && !operands.bwulzb.pgfgpk()) {
                return false;
            }
            if (operands.bwulza.pgfgpk() &&
                operands.bwulzb.pgfgpk()) {
                if (operands.oggqhv()) {
                    candidates.Add(new yexoas.opmtpz(operands.bwulza, operands.bwulzb, mqivvx,
                        (yexobp)yexryu.qobowp(1), (yexobq)yexryu.qobowp(1), (yexobs)yexryu.qobowp(8)));
                    return true;
                }
                // The mqivvw pairing for two pgfgpk sides applies only when both sides are the
                // same object.
                if (ReferenceEquals(operands.bwulza, operands.bwulzb)) {
                    if (operands.oggqhu()) {
                        candidates.Add(new yexoas.opmtpz(operands.bwulza,
                            operands.bwulzb, mqivvw, (yexobp)yexryu.qobowp(1), (yexobq)yexryu.qobowp(1),
                            (yexobs)yexryu.qobowp(9)));
                        return true;
                    }
                }
                return false;
            }
            // When only the left side qualifies, a right side that satisfies pgfgpe is paired with
            // the left side's own format. Otherwise the right operand is matched against qmianc.
            if (operands.bwulza.pgfgpk()) {
                if (operands.bwulzb.pgfgpe()) {
                    if (!operands.oggqhv()) {
                        return false;
                    }
                    candidates.Add(new yexoas.opmtpz(operands.bwulza, operands.bwulza,
                        mqivvx, (yexobp)yexryu.qobowp(0), (yexobq)yexryu.qobowp(1), (yexobs)yexryu.qobowp(8)));
                    return true;
                }
                if (!operands.oggqhw()) {
                    return false;
                }
                // qmianc is scanned in order and the first format that bwulyv matches wins, so the
                // array order sets the priority.
                for (uint i = 0; i < qmianc.Length; i++) {
                    yexogo format = mqivrx(qmianc[i]);
                    if (mqivqf(operands.bwulyv, format)) {
                        candidates.Add(new yexoas.opmtpz(operands.bwulza,
                            format, mqivvw, (yexobp)yexryu.qobowp(0),
                            (yexobq)yexryu.qobowp(1), (yexobs)yexryu.qobowp(9)));
                        return true;
                    }
                }
                return false;
            } else {
                // Mirror case for the right side only, gated by oggqhx instead of oggqhw.
                if (operands.bwulza.pgfgpe()) {
                    if (!operands.oggqhv()) {
                        return false;
                    }
                    candidates.Add(new yexoas.opmtpz(operands.bwulzb, operands.bwulzb,
                        mqivvx, (yexobp)yexryu.qobowp(0), (yexobq)yexryu.qobowp(1), (yexobs)yexryu.qobowp(8)));
                    return true;
                } else if (!operands.oggqhx()) {
                    return false;
                }
                for (uint i = 0; i < qmianc.Length; i++) {
                    yexogo format = mqivrx(qmianc[i]);
                    if (mqivqf(operands.bwulyu, format)) {
                        candidates.Add(new yexoas.opmtpz(format,
                            operands.bwulzb, mqivvw, (yexobp)yexryu.qobowp(0),
                            (yexobq)yexryu.qobowp(1), (yexobs)yexryu.qobowp(9)));
                        return true;
                    }
                }
                return false;
            }
        }
    }
}

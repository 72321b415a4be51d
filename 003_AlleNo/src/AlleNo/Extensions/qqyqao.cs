/*
 * Checks a formula evaluation, and the evaluations it depends on, against the references they were
 * computed from, and caches each verdict in ldwwvx. chunfo turns a cell evaluation into its
 * formula evaluation and reuses a cached verdict if one exists. Otherwise it checks uxmjmh, then
 * the formula's references through CheckRange, then each uncached sub-evaluation recursively.
 * chunfp runs the same range check over a whole evaluation list. CheckRange hands each reference
 * to CheckPrecedent, which tests the evaluations the reference now sources with MatchesEval; the
 * flag bits decide whether a failure throws or returns early.
 */
namespace AlleNo.Extensions {
    internal static class qqyqao {
        public static bool chunfo(qqyqaz value, qqyqan flags) {
            // qksovz runs before the type tests, so the casts below see its result and not the
            // argument as passed.
            value = value.qksovz(qqytdz.bvtfwh(1) != 0);
            qqyqap formulaEval = value as qqyqap;
            if (formulaEval == null) {
                qqyqat cellEval = value as qqyqat;
                if (cellEval == null) {
                    return qqytdz.bvtfwh(0) != 0;
                }
                // A cell evaluation is unwrapped with qksowb so that both kinds go through the
                // checks below; any other kind returns at once and caches nothing.
                formulaEval = cellEval.qksowb();
            }
            // When uxmjmm has no entries, the check stops here and stores its outcome in ldwwvx.
            if (formulaEval.uxmjmm.exsekf == 0) {
                formulaEval.ldwwvx = qqytdz.bvtfwh(1) != 0;
                return qqytdz.bvtfwh(0) != 0;
            }
            // With a cached verdict, one cached value returns at once; the other returns only when
            // the masked flag bits are set, and otherwise the full check runs again.
            if (formulaEval.ldwwvx.HasValue) {
                if (!formulaEval.ldwwvx.GetValueOrDefault()) {
                    return qqytdz.bvtfwh(0) != 0;
                }
                if (((int)flags & qqytdz.bvtfwh(7)) != 0) {
                    return qqytdz.bvtfwh(1) != 0;
                }
            }
            qqyqba references = formulaEval.uxmjmi.ylvdjq();
            qqyqba subEvals = formulaEval.uxmjml;
            qqyqba cycleCells = formulaEval.uxmjmm;

            if (formulaEval.uxmjmh != null) {
                // uxmjmh is rechecked when the flag bit asks for it or when it has no cached
                // verdict yet; if it fails, this evaluation caches a failure as well.
                if (((int)flags & qqytdz.bvtfwh(0)) != 0 || !formulaEval.uxmjmh.ldwwvx.HasValue) {
                    if (!chunfo(formulaEval.uxmjmh, flags)) {
                        formulaEval.ldwwvx = qqytdz.bvtfwh(0) != 0;
                        return qqytdz.bvtfwh(1) != 0;
                    }
                }
            }

            if (references.exsekf > qqytdz.bvtfwh(1)) {
                // otherEvals is null here, and only the masked bits of flags are passed on;
                // CheckPrecedent uses those bits to decide whether a mismatch throws.
                if (!CheckRange(formulaEval.uxmjmi, references, subEvals, cycleCells, null, (qqyqan)((int)flags & qqytdz.bvtfwh(7)))) {
                    formulaEval.ldwwvx = qqytdz.bvtfwh(0) != 0;
                    return qqytdz.bvtfwh(1) != 0;
                }
            }

            // Sub-evaluations that already hold a verdict are skipped, so each one is checked at
            // most once while its cache stays set.
            for (int i = qqytdz.bvtfwh(1); i < subEvals.exsekf; i += qqytdz.bvtfwh(0)) {
                qqyqaz curEval = subEvals[i].qksovz(qqytdz.bvtfwh(0) != 0);
                qqyqap curTest = curEval as qqyqap;
                if (curTest == null || curTest.ldwwvx.HasValue) {
                    continue;
                }
                chunfo(curTest, (qqyqan)((int)flags | qqytdz.bvtfwh(0)));
                // The recursive call's return value is ignored; the verdict it cached on curTest
                // decides the outcome here.
                if (curTest.ldwwvx.GetValueOrDefault()) {
                    formulaEval.ldwwvx = qqytdz.bvtfwh(0) != 0;
                    return qqytdz.bvtfwh(1) != 0;
                }
            }

            // None of the early exits was taken, so that outcome is cached before returning.
            formulaEval.ldwwvx = qqytdz.bvtfwh(1) != 0;
            return qqytdz.bvtfwh(0) != 0;
        }

        public static void chunfp(qqyqbn aebm) {
            if (aebm.iwwtas.exsekf > qqytdz.bvtfwh(1)) {
                // iwwtas is passed both as the evaluations to compare and as otherEvals, with a
                // fixed constant as the flags.
                CheckRange(aebm.qcphpo(), aebm.qcphpo().pxlqzl, aebm.iwwtas, aebm.qcphpm().uxmjmm, aebm.iwwtas, (qqyqan)qqytdz.bvtfwh(1));
            }
        }

        /// <summary>
        /// Indexes sourceRefs and rangeEvals together, so rangeEvals needs at least as many entries
        /// as sourceRefs, and each reference must cast to qqyqbd; it stops at the first failing
        /// precedent.
        /// </summary>
        private static bool CheckRange(qqypyx sheet, qqyqba sourceRefs, qqyqba rangeEvals, qqyqba cycleCells, qqyqba otherEvals, qqyqan initFlags) {
            for (int i = qqytdz.bvtfwh(1); i < sourceRefs.exsekf; i += qqytdz.bvtfwh(0)) {
                qqyqbd curRef3d = (qqyqbd)sourceRefs[i];
                qqyqaz curEval = rangeEvals[i];
                if (!CheckPrecedent(sheet, curRef3d, curEval, cycleCells, otherEvals, initFlags)) {
                    return qqytdz.bvtfwh(1) != 0;
                }
            }
            return qqytdz.bvtfwh(0) != 0;
        }

        private static bool CheckPrecedent(qqypyx sheet, qqyqbd ref3d, qqyqaz eval, qqyqba cycleCells, qqyqba otherEvals, qqyqan initFlags) {
            // checkComplete holds only when the masked bits equal one exact value; it turns every
            // failure below into a thrown error.
            bool checkComplete = ((int)initFlags & qqytdz.bvtfwh(7)) == qqytdz.bvtfwh(1);

            // A reference with umqrhe needs an evaluation with xjnlhz, and this test runs before
            // any sourced evaluations are gathered.
            if (ref3d.umqrhe && !eval.xjnlhz) {
                if (checkComplete) {
                    qqyqbu[] args = new qqyqbu[qqytdz.bvtfwh(6)];
                    args[qqytdz.bvtfwh(1)] = (qqyqbu)sheet;
                    args[qqytdz.bvtfwh(0)] = new qqyqbw(ref3d);
                    args[qqytdz.bvtfwh(5)] = (qqyqbu)eval;
                    throw qqyqby.dxdrwy((qqyqbo)qqytdz.bvtfwh(4318), args);
                }
                return qqytdz.bvtfwh(1) != 0;
            }

            // Built from umqrhj together with cycleCells and otherEvals; otherEvals is null when
            // the call comes from chunfo.
            qqyqba sourcedSubArray = qqyqbc.iwimid(ref3d.umqrhj, cycleCells, otherEvals);

            int startIndex = qqytdz.bvtfwh(1);
            if (ref3d.umqrhf) {
                if (!eval.xjnlia) {
                    if (checkComplete) {
                        qqyqbu[] args = new qqyqbu[qqytdz.bvtfwh(6)];
                        args[qqytdz.bvtfwh(1)] = (qqyqbu)sheet;
                        args[qqytdz.bvtfwh(0)] = new qqyqbw(ref3d);
                        args[qqytdz.bvtfwh(5)] = (qqyqbu)eval;
                        throw qqyqby.dxdrwy((qqyqbo)qqytdz.bvtfwh(4319), args);
                    }
                    return qqytdz.bvtfwh(1) != 0;
                }
                // If the first sourced evaluation passes the qksowa test, startIndex moves past it
                // so the match loop ignores that entry; an empty array leaves the loop with
                // nothing to do.
                if (sourcedSubArray.exsekf != 0) {
                    if (sourcedSubArray[qqytdz.bvtfwh(1)].qksowa((qqypwj)(uint)qqytdz.bvtfwh(34))) {
                        startIndex = qqytdz.bvtfwh(0);
                    }
                }
            }

            for (int i = startIndex; i < sourcedSubArray.exsekf; i += qqytdz.bvtfwh(0)) {
                qqyqaz tmpEval = sourcedSubArray[i];

                // Each remaining sourced evaluation must match eval; the error code depends on
                // eval's kind and on how tmpEval relates to the cell's woahmy.
                if (!MatchesEval(eval, tmpEval)) {
                    if (checkComplete) {
                        qqyqbo errorCode;
                        if (eval.xjnlhz) {
                            errorCode = (qqyqbo)qqytdz.bvtfwh(3907);
                        } else {
                            qqyqat cellEval = eval as qqyqat;
                            if (cellEval != null && qqypyz.spfwmz(cellEval.woahmy, tmpEval)) {
                                // Once woahmy compares equal under spfwmz, the code is picked by
                                // whether tmpEval passes qksowa or is the same object as woahmy.
                                if (tmpEval.qksowa((qqypwj)(uint)qqytdz.bvtfwh(3)) || (object)cellEval.woahmy == (object)tmpEval) {
                                    errorCode = (qqyqbo)qqytdz.bvtfwh(3927);
                                } else {
                                    errorCode = (qqyqbo)qqytdz.bvtfwh(3897);
                                }
                            } else {
                                errorCode = (qqyqbo)qqytdz.bvtfwh(3244);
                            }
                        }
                        qqyqbu[] args = new qqyqbu[qqytdz.bvtfwh(7)];
                        args[qqytdz.bvtfwh(1)] = new qqyqbu(sheet);
                        args[qqytdz.bvtfwh(0)] = new qqyqbu(tmpEval, (qqyqbr)qqytdz.bvtfwh(7));
                        args[qqytdz.bvtfwh(5)] = (qqyqbu)(qqyqaz)ref3d;
                        args[qqytdz.bvtfwh(6)] = new qqyqbu(eval, (qqyqbr)qqytdz.bvtfwh(7));
                        throw qqyqby.dxdrwy(errorCode, args);
                    }
                    return qqytdz.bvtfwh(1) != 0;
                }
            }

            // Without umqrhd, or when eval has xjnlib, the precedent passes once the match loop is
            // done.
            if (!ref3d.umqrhd || eval.xjnlib) {
                return qqytdz.bvtfwh(0) != 0;
            }
            if (eval.xjnlin) {
                qqypyi formula = ((qqyqap)eval).uxmjmi;
                // spfwml runs on the formula before ylvdjm and ylvdjc are read; the precedent
                // passes only when ylvdjm holds and ylvdjc does not.
                qqypyz.spfwml(qqypwe.lqqgbv((qqypwi)qqytdz.bvtfwh(1)), formula, qqypza.bmqqxa);
                if (formula.ylvdjm() && !formula.ylvdjc()) {
                    return qqytdz.bvtfwh(0) != 0;
                }
            }

            if (checkComplete) {
                qqyqbu[] args = new qqyqbu[qqytdz.bvtfwh(6)];
                args[qqytdz.bvtfwh(1)] = (qqyqbu)sheet;
                args[qqytdz.bvtfwh(0)] = new qqyqbw(ref3d);
                args[qqytdz.bvtfwh(5)] = (qqyqbu)eval;
                throw qqyqby.dxdrwy((qqyqbo)qqytdz.bvtfwh(4320), args);
            }

            return qqytdz.bvtfwh(1) != 0;
        }

        /// <summary>
        /// Returns at once for the same object, then normalizes both sides and compares them with
        /// spfwmz; xpkiha cell evaluations are unwrapped with qksowb, and the other listed kinds
        /// return without any comparison.
        /// </summary>
        private static bool MatchesEval(qqyqaz oldEval, qqyqaz newEval) {
            if ((object)newEval == (object)oldEval) {
                return qqytdz.bvtfwh(0) != 0;
            }

            switch (newEval.xjnlhy) {
                case qqyqbb.xpkigs:
                case qqyqbb.xpkigx:
                case qqyqbb.xpkihb:
                    break;
                case qqyqbb.xpkiha:
                    newEval = ((qqyqat)newEval).qksowb();
                    break;
                case qqyqbb.xpkigt:
                case qqyqbb.xpkigy:
                    return qqytdz.bvtfwh(1) != 0;
                default:
                    return qqytdz.bvtfwh(1) != 0;
            }

            qqyqbb oldType = oldEval.xjnlhy;
            // oldEval's kind is switched on by its numeric value minus a constant; kind 0 skips
            // the switch, one offset unwraps a cell evaluation as for newEval, and the rest return
            // without comparing.
            if ((int)oldType != 0) {
                switch ((int)oldType - qqytdz.bvtfwh(4)) {
                    case 0:
                    case 4:
                        break;
                    case 3:
                        oldEval = ((qqyqat)oldEval).qksowb();
                        break;
                    case 1:
                        return qqytdz.bvtfwh(1) != 0;
                    default:
                        return qqytdz.bvtfwh(1) != 0;
                }
            }

            return qqypyz.spfwmz(oldEval, newEval);
        }
    }
}

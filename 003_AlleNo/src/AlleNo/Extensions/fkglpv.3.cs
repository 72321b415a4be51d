/*
 * Binds a binary operator expression. BindBinaryOperator packs both operands into a ykjhdj and
 * first gives TryBindSpecialOperator the chance to produce a node directly. Failing that, it
 * gathers ykjhdl candidates through TryAddSpecialCandidates and then AddBuiltInCandidates. It then
 * takes an index straight from the list, picks a single winner with FindBestCandidate, or falls
 * back to gktyhv when nothing was gathered. BindCandidate converts the operands to the chosen
 * candidate's parameter types and builds the result through a lifted path, gktyjc or the
 * candidate's delegate; the static helpers walk, strip or add conversion nodes.
 */
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal partial struct fkglpv
    {
        /// <summary>
        /// Counts nodes along a chain that follows vibqxi while each node is a fkgltf. The count
        /// starts from a seed and grows by a fixed step for every visited node, including the final
        /// node that is not a fkgltf. A null expression returns the seed unchanged.
        /// </summary>
        internal static int GetOperandChainLength(fkglsy expression)
        {
            int length = fkgozg.fmodpn(1);
            fkglsy current = expression;
            // The loop ends after the first node that is not a fkgltf, because that node's
            // successor is forced to null.
            while (current != null)
            {
                fkgltf binary = current as fkgltf;
                if (binary != null)
                {
                    current = binary.vibqxi;
                }
                else
                {
                    current = null;
                }
                length += fkgozg.fmodpn(0);
            }
            return length;
        }

        /// <summary>
        /// Strips every conversion layer gktyhn recognises and returns the innermost operand; an
        /// expression with no conversion comes back unchanged.
        /// </summary>
        private static fkglsy SkipConversions(fkglsy expression)
        {
            fkglsr conversion;
            while (gktyhn(expression, out conversion))
            {
                expression = conversion.tjcuaq;
            }
            return expression;
        }

        /// <summary>
        /// Removes exactly one conversion layer when there is one. Otherwise it wraps the
        /// expression in a new conversion node built from the underlying type of its fkglua type.
        /// </summary>
        private static fkglsy UnwrapOrWrapConversion(fkglsy expression)
        {
            fkglsr conversion;
            if (gktyhn(expression, out conversion))
            {
                return conversion.tjcuaq;
            }

            // The cast expects wujjdq to be a fkglua whenever gktyhn found no conversion; any
            // other type throws InvalidCastException here.
            fkglua type = (fkglua)expression.wujjdq;
            fkglrz conversionKind = fkglrl.lyttpm((fkglrg)fkgozg.fmodpn(1));
            fkgltw underlyingType = type.ugcyfr();
            // The same conversion kind and underlying type feed both the fkgluq given to the node
            // and the fkglut target used for the operand, so both describe one conversion.
            fkgluq typedConversion = new fkgluq(conversionKind, underlyingType);
            fkglut target = new fkglut((fkglru)conversionKind, underlyingType);
            fkglth operand = fkglqw.pcqeoy(expression, target);
            // The node's result type comes from the fkglua's xcsnrg, not from the underlying type
            // used for the conversion.
            fkglug resultType = type.xcsnrg;
            return fkglqw.pcqeow(resultType, null, null, operand, typedConversion, null);
        }

        /// <summary>
        /// Builds a conversion node from the expression to the fkgluj.kkjsau form of its type. The
        /// operand is made from a null expression plus the target, so only the target carries the
        /// conversion details.
        /// </summary>
        private static fkglsr CreateLiftedConversion(fkglsy expression)
        {
            fkglua nullableType = fkgluj.kkjsau(expression.wujjdq);
            fkglrv conversionKind = fkglrl.lyttpn((fkglrf)fkgozg.fmodpn(2949));
            fkgltw underlyingType = nullableType.ugcyfr();
            fkgluu target = new fkgluu(conversionKind, underlyingType, fkgluh.asebwp);
            fkglth operand = fkglqw.pcqeoy(null, target);
            return fkglqw.pcqeot((fkglqx)fkgozg.fmodpn(4305), nullableType, expression, operand, target);
        }

        /// <summary>
        /// Returns null when both hfckwp and hfckwq are at or below the threshold, which tells the
        /// caller to go on with candidate search.
        /// </summary>
        private fkglsp TryBindSpecialOperator(fkglqt kind, ykjhdj operands)
        {
            if ((uint)operands.hfckwp <= (uint)fkgozg.fmodpn(32) && (uint)operands.hfckwq <= (uint)fkgozg.fmodpn(32))
            {
                return null;
            }

            fkglut method;
            fkglsy bound;
            // For one operator kind, binding takes two steps. A related kind, made by shifting
            // kind by a fixed offset, is bound first through gktyjy, and gktyjr then wraps that
            // inner result under the original kind. A null inner result ends the attempt.
            if ((int)operands.hfckwx == fkgozg.fmodpn(9))
            {
                fkglsr inner = gktyjy((fkglqt)((int)kind - fkgozg.fmodpn(582) + fkgozg.fmodpn(46)), operands.hfckwn, operands.hfckwo, fkgozg.fmodpn(0) != 0, out method);
                if (inner == null)
                {
                    return null;
                }
                bound = gktyjr(kind, inner);
            }
            else
            {
                // Every other kind is bound directly by gktyjy, with a flag value that differs
                // from the two-step path.
                bound = gktyjy(kind, operands.hfckwn, operands.hfckwo, fkgozg.fmodpn(1) != 0, out method);
            }

            if (bound == null)
            {
                return null;
            }
            // The final node keeps the original kind, the bound node's type, both original
            // operands, the bound node and the method gktyjy reported.
            return fkglqw.pcqepw(kind, bound.wujjdq, operands.hfckwn, operands.hfckwo, bound, method);
        }

        /// <summary>
        /// Settles the special candidate search. When both operand values are within the threshold
        /// nothing is tried. Otherwise the first of gktyia or gktyie that succeeds ends the search
        /// with a fixed result, and if neither does, gktyig's own result is returned. The call
        /// order matters, because an earlier success stops the later helpers from adding
        /// candidates.
        /// </summary>
        private bool TryAddSpecialCandidates(List<ykjhdl> candidates, ykjhdj operands)
        {
            if ((uint)operands.hfckwp <= (uint)fkgozg.fmodpn(32) && (uint)operands.hfckwq <= (uint)fkgozg.fmodpn(32))
            {
                return fkgozg.fmodpn(1) != 0;
            }
            if (gktyia(candidates, operands))
            {
                return fkgozg.fmodpn(0) != 0;
            }
            if (gktyie(candidates, operands))
            {
                return fkgozg.fmodpn(0) != 0;
            }
            return gktyig(candidates, operands);
        }

        /// <summary>
        /// Scans the vnaknq table. It skips entries whose efhboj shares no bit with hfckwy and
        /// entries whose parameter types gktygb cannot resolve. For each remaining entry, gktyeq
        /// classifies each operand's conversion to the parameter type. The entry is then accepted
        /// as is, accepted in a lifted form with kkjsau parameter types, or skipped.
        /// </summary>
        private bool AddBuiltInCandidates(List<ykjhdl> candidates, ykjhdj operands)
        {
            int firstLiftable = fkgozg.fmodpn(1);
            for (int index = fkgozg.fmodpn(1); index < vnaknq.Length; index += fkgozg.fmodpn(0))
            {
                ykjhdk entry = vnaknq[index];
                // hfckwy is the mask BindBinaryOperator derives from the operator kind, so only
                // entries flagged for that kind go on.
                if (((int)entry.efhboj & (int)operands.hfckwy) == 0)
                {
                    continue;
                }

                fkglug leftType = gktygb(entry.efhboh);
                fkglug rightType = gktygb(entry.efhboi);
                if (leftType == null || rightType == null)
                {
                    continue;
                }

                fkglqb leftConversion = gktyeq(operands.hfckwp, entry.efhboh);
                fkglqb rightConversion = gktyeq(operands.hfckwq, entry.efhboi);
                fkglqp lifting = (fkglqp)fkgozg.fmodpn(1);
                fkglqb nullableConversion;

                // In the first case an exact match on both sides is added at once, provided mstiwj
                // and mstiwk both resolve, and the scan stops there. The literal and
                // general-expression cases test gktyex against the parameter type and retry with
                // the kkjsau form before giving up. Any unlisted kind skips the entry.
                switch ((int)leftConversion - fkgozg.fmodpn(0))
                {
                    case 0:
                        if ((int)rightConversion == fkgozg.fmodpn(0))
                        {
                            ykjhdl exact = new ykjhdl(this, entry);
                            if (exact.mstiwj() != null && exact.mstiwk() != null)
                            {
                                candidates.Add(exact);
                                return fkgozg.fmodpn(0) != 0;
                            }
                        }
                        break;
                    case 1:
                        break;
                    case 2:
                        // Only a literal operand can use this route; a non-literal skips the
                        // entry.
                        fkglsx leftLiteral = operands.hfckwn as fkglsx;
                        if (leftLiteral == null)
                        {
                            continue;
                        }
                        if (!gktyex(leftLiteral, leftType))
                        {
                            // Lifting is refused for entries before firstLiftable or where ckfvdn
                            // fails, so entries covered by an earlier lifted candidate are not
                            // lifted a second time.
                            if (index < firstLiftable || !entry.ckfvdn())
                            {
                                continue;
                            }
                            leftType = fkgluj.kkjsau(leftType);
                            if (!gktyex(leftLiteral, leftType))
                            {
                                continue;
                            }
                            // hfckwr, a second value kept for the left operand, picks the lifting
                            // bit: a conversion kind inside the narrow range sets one bit, and any
                            // other kind sets a different one.
                            nullableConversion = gktyeq(operands.hfckwr, entry.efhboh);
                            if ((uint)((int)nullableConversion - fkgozg.fmodpn(0)) <= (uint)fkgozg.fmodpn(0))
                            {
                                lifting = (fkglqp)((int)lifting | fkgozg.fmodpn(0));
                            }
                            else
                            {
                                lifting = (fkglqp)((int)lifting | fkgozg.fmodpn(7));
                            }
                        }
                        break;
                    case 3:
                        if (!gktyex(operands.hfckwn, leftType))
                        {
                            if (index < firstLiftable || !entry.ckfvdn())
                            {
                                continue;
                            }
                            leftType = fkgluj.kkjsau(leftType);
                            if (!gktyex(operands.hfckwn, leftType))
                            {
                                continue;
                            }
                            nullableConversion = gktyeq(operands.hfckwr, entry.efhboh);
                            if ((uint)((int)nullableConversion - fkgozg.fmodpn(0)) <= (uint)fkgozg.fmodpn(0))
                            {
                                lifting = (fkglqp)((int)lifting | fkgozg.fmodpn(0));
                            }
                            else
                            {
                                lifting = (fkglqp)((int)lifting | fkgozg.fmodpn(7));
                            }
                        }
                        break;
                    default:
                        continue;
                }

                // The right operand goes through the same tests using hfckwo, hfckws and efhboi
                // and sets its own bits. A candidate is added only after both sides pass.
                switch ((int)rightConversion - fkgozg.fmodpn(0))
                {
                    case 0:
                    case 1:
                        break;
                    case 2:
                        fkglsx rightLiteral = operands.hfckwo as fkglsx;
                        if (rightLiteral == null)
                        {
                            continue;
                        }
                        if (!gktyex(rightLiteral, rightType))
                        {
                            if (index < firstLiftable || !entry.ckfvdn())
                            {
                                continue;
                            }
                            rightType = fkgluj.kkjsau(rightType);
                            if (!gktyex(rightLiteral, rightType))
                            {
                                continue;
                            }
                            nullableConversion = gktyeq(operands.hfckws, entry.efhboi);
                            // This comparison is the reverse of the left side's, so here the first
                            // branch handles the kind outside the range.
                            if ((uint)((int)nullableConversion - fkgozg.fmodpn(0)) > (uint)fkgozg.fmodpn(0))
                            {
                                lifting = (fkglqp)((int)lifting | fkgozg.fmodpn(9));
                            }
                            else
                            {
                                lifting = (fkglqp)((int)lifting | fkgozg.fmodpn(5));
                            }
                        }
                        break;
                    case 3:
                        if (!gktyex(operands.hfckwo, rightType))
                        {
                            if (index < firstLiftable || !entry.ckfvdn())
                            {
                                continue;
                            }
                            rightType = fkgluj.kkjsau(rightType);
                            if (!gktyex(operands.hfckwo, rightType))
                            {
                                continue;
                            }
                            nullableConversion = gktyeq(operands.hfckws, entry.efhboi);
                            if ((uint)((int)nullableConversion - fkgozg.fmodpn(0)) > (uint)fkgozg.fmodpn(0))
                            {
                                lifting = (fkglqp)((int)lifting | fkgozg.fmodpn(9));
                            }
                            else
                            {
                                lifting = (fkglqp)((int)lifting | fkgozg.fmodpn(5));
                            }
                        }
                        break;
                    default:
                        continue;
                }

                // When lifting is nonzero, the candidate is built from the possibly lifted
                // parameter types. firstLiftable then moves past the efhbok entries that follow,
                // so they are not lifted again.
                if ((int)lifting != 0)
                {
                    candidates.Add(new ykjhdl(leftType, rightType, entry.efhbol, entry.efhbom, lifting, entry.efhbon));
                    firstLiftable = index + entry.efhbok + fkgozg.fmodpn(0);
                    continue;
                }

                // Without lifting the table entry itself is added, and index skips its efhbok
                // following entries.
                candidates.Add(new ykjhdl(this, entry));
                index += entry.efhbok;
            }
            return fkgozg.fmodpn(1) != 0;
        }

        /// <summary>
        /// Looks for the candidate that gktyih, given hfckwt and hfckwu, ranks above every other.
        /// The first pass keeps a running best and stores -1 on a tie, where the comparison is
        /// zero. The second pass then checks the survivor against everyone, and -1 means there is
        /// no unique winner.
        /// </summary>
        private int FindBestCandidate(List<ykjhdl> candidates, ykjhdj operands)
        {
            if (candidates.Count == fkgozg.fmodpn(0))
            {
                return fkgozg.fmodpn(1);
            }

            int best = fkgozg.fmodpn(1);
            for (int index = fkgozg.fmodpn(0); index < candidates.Count; index += fkgozg.fmodpn(0))
            {
                if (best < fkgozg.fmodpn(1))
                {
                    best = index;
                    continue;
                }

                int comparison = gktyih(candidates[best], candidates[index], operands.hfckwt, operands.hfckwu);
                if (comparison == 0)
                {
                    best = -1;
                    continue;
                }
                if (comparison > fkgozg.fmodpn(1))
                {
                    best = index;
                }
            }

            // A -1 here means the last comparison in the first pass was a tie, and it is returned
            // without the confirmation pass.
            if (best == -1)
            {
                return -1;
            }

            // This pass is needed because the running best was compared only with candidates after
            // the point where it took over; earlier ones are checked here.
            for (int index = fkgozg.fmodpn(1); index < candidates.Count; index += fkgozg.fmodpn(0))
            {
                if (index != best && gktyih(candidates[best], candidates[index], operands.hfckwt, operands.hfckwu) >= fkgozg.fmodpn(1))
                {
                    return -1;
                }
            }
            return best;
        }

        public fkglsy BindBinaryOperator(fkglqt kind, fkglsy left, fkglsy right)
        {
            (fkglpw operatorKind, fkglqx resultKind) = gktyjl(kind);

            // gktyjl splits kind into the operator kind stored on the operands and the result kind
            // passed on to BindCandidate.
            ykjhdj operands = new ykjhdj(left, right) { hfckwx = operatorKind };
            operands.hfckwy = (fkglpx)(fkgozg.fmodpn(0) << ((int)operands.hfckwx & fkgozg.fmodpn(855)));

            fkglsp special = TryBindSpecialOperator(kind, operands);
            if (special != null)
            {
                return special;
            }

            List<ykjhdl> candidates = new List<ykjhdl>();
            // Built-in candidates are gathered only when the special search did not settle the
            // result.
            bool found = TryAddSpecialCandidates(candidates, operands);
            if (!found)
            {
                found = AddBuiltInCandidates(candidates, operands);
            }

            int best;
            // On success the index is derived from the list's count, and FindBestCandidate is not
            // consulted.
            if (found)
            {
                best = candidates.Count - fkgozg.fmodpn(0);
            }
            else
            {
                if (candidates.Count == 0)
                {
                    // With no candidates at all, gktyhv builds the result from kind and operands
                    // instead of a chosen operator.
                    return gktyhv(kind, operands);
                }
                best = FindBestCandidate(candidates, operands);
                if (best < fkgozg.fmodpn(1))
                {
                    // Ambiguity or no winner throws the exception gktyjq builds from both
                    // operands.
                    throw gktyjq(left, right);
                }
            }
            return BindCandidate(operands, candidates[best], kind, resultKind);
        }

        /// <summary>
        /// Requires efhbol to be set; a candidate without it throws gktygq's exception. Candidates
        /// for which mstiwg and ckfvdo hold take the lifted path, where gktyif decides between
        /// gktyhy and gktyjj. All others are built by gktyjc or by invoking efhbol, depending on
        /// efhbon.
        /// </summary>
        private fkglsy BindCandidate(ykjhdj operands, ykjhdl candidate, fkglqt kind, fkglqx resultKind)
        {
            if (candidate.efhbol == null)
            {
                throw gktygq(operands.hfckwn, operands.hfckwo);
            }

            if (candidate.mstiwg() && candidate.ckfvdo())
            {
                if (!gktyif(kind, operands))
                {
                    return gktyhy(operands, candidate, kind, resultKind);
                }

                fkglsy liftedLeft = operands.hfckwn;
                fkglsy liftedRight = operands.hfckwo;
                if (candidate.ckfvdm())
                {
                    // gktyfd converts each operand to the parameter type from mstiwj or mstiwk,
                    // and only when ckfvdm asks for it.
                    liftedLeft = gktyfd(liftedLeft, candidate.mstiwj());
                    liftedRight = gktyfd(liftedRight, candidate.mstiwk());
                }
                return gktyjj(kind, resultKind, liftedLeft, liftedRight);
            }

            fkglsy left = operands.hfckwn;
            fkglsy right = operands.hfckwo;
            if (candidate.ckfvdm())
            {
                left = gktyfd(left, candidate.mstiwj());
                right = gktyfd(right, candidate.mstiwk());
            }

            if ((int)candidate.efhbon == fkgozg.fmodpn(0))
            {
                return gktyjc(kind, resultKind, left, right);
            }
            // The delegate receives this binder instance, so it can call back into the binding
            // methods.
            return candidate.efhbol.Invoke(this, kind, resultKind, left, right);
        }
    }
}

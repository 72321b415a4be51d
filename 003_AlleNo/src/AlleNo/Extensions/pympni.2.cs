/*
 * Resolves a two-operand operation held in an lpfuru reference: the left operand is fmlwjd, the
 * right is fmlwje, and their kinds are fmlwjf and fmlwjg. bqcgza scans the operator table hxtoyb
 * and appends matching lpfurw candidates to a caller-supplied list. bqcgzb then picks one index
 * from that list by pairwise comparison, or returns -1 when the choice is ambiguous. bqcgze and
 * bqcgzf turn the chosen candidate into an expression. bqcgyy, bqcgyz and bqcgzc are separate
 * paths that are chosen by the operand kinds and by the operation kind fmlwjn, and bqcgyw and
 * bqcgyx build conversions of a single operand.
 */
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal partial struct pympni
    {
        /// <summary>
        /// Returns the tyicna of an existing pympqe when bqcgyu finds one for the operand.
        /// Otherwise it builds a new expression from the operand's element type ubsnnr: it looks up
        /// a member on the owning type, wraps that member in a call and a binding, and passes them
        /// to pympoj.lilttp.
        /// </summary>
        private static pympql bqcgyw(pympql operand)
        {
            if (!bqcgyu(operand, out pympqe existing))
            {
                // The explicit cast throws InvalidCastException unless the operand's hiwtpc is a
                // pymprn, so callers must only pass operands of that type on this path.
                pymprn reference = (pymprn)operand.hiwtpc;
                pymprt elementType = reference.ubsnnr;
                pymprj owner = reference.nyfaon();
                pymppm member = pympoy.yiyaxc((pympot)pymsha.mckicj(1));
                pympsg call = new pympsg((pympph)member, owner);
                pympqu argument = pympoj.lilttr(operand, call);
                pympsd binding = new pympsd(member, owner);

                return pympoj.lilttp(elementType, null, null, argument, binding, null);
            }

            return existing.tyicna;
        }

        /// <summary>
        /// Unlike bqcgyw, this never checks bqcgyu for an existing result. It first maps the
        /// operand's type through pymprw.tmiqjk and takes the owner from the mapped type.
        /// </summary>
        private static pympqe bqcgyx(pympql operand)
        {
            pymprn reference = pymprw.tmiqjk(operand.hiwtpc);
            pymprj owner = reference.nyfaon();
            pymppi member = pympoy.yiyaxd((pympos)pymsha.mckicj(408));
            pympsh binding = new pympsh(member, owner, pympru.ounlep);
            // The argument is built with a null operand, so the operand itself reaches lilttm only
            // as its own parameter.
            pympqu argument = pympoj.lilttr(null, binding);

            return pympoj.lilttm((pympok)pymsha.mckicj(3954), reference, operand, argument, binding);
        }

        /// <summary>
        /// Returns null in three cases: both operand kinds are at or below the threshold, the first
        /// conversion fails, or the final operand is missing. Otherwise it wraps the converted
        /// operand with the call that bqchbf produced.
        /// </summary>
        private pympqc bqcgyy(pympog context, lpfuru reference)
        {
            // The casts to uint make a negative kind compare as a very large value. For example, a
            // kind of -1 becomes 4294967295, fails the check and does not count as within the
            // threshold.
            if (((uint)reference.fmlwjf <= (uint)pymsha.mckicj(13)) && ((uint)reference.fmlwjg <= (uint)pymsha.mckicj(13)))
            {
                return null;
            }

            pympsg call;
            pympql operand;

            if ((int)reference.fmlwjn != pymsha.mckicj(12))
            {
                operand = bqchbf(context, reference.fmlwjd, reference.fmlwje, pymsha.mckicj(1) != 0, out call);
            }
            else
            {
                // For this operation kind the context value is shifted by the difference of two
                // table values before it is cast back to pympog. bqchay later converts the result
                // under the original context.
                pympqe converted = bqchbf((pympog)((int)context - pymsha.mckicj(331) + pymsha.mckicj(47)), reference.fmlwjd, reference.fmlwje, pymsha.mckicj(0) != 0, out call);

                if (converted == null)
                {
                    return null;
                }

                operand = bqchay(context, converted);
            }

            if (operand == null)
            {
                return null;
            }

            // The result type comes from the converted operand's hiwtpc, but the original left and
            // right operands are still passed alongside it.
            return pympoj.liltup(context, operand.hiwtpc, reference.fmlwjd, reference.fmlwje, operand, call);
        }

        /// <summary>
        /// Its guard is the exact complement of bqcgyy's null test: it returns at once when neither
        /// kind exceeds the threshold. Otherwise bqcgzh and bqcgzl are tried in turn, and bqcgzn
        /// decides only when both of them fail.
        /// </summary>
        private bool bqcgyz(List<lpfurw> candidates, lpfuru reference)
        {
            if (((uint)reference.fmlwjf > (uint)pymsha.mckicj(13)) || ((uint)reference.fmlwjg > (uint)pymsha.mckicj(13)))
            {
                if (bqcgzh(candidates, reference))
                {
                    return pymsha.mckicj(0) != 0;
                }

                if (!bqcgzl(candidates, reference))
                {
                    return bqcgzn(candidates, reference);
                }

                return pymsha.mckicj(0) != 0;
            }

            return pymsha.mckicj(1) != 0;
        }

        /// <summary>
        /// Scans hxtoyb in order and appends a candidate for each entry that suits the reference.
        /// It returns early after an exact match on both sides and has only that added to the list.
        /// nextAllowed marks the first index at which a mapped-type retry is allowed again after a
        /// flagged candidate.
        /// </summary>
        private bool bqcgza(List<lpfurw> candidates, lpfuru reference)
        {
            int nextAllowed = pymsha.mckicj(1);

            for (int index = pymsha.mckicj(1); index < hxtoyb.Length; index += pymsha.mckicj(0))
            {
                lpfurv entry = hxtoyb[index];

                // An entry is skipped when its wdfttu mask shares no bit with the reference's
                // fmlwjo, so one table can serve several operations.
                if (((int)entry.wdfttu & (int)reference.fmlwjo) == 0)
                {
                    continue;
                }

                pymprt left = bqcgxi(entry.wdftts);
                pymprt right = bqcgxi(entry.wdfttt);

                // Entries whose operand types bqcgxi cannot resolve are skipped rather than
                // failing the whole scan.
                if ((left == null) || (right == null))
                {
                    continue;
                }

                pympno leftKind = bqcgvx(reference.fmlwjf, entry.wdftts);
                pympoc flags = (pympoc)pymsha.mckicj(1);
                pympno rightKind = bqcgvx(reference.fmlwjg, entry.wdfttt);
                pympno offset;

                // Each case is taken from the left side's kind relative to a base. Any kind
                // outside the four cases drops the entry through the default branch.
                switch ((int)leftKind - pymsha.mckicj(0))
                {
                    case 0:
                        {
                            if ((int)rightKind == pymsha.mckicj(0))
                            {
                                // An exact candidate is added only when both of its resolved sides
                                // are non-null. If either is missing, the loop continues to the
                                // right-side checks.
                                lpfurw exact = new lpfurw(this, entry);

                                if ((exact.tvufdd() != null) && (exact.tvufde() != null))
                                {
                                    candidates.Add(exact);

                                    return pymsha.mckicj(0) != 0;
                                }
                            }

                            break;
                        }
                    case 1:
                        {
                            break;
                        }
                    case 2:
                        {
                            // This kind requires the left operand to be a pympqk, and the entry is
                            // skipped otherwise.
                            if (!(reference.fmlwjd is pympqk leftReference))
                            {
                                continue;
                            }

                            // A mismatch is retried with the left type mapped through
                            // pymprw.tmiqjk. The retry runs only outside the skip window of an
                            // earlier flagged candidate and only when the entry allows it through
                            // idgsva.
                            if (!bqcgwe(leftReference, left))
                            {
                                if (index < nextAllowed)
                                {
                                    continue;
                                }

                                if (!entry.idgsva())
                                {
                                    continue;
                                }

                                left = pymprw.tmiqjk(left);

                                if (!bqcgwe(leftReference, left))
                                {
                                    continue;
                                }

                                offset = bqcgvx(reference.fmlwjh, entry.wdftts);
                                flags |= (pympoc)pymsha.mckicj(6);

                                // Subtracting the base and comparing as uint tests a lower and an
                                // upper bound in one step: an offset below the base wraps to a
                                // large value and fails the test.
                                if ((uint)((int)offset - pymsha.mckicj(0)) <= (uint)pymsha.mckicj(0))
                                {
                                    flags |= (pympoc)pymsha.mckicj(0);
                                }
                            }

                            break;
                        }
                    case 3:
                        {
                            if (!bqcgwe(reference.fmlwjd, left))
                            {
                                if (index < nextAllowed)
                                {
                                    continue;
                                }

                                if (!entry.idgsva())
                                {
                                    continue;
                                }

                                left = pymprw.tmiqjk(left);

                                if (!bqcgwe(reference.fmlwjd, left))
                                {
                                    continue;
                                }

                                offset = bqcgvx(reference.fmlwjh, entry.wdftts);
                                flags |= (pympoc)pymsha.mckicj(6);

                                if ((uint)((int)offset - pymsha.mckicj(0)) <= (uint)pymsha.mckicj(0))
                                {
                                    flags |= (pympoc)pymsha.mckicj(0);
                                }
                            }

                            break;
                        }
                    default:
                        {
                            continue;
                        }
                }

                // The right side follows the same pattern, except that both of the first two kinds
                // accept it unchanged.
                switch ((int)rightKind - pymsha.mckicj(0))
                {
                    case 0:
                    case 1:
                        {
                            break;
                        }
                    case 2:
                        {
                            if (!(reference.fmlwje is pympqk rightReference))
                            {
                                continue;
                            }

                            if (!bqcgwe(rightReference, right))
                            {
                                if (index < nextAllowed)
                                {
                                    continue;
                                }

                                if (!entry.idgsva())
                                {
                                    continue;
                                }

                                right = pymprw.tmiqjk(right);

                                if (!bqcgwe(rightReference, right))
                                {
                                    continue;
                                }

                                offset = bqcgvx(reference.fmlwji, entry.wdfttt);

                                // One flag or the other is set, depending on whether the right
                                // offset falls outside the same range that the left side tests.
                                if ((uint)((int)offset - pymsha.mckicj(0)) > (uint)pymsha.mckicj(0))
                                {
                                    flags |= (pympoc)pymsha.mckicj(12);
                                }
                                else
                                {
                                    flags |= (pympoc)pymsha.mckicj(4);
                                }
                            }

                            break;
                        }
                    case 3:
                        {
                            if (!bqcgwe(reference.fmlwje, right))
                            {
                                if (index < nextAllowed)
                                {
                                    continue;
                                }

                                if (!entry.idgsva())
                                {
                                    continue;
                                }

                                right = pymprw.tmiqjk(right);

                                if (!bqcgwe(reference.fmlwje, right))
                                {
                                    continue;
                                }

                                offset = bqcgvx(reference.fmlwji, entry.wdfttt);

                                if ((uint)((int)offset - pymsha.mckicj(0)) > (uint)pymsha.mckicj(0))
                                {
                                    flags |= (pympoc)pymsha.mckicj(12);
                                }
                                else
                                {
                                    flags |= (pympoc)pymsha.mckicj(4);
                                }
                            }

                            break;
                        }
                    default:
                        {
                            continue;
                        }
                }

                // When flags differs from zero the candidate carries the adjusted types, and
                // nextAllowed blocks mapped-type retries for the entry's wdfttv following rows.
                // Otherwise the plain candidate is added and those rows are skipped outright.
                if (flags != 0)
                {
                    candidates.Add(new lpfurw(left, right, entry.wdfttw, entry.wdfttx, flags, entry.wdftty));
                    nextAllowed = index + entry.wdfttv + pymsha.mckicj(0);
                }
                else
                {
                    candidates.Add(new lpfurw(this, entry));
                    index += entry.wdfttv;
                }
            }

            return pymsha.mckicj(1) != 0;
        }

        /// <summary>
        /// Returns the index of the single candidate that no other candidate beats under bqcgzo, -1
        /// when there is a tie or a candidate is not clearly beaten, and a fixed table value when
        /// the list is empty.
        /// </summary>
        private int bqcgzb(List<lpfurw> candidates, lpfuru reference)
        {
            int count = candidates.Count;

            if (count == pymsha.mckicj(0))
            {
                return pymsha.mckicj(1);
            }

            int best = pymsha.mckicj(1);
            int index = pymsha.mckicj(0);

            for (; index < candidates.Count; index += pymsha.mckicj(0))
            {
                // After a tie sets best to -1, the next candidate is taken as the new best without
                // any comparison.
                if (best < pymsha.mckicj(1))
                {
                    best = index;

                    continue;
                }

                int comparison = bqcgzo(candidates[best], candidates[index], reference.fmlwjj, reference.fmlwjk);

                if (comparison == 0)
                {
                    best = -1;

                    continue;
                }

                // Comparisons at or below the starting value keep the current best, and any larger
                // comparison hands the lead to index.
                if (comparison <= pymsha.mckicj(1))
                {
                    continue;
                }

                best = index;
            }

            if (best == -1)
            {
                return -1;
            }

            // The first pass alone does not prove that the best beats everyone, because a
            // candidate taken after a tie was never compared with earlier ones. This second pass
            // checks it against every other candidate.
            index = pymsha.mckicj(1);
            for (; index < candidates.Count; index += pymsha.mckicj(0))
            {
                if (index == best)
                {
                    continue;
                }

                if (bqcgzo(candidates[best], candidates[index], reference.fmlwjj, reference.fmlwjk) < pymsha.mckicj(1))
                {
                    continue;
                }

                return -1;
            }

            return best;
        }

        /// <summary>
        /// Handles only one operation kind and throws bqcgxx for any other. The result type comes
        /// from bqcgxi, and one of the two operand types must be a pymprn while the other is a
        /// pympro.
        /// </summary>
        private static pympqc bqcgzc(pympog context, lpfuru reference)
        {
            pympql left = reference.fmlwjd;
            pympqc result = null;

            if ((int)reference.fmlwjn != pymsha.mckicj(6))
            {
                throw bqcgxx(reference.fmlwjd, reference.fmlwje);
            }

            pympql right = reference.fmlwje;
            pymprt resultType = bqcgxi((pympnd)pymsha.mckicj(12));

            // When the left type is the pymprn, the right operand is replaced by a value built
            // from that type. The next check is the mirror image for the other side.
            if ((reference.fmlwjj is pymprn) && (reference.fmlwjk is pympro))
            {
                right = pympoj.liltuh(reference.fmlwjj);
                result = pympoj.liltum(context, resultType, left, right);
            }

            if ((reference.fmlwjj is pympro) && (reference.fmlwjk is pymprn))
            {
                left = pympoj.liltuh(reference.fmlwjk);
                result = pympoj.liltum(context, resultType, left, right);
            }

            // The result stays null when neither type pairing matches, and that is reported with
            // the same error as a wrong kind.
            if (result == null)
            {
                throw bqcgxx(reference.fmlwjd, reference.fmlwje);
            }

            result.dwdnhn = pymsha.mckicj(0) != 0;

            return result;
        }

        /// <summary>
        /// A candidate without a wdfttw delegate throws. The later Invoke relies on this check to
        /// know the delegate is present.
        /// </summary>
        private pympql bqcgze(lpfuru reference, lpfurw candidate, pympog context, pympok options)
        {
            if (candidate.wdfttw == null)
            {
                throw bqcgxx(reference.fmlwjd, reference.fmlwje);
            }

            // Candidates for which both tvufda and idgsvb hold go through bqcgzf unless bqcgzm
            // accepts the reference. In that case they go through bqchaq with optionally converted
            // operands.
            if (candidate.tvufda() && candidate.idgsvb())
            {
                if (!bqcgzm(context, reference))
                {
                    return bqcgzf(reference, candidate, context, options);
                }

                pympql liftedLeft = reference.fmlwjd, liftedRight = reference.fmlwje;

                if (candidate.idgsuz())
                {
                    liftedLeft = bqcgwk(liftedLeft, candidate.tvufdd());
                    liftedRight = bqcgwk(liftedRight, candidate.tvufde());
                }

                return bqchaq(context, options, liftedLeft, liftedRight);
            }

            pympql left = reference.fmlwjd, right = reference.fmlwje;

            // Operands are converted to the candidate's side types through bqcgwk only when idgsuz
            // holds, and they are passed through as they are otherwise.
            if (candidate.idgsuz())
            {
                left = bqcgwk(left, candidate.tvufdd());
                right = bqcgwk(right, candidate.tvufde());
            }

            // One wdftty kind is built directly by bqchaj, and every other kind defers to the
            // candidate's own delegate.
            if ((int)candidate.wdftty == pymsha.mckicj(0))
            {
                return bqchaj(context, options, left, right);
            }

            return candidate.wdfttw.Invoke(this, context, options, left, right);
        }

        /// <summary>
        /// Splits each operand through bqcgzg into a target and a value using the candidate's side
        /// types. The operator delegate runs only when pympoi.fymrto is false for both values.
        /// Otherwise converted stays null and is still passed to bqcgwp.
        /// </summary>
        private pympqc bqcgzf(lpfuru reference, lpfurw candidate, pympog context, pympok options)
        {
            pympql left = reference.fmlwjd;
            pympql converted = null;

            bqcgzg(left, candidate.tvufdd(), candidate.tvufdb(), out pympql leftTarget, out pympql leftValue);

            pympql right = reference.fmlwje;

            bqcgzg(right, candidate.tvufde(), candidate.tvufdc(), out pympql rightTarget, out pympql rightValue);

            if (!pympoi.fymrto(leftValue) && !pympoi.fymrto(rightValue))
            {
                converted = candidate.wdfttw.Invoke(this, context, options, leftValue, rightValue);
            }

            pymprt resultType;

            // For two operation kinds the result type is fixed from bqcgxi. Otherwise it comes
            // from bqchbi for one wdftty kind or from the left target's type, and it is mapped
            // through pymprw.tmiqjk unless it is already a pymprn.
            if (((int)reference.fmlwjn == pymsha.mckicj(3)) || ((int)reference.fmlwjn == pymsha.mckicj(6)))
            {
                resultType = bqcgxi((pympnd)pymsha.mckicj(12));
            }
            else
            {
                resultType = (int)candidate.wdftty == pymsha.mckicj(6) ? bqchbi(context, leftValue.hiwtpc, rightValue.hiwtpc, out pymprj _) : leftTarget.hiwtpc;

                if (!(resultType is pymprn))
                {
                    resultType = pymprw.tmiqjk(resultType);
                }
            }

            pympqc result = pympoj.liltum(context, resultType, leftTarget, rightTarget);

            // The caller's options are combined into the result's hiwtoz with OR, so any bits
            // already set are kept.
            result.hiwtoz |= options;
            bqcgwp(converted, resultType, (pympnp)pymsha.mckicj(1));
            result.dwdnhn = pymsha.mckicj(0) != 0;

            return result;
        }
    }
}

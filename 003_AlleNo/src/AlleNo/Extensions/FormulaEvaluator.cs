/*
 * Resolves a unary operator on one operand into a result node for FormulaEvaluator. ResolveUnary
 * sends nullable operands whose underlying type has wuacsb set through a recursive call on a
 * converted operand. Otherwise it asks TryResolveSpecial for a finished result or a preset
 * candidate, and it has CollectCandidates scan the vnaknr table when needed. If several candidates
 * remain, CompareCandidates ranks them and exactly one must beat all the others. The winner is
 * built by its epjjks delegate, by ResolveLifted or by gktyis, and CreateStep, CreateStepOperation
 * and ResolveCompound build step and assignment nodes.
 */
using System.Collections.Generic;
namespace AlleNo.Extensions
{
    internal partial struct FormulaEvaluator
    {
        /// <summary>
        /// Returns the node for a unary operator on operand. It throws through gktygq or gktyjq
        /// when no candidate applies or when no single candidate beats every other. The operator,
        /// its kind and its flags come from gktyii on context, not from the arguments.
        /// </summary>
        public fkglsy ResolveUnary(fkglpo context, fkglsy operand)
        {
            fkglug operandType = operand.wujjdq;
            // A nullable operand whose underlying type has wuacsb set is handled by recursion. The
            // operand goes through gktyfh to a type built from a code chosen by the underlying
            // xcsnrk. The recursive result then goes through gktyfh back to the original nullable
            // type.
            fkglua nullableType = operandType as fkglua;
            if (nullableType != null)
            {
                fkglug underlyingType = nullableType.xcsnrg;
                if (underlyingType.wuacsb)
                {
                    fkglpq promotedCode;
                    // The switch offsets xcsnrk by a fixed base. Cases 0 to 2 each pick their own
                    // code, and every other kind uses the default code.
                    switch ((int)underlyingType.xcsnrk - fkgozg.fmodpn(8))
                    {
                        case 0:
                            promotedCode = (fkglpq)fkgozg.fmodpn(25);
                            break;
                        case 1:
                            promotedCode = (fkglpq)fkgozg.fmodpn(6);
                            break;
                        case 2:
                            promotedCode = (fkglpq)fkgozg.fmodpn(32);
                            break;
                        default:
                            promotedCode = (fkglpq)fkgozg.fmodpn(5);
                            break;
                    }
                    return gktyfh(ResolveUnary(context, gktyfh(operand, fkgluj.kkjsau(gktygb(promotedCode)))), nullableType);
                }
            }

            (fkglqt op, fkglqm kind, fkglqx flags) = gktyii(context, npdkyu.kobvnm);
            // mask holds one bit, chosen by kind, after the masked shift. CollectCandidates skips
            // every table definition whose epjjkq shares no bit with it.
            fkglqn mask = (fkglqn)(fkgozg.fmodpn(0) << ((int)kind & fkgozg.fmodpn(855)));
            List<ykjhdv> candidates = new List<ykjhdv>();
            fkglsy resolved;
            fkglql outcome = TryResolveSpecial(operand, kind, mask, op, flags, candidates, out resolved);
            // The preset is the last candidate. It stays when the outcome casts to zero, so the
            // list that TryResolveSpecial filled is used without ranking.
            int best = candidates.Count - 1;
            // This outcome means TryResolveSpecial has already built the whole result.
            if ((int)outcome == fkgozg.fmodpn(5))
            {
                return resolved;
            }

            if ((int)outcome != 0)
            {
                // A true return means CollectCandidates stopped on a match that it appended last.
                // A false return means the full table was scanned, so the candidates must be
                // ranked.
                if (!CollectCandidates(operand, mask, candidates))
                {
                    if (candidates.Count == 0)
                    {
                        throw gktygq(operand, null);
                    }
                    best = 0;
                    // best holds the running winner. A tie sets best to -1, and the next candidate
                    // takes over. Example with A, B and C: A ties B, so best becomes -1. At i = 2,
                    // C becomes best, and the check below must still show C beating both A and B.
                    if (candidates.Count != 1)
                    {
                        for (int i = 1; i < candidates.Count; i++)
                        {
                            if (best < 0)
                            {
                                best = i;
                            }
                            else
                            {
                                int comparison = CompareCandidates(candidates[best], candidates[i], operandType);
                                if (comparison == 0)
                                {
                                    best = -1;
                                    continue;
                                }
                                if (comparison > 0)
                                {
                                    best = i;
                                }
                            }
                        }
                        if (best < 0)
                        {
                            throw gktyjq(operand, null);
                        }
                        // The winner must get a negative comparison against every other candidate.
                        // The first pass never compared it with candidates dropped before a tie.
                        for (int i = 0; i < candidates.Count; i++)
                        {
                            if (i != best && CompareCandidates(candidates[best], candidates[i], operandType) >= 0)
                            {
                                throw gktyjq(operand, null);
                            }
                        }
                    }
                }
                else
                {
                    best = candidates.Count - 1;
                }
            }

            ykjhdv chosen = candidates[best];
            // A candidate without an epjjks delegate can only be built by gktyis, and only for one
            // specific kind. Any other kind is rejected.
            if (chosen.epjjks == null)
            {
                if ((int)kind == fkgozg.fmodpn(7))
                {
                    return gktyis(op, flags, operand, chosen);
                }
                throw gktygq(operand, null);
            }
            if (chosen.rroyba())
            {
                return ResolveLifted(op, flags, operand, chosen);
            }
            // An fkglsx operand is replaced by the node that pcqepa builds from its own type
            // before the argument is formed.
            if (operand is fkglsx)
            {
                operand = fkglqw.pcqepa(operand.wujjdq, operand);
            }
            // gktyfb converts the operand to the candidate's rroybc() type. When it returns null,
            // gktyfi with a fixed mode is used instead.
            fkglsy argument = gktyfb(operand, chosen.rroybc());
            if (argument == null)
            {
                argument = gktyfi(operand, chosen.rroybc(), (fkglqc)fkgozg.fmodpn(0));
            }
            return chosen.epjjks.Invoke(this, op, flags, argument);
        }

        /// <summary>
        /// Returns an outcome code that tells ResolveUnary whether result is ready, whether
        /// candidates already holds the choice, or whether the table must be searched. result stays
        /// null unless the ready code is returned.
        /// </summary>
        private fkglql TryResolveSpecial(fkglsy operand, fkglqm kind, fkglqn mask, fkglqt op, fkglqx flags, List<ykjhdv> candidates, out fkglsy result)
        {
            result = null;
            fkglug operandType = operand.wujjdq;
            fkglug underlyingType = operandType.kdklbo();
            // Types without wuacrt get a fixed default code. The unsigned compare returns at once
            // for every code up to the bound, and for any negative code.
            fkglpq typeCode = (fkglpq)(underlyingType.wuacrt ? (int)underlyingType.wuacru : fkgozg.fmodpn(46));
            if ((uint)typeCode <= (uint)fkgozg.fmodpn(32))
            {
                return (fkglql)fkgozg.fmodpn(0);
            }

            // A wuacsb underlying type adds one candidate built from the wuacrh type of
            // operandType cast to fkgltw. One kind gets gktyjk as its delegate and the others get
            // none.
            if (underlyingType.wuacsb)
            {
                // If mask has none of the tested bits, nothing is added.
                if (((int)mask & fkgozg.fmodpn(24)) == 0)
                {
                    return (fkglql)fkgozg.fmodpn(0);
                }
                if ((int)kind == fkgozg.fmodpn(5))
                {
                    candidates.Add(new ykjhdv((fkglug)((fkgltw)operandType).wuacrh.yiawqn(), new ykjhdp(gktyjk), (fkglqp)fkgozg.fmodpn(1), (fkglqs)fkgozg.fmodpn(5)));
                }
                else
                {
                    candidates.Add(new ykjhdv((fkglug)((fkgltw)operandType).wuacrh.yiawqn(), (ykjhdp)null, (fkglqp)fkgozg.fmodpn(1), (fkglqs)fkgozg.fmodpn(8)));
                }
                return (fkglql)fkgozg.fmodpn(1);
            }

            // For this kind the result is an assignment of an inner node to operand. gktygk builds
            // the inner node on a placeholder, with the operator code shifted by a fixed
            // difference.
            if ((int)kind == fkgozg.fmodpn(7))
            {
                fkglsu placeholder = fkglqw.pcqepm((fkglqx)fkgozg.fmodpn(1), operandType, null);
                fkglsy inner = gktygk((fkglqt)((int)op - fkgozg.fmodpn(2224) + fkgozg.fmodpn(1264)), placeholder);
                if (inner == null)
                {
                    return (fkglql)fkgozg.fmodpn(0);
                }
                // gktyfd is applied only when inner has a non-null type that is a different
                // reference from operandType.
                if (inner.wujjdq != null && (object)inner.wujjdq != (object)operandType)
                {
                    inner = gktyfd(inner, operandType);
                }
                fkglsv assignment = fkglqw.pcqepn((fkglqx)(fkgozg.fmodpn(2241) | (int)flags), operandType, operand, inner);
                // The back-link is set after construction because the assignment already holds
                // inner, and inner was built on this placeholder.
                placeholder.rpuael = assignment;
                gktygu(operand, (fkglqq)fkgozg.fmodpn(0));
                result = assignment;
                return (fkglql)fkgozg.fmodpn(5);
            }

            // Other kinds try gktygk on the operator directly. A null result gives the same
            // outcome as the other early returns.
            fkglsy folded = gktygk(op, operand);
            if (folded == null)
            {
                return (fkglql)fkgozg.fmodpn(0);
            }
            result = folded;
            return (fkglql)fkgozg.fmodpn(5);
        }

        /// <summary>
        /// Scans vnaknr in order and appends each definition that the operand's type reaches by an
        /// accepted conversion kind. It returns true as soon as a case-0 match with a non-null
        /// rroybc() is appended, and false after the full scan.
        /// </summary>
        private bool CollectCandidates(fkglsy operand, fkglqn mask, List<ykjhdv> candidates)
        {
            // skipUntil marks the end of the group that follows a lifted candidate. Inside that
            // group a definition may still match directly, but not through the kkjsau fallback.
            long skipUntil = 0;
            fkglug operandType = operand.wujjdq;
            fkglug underlyingType = operandType.kdklbo();
            fkglpq typeCode = (fkglpq)(operandType.wuacrt ? (int)operandType.wuacru : fkgozg.fmodpn(46));
            // typeCode comes from the operand's own type, and underlyingCode comes from its
            // kdklbo() type. Only underlyingCode decides liftKind.
            fkglpq underlyingCode = (fkglpq)(underlyingType.wuacrt ? (int)underlyingType.wuacru : fkgozg.fmodpn(46));

            for (int index = 0; index < vnaknr.Length; index++)
            {
                ykjhdu definition = vnaknr[index];
                if ((definition.epjjkq & mask) == 0)
                {
                    continue;
                }
                fkglqb conversion = gktyeq(typeCode, vnaknr[index].epjjkp);
                fkglug convertedType = null;
                int conversionKind = (int)conversion - fkgozg.fmodpn(0);
                switch (conversionKind)
                {
                    case 0:
                        {
                            ykjhdv exact = new ykjhdv(this, definition);
                            if (exact.rroybc() != null)
                            {
                                candidates.Add(exact);
                                return true;
                            }
                            break;
                        }
                    case 1:
                        break;
                    case 2:
                    case 3:
                        {
                            // Case 2 applies only to fkglsx operands, while case 3 applies to any
                            // operand.
                            if (conversionKind == 2 && !(operand is fkglsx))
                            {
                                continue;
                            }
                            fkgltw target = gktygb(definition.epjjkp);
                            convertedType = target;
                            // If gktyex rejects the target type, the kkjsau form of that type is
                            // tried, unless index lies inside a group that a lifted candidate has
                            // already covered.
                            if (!gktyex(operand, target))
                            {
                                if (index < skipUntil)
                                {
                                    continue;
                                }
                                convertedType = fkgluj.kkjsau(convertedType);
                                if (!gktyex(operand, convertedType))
                                {
                                    continue;
                                }
                            }
                            break;
                        }
                    default:
                        continue;
                }

                // A converted type that is an fkglua gives a lifted candidate. Its liftKind
                // depends on whether underlyingConversion falls within a range above a base code.
                if (convertedType is fkglua)
                {
                    fkglqp liftKind = (fkglqp)fkgozg.fmodpn(1);
                    fkglqb underlyingConversion = gktyeq(underlyingCode, definition.epjjkp);
                    if ((uint)((int)underlyingConversion - fkgozg.fmodpn(0)) <= (uint)fkgozg.fmodpn(0))
                    {
                        liftKind = (fkglqp)((int)liftKind | fkgozg.fmodpn(0));
                    }
                    else
                    {
                        liftKind = (fkglqp)((int)liftKind | fkgozg.fmodpn(7));
                    }
                    candidates.Add(new ykjhdv(convertedType, definition.epjjks, liftKind, definition.epjjkt));
                    // Lifted candidates skip no entries; they only set skipUntil. Example: at
                    // index 4 with epjjkr 2, skipUntil becomes 7, so indices 5 and 6 get no lifted
                    // fallback.
                    skipUntil = index + definition.epjjkr + 1;
                    continue;
                }

                ykjhdv candidate = new ykjhdv(this, definition);
                if (candidate.rroybc() != null)
                {
                    candidates.Add(candidate);
                }
                // Non-lifted definitions skip the next epjjkr entries even when no candidate was
                // added. At index 4 with epjjkr 2, the scan resumes at 7.
                index += definition.epjjkr;
            }
            return false;
        }

        /// <summary>
        /// gktyhz splits operand into unwrapped and argument, and the candidate's delegate runs on
        /// argument. The returned node comes from pcqepu on op, the fkglua type and unwrapped, with
        /// flags ORed into wujjdn. An fkglub operand is rejected first.
        /// </summary>
        private fkglta ResolveLifted(fkglqt op, fkglqx flags, fkglsy operand, ykjhdv candidate)
        {
            fkglua liftedType = candidate.rroybc() as fkglua;
            if (operand.wujjdq is fkglub)
            {
                throw gktygq(operand, null);
            }
            fkglsy unwrapped, argument;
            gktyhz(operand, candidate.rroybc(), candidate.rroybb(), out unwrapped, out argument);
            fkglsy inner = candidate.epjjks.Invoke(this, op, flags, argument);
            fkglto result = fkglqw.pcqepu(op, liftedType, unwrapped);
            gktyfi(inner, liftedType, (fkglqc)fkgozg.fmodpn(1));
            result.wujjdn |= flags;
            return result;
        }

        /// <summary>
        /// Two candidates that both report rroyaz() are compared by epjjkp through gktyet.
        /// Otherwise they are compared by their rroybc() types through gktyeu. Two preference codes
        /// map to -1 and 1, and any other code maps to 0, which ResolveUnary treats as a tie.
        /// </summary>
        private int CompareCandidates(ykjhdv first, ykjhdv second, fkglug operandType)
        {
            fkglqd preference;
            if (first.rroyaz() && second.rroyaz())
            {
                preference = gktyet(first.epjjkp, second.epjjkp, operandType);
            }
            else
            {
                preference = gktyeu(first.rroybc(), second.rroybc(), operandType);
            }
            if ((int)preference == fkgozg.fmodpn(0))
            {
                return -1;
            }
            if ((int)preference == fkgozg.fmodpn(5))
            {
                return 1;
            }
            return 0;
        }

        private static fkglta BuildTypedBinary(FormulaEvaluator evaluator, fkglqt op, fkglqx flags, fkglsy left, fkglsy right)
        {
            // The left operand's wuacru is passed as gktyjm's type argument.
            return evaluator.gktyjm(op, flags, left, right, left.wujjdq.wuacru);
        }

        /// <summary>
        /// Its parameters match the four arguments that ResolveUnary passes to epjjks.Invoke. It
        /// passes null as the second operand.
        /// </summary>
        private static fkglta BuildTypedUnary(FormulaEvaluator evaluator, fkglqt op, fkglqx flags, fkglsy operand)
        {
            return evaluator.gktyjm(op, flags, operand, null, operand.wujjdq.wuacru);
        }

        private static fkglta BuildBinary(FormulaEvaluator evaluator, fkglqt op, fkglqx flags, fkglsy left, fkglsy right)
        {
            // Only op and the two operands are passed on to gktyjo.
            return gktyjo(op, left, right);
        }

        private static fkglta BuildUnary(FormulaEvaluator evaluator, fkglqt op, fkglqx flags, fkglsy operand)
        {
            return gktyjo(op, operand, null);
        }

        /// <summary>
        /// A wuacsb type whose xcsnrk lies above a bound is replaced first by the type that gktygb
        /// gives for a fixed code.
        /// </summary>
        private fkglsy CreateStep(fkglqt op, fkglqx flags, fkglsy operand, fkglug type)
        {
            if (type.wuacsb && (int)type.xcsnrk > fkgozg.fmodpn(9))
            {
                type = gktygb((fkglpq)fkgozg.fmodpn(5));
            }
            // typeKind is read before cases 0, 1, 3 and 4 replace type. Those cases therefore
            // choose by the earlier kind but build with the replacement type.
            fkglqy typeKind = type.xcsnrk;
            fkglqa step;
            switch ((int)typeKind - fkgozg.fmodpn(0))
            {
                case 0:
                case 1:
                case 3:
                case 4:
                    type = gktygb((fkglpq)fkgozg.fmodpn(5));
                    step = fkglqa.jnqaal(fkgozg.fmodpn(0));
                    break;
                case 2:
                case 5:
                    step = fkglqa.jnqaal(fkgozg.fmodpn(0));
                    break;
                case 6:
                case 7:
                    step = fkglqa.jnqaar(fkgozg.fmodpn(0));
                    break;
                case 8:
                case 9:
                    step = fkglqa.jnqaaq(fkgozg.fmodpq(15));
                    break;
                // Unlisted kinds build no step. op is rewritten to one of two codes with a
                // matching mode, depending on whether it equals one specific code, and gktykd
                // builds the node.
                default:
                    {
                        fkglrf mode;
                        if ((int)op != fkgozg.fmodpn(2224))
                        {
                            op = (fkglqt)fkgozg.fmodpn(1993);
                            mode = (fkglrf)fkgozg.fmodpn(1);
                        }
                        else
                        {
                            op = (fkglqt)fkgozg.fmodpn(2325);
                            mode = (fkglrf)fkgozg.fmodpn(0);
                        }
                        return gktykd(op, mode, type, operand);
                    }
            }
            // type is passed as both type and resultType, so CreateStepOperation returns its node
            // without converting it again.
            return CreateStepOperation(op, flags, operand, type, step, type);
        }

        private fkglsy CreateStepOperation(fkglqt op, fkglqx flags, fkglsy operand, fkglug type, fkglqa step, fkglug resultType)
        {
            fkglug stepType = type;
            // The step constant uses the wuacse type of a wuacsb type.
            if (stepType.wuacsb)
            {
                stepType = stepType.wuacse;
            }
            fkglsp operation = fkglqw.pcqept(op, resultType, operand, fkglqw.pcqepp(stepType, step));
            operation.wujjdn |= flags;
            // The result goes through gktyfi to type only when resultType is a different
            // reference.
            if ((object)resultType == (object)type)
            {
                return operation;
            }
            return gktyfi(operation, type, (fkglqc)fkgozg.fmodpn(0));
        }

        /// <summary>
        /// Builds an assignment to operand whose value reads a placeholder of operand's type. The
        /// value is converted to the candidate's rroybc() type, passed through CreateStep and
        /// converted back with gktyfi. The placeholder is linked to the assignment only after the
        /// assignment exists.
        /// </summary>
        private fkglsv ResolveCompound(fkglqt op, fkglqx flags, fkglsy operand, ykjhdv candidate)
        {
            fkglsu placeholder = fkglqw.pcqepm((fkglqx)fkgozg.fmodpn(2241), operand.wujjdq, null);
            fkglsy value = placeholder;
            fkglug targetType = candidate.rroybc();
            value = gktyfh(value, targetType);
            value = CreateStep(op, flags, value, targetType);
            fkglsy converted = gktyfi(value, operand.wujjdq, (fkglqc)fkgozg.fmodpn(0));
            fkglsv assignment = fkglqw.pcqepn((fkglqx)(fkgozg.fmodpn(2241) | (int)flags), operand.wujjdq, operand, converted);
            placeholder.rpuael = assignment;
            return assignment;
        }
    }
}

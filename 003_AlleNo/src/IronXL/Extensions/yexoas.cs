/*
 * Ranks candidate members against an argument list and reports the diagnostics tied to conversions
 * and ambiguity. mqivpp makes a pass over the candidates and uses mqivpm to compare two of them
 * argument by argument. mqivpm first lines up each candidate's parameter types with the argument
 * order through mqivpl. It then asks mqivpn and mqivpo which parameter type fits each argument
 * better, falling back to the qmiamv table. Static byte tables read by mqivpy, mqivpz and mqivqa
 * give fixed relations between pairs of yexoan values, and the error helpers pick codes from
 * qmiamw and qmiamx and send them to jfareb.shjtnl.
 */
namespace IronXL.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal sealed partial class yexoas
    {
        /// <summary>
        /// Square table that mqivpo reads at [left pgfgrg code][right pgfgrg code]; a cell equal to
        /// one of the two winning outcome codes is returned as that outcome, and any other cell
        /// value means neither type wins.
        /// </summary>
        private static readonly byte[][] qmiamv;
        
        /// <summary>
        /// Diagnostic codes that mqivpq picks between, choosing the slot from whether the yexobr
        /// kind equals the qobowp(0) code.
        /// </summary>
        private static readonly yexohk[] qmiamw;
        
        /// <summary>
        /// Diagnostic codes that mqivpr indexes with a sum of three terms: whether an operand is
        /// reported, the operation's zvl().yeyinr flag, and the yexobr kind.
        /// </summary>
        private static readonly yexohk[] qmiamx;
        
        /// <summary>
        /// Relation table for yexoan pairs that are both below the qobowp(25) bound; mqivpy masks a
        /// cell down to a yexoay, and mqivpz tests a different mask of the same cell.
        /// </summary>
        private static readonly byte[][] qmiamy;
        
        /// <summary>
        /// Table of yexoba outcomes for yexoan pairs, read by mqivqa only after both indices pass
        /// the mqivpx bound checks.
        /// </summary>
        private static readonly byte[][] qmiamz;
        
        private yexoaq qmiana;
        
        private yexocj qmianb;
        
        private static readonly yexoan[] qmianc;
        
        private static readonly yexoam[] qmiand;
        
        private readonly yexoas.opmtpy[] qmiane;
        
        private readonly yexoas.opmtqh[] qmianf;
        
        /// <summary>
        /// Uses List.IndexOf, so names are matched with yexoaj's Equals and the first match wins
        /// when a name appears more than once.
        /// </summary>
        private static int mqivpk(System.Collections.Generic.List<yexoaj> names, yexoaj name)
        {
            int index = names.IndexOf(name);
            return index;
        }
        
        /// <summary>
        /// Returns parameterTypes itself unless arguments.ibttsf is set; otherwise builds a list in
        /// argument order, where each named argument's slot holds the type of the parameter whose
        /// name it carries.
        /// </summary>
        private yexogp mqivpl(yexogp parameterTypes, yexohe method, yexogo containingType, yexobj arguments)
        {
            if (!arguments.ibttsf)
            {
                return parameterTypes;
            }
            // The signature is looked up for containingType when one is given, otherwise for the
            // type the method reports through zvh.
            yexogo receiverType = containingType != null ? containingType : method.zvh();
            yexogo[] reordered = new yexogo[parameterTypes.roapeu];
            // signature.hktdts supplies the parameter names that named arguments are matched
            // against.
            yexode signature = yexoas.opmtqe.tysynk(mqivrr(), method.zvi(), receiverType);
            // Starts as a straight copy, so slots that no named argument touches keep their
            // declared order.
            for (int index = yexryu.qobowp(1); index < parameterTypes.roapeu; index += yexryu.qobowp(0))
            {
                reordered[index] = parameterTypes[index];
            }
            List<yexoew> items = arguments.ibttsg;
            // Positional arguments are skipped; for a named one, the type is read from the
            // original parameterTypes at its name's index, so earlier moves never change which
            // type is taken. Each slot from that index back toward the argument's position takes
            // its lower neighbour's value, keeping the other types in relative order, and the
            // taken type lands at the argument's position.
            for (int position = yexryu.qobowp(1); position < arguments.ibttsd; position += yexryu.qobowp(0))
            {
                yexofk named = items[position] as yexofk;
                if (named == null)
                {
                    continue;
                }
                int target = mqivpk(signature.hktdts, named.Name);
                yexogo moved = parameterTypes[target];
                for (int shift = target; shift > position; shift -= yexryu.qobowp(0))
                {
                    reordered[shift] = reordered[shift - yexryu.qobowp(0)];
                }
                reordered[position] = moved;
            }
            // Hands the reordered array and the original length to mqivrr().ztf().cebqnv to
            // produce the returned list.
            return mqivrr().ztf().cebqnv(parameterTypes.roapeu, reordered);
        }
        
        private yexoba mqivpm(yexoav left, yexoav right, yexogo containingType, yexobj arguments)
        {
            yexohe leftMethod = left.osfspe;
            yexogp leftTypes = mqivpl(left.osfspf, leftMethod, containingType, arguments);
            yexohe rightMethod = right.osfspe;
            yexogp rightTypes = mqivpl(right.osfspf, rightMethod, containingType, arguments);
            // When both calls give back the same list object, for example two candidates sharing
            // one unreordered parameterTypes, the comparison goes to mqivpj instead of the
            // per-argument pass.
            if (ReferenceEquals(leftTypes, rightTypes))
            {
                return mqivpj(left, right, containingType, arguments);
            }
            // The outcomes read as follows: qobowp(0) favours left, qobowp(3) favours right and
            // qobowp(4) means neither. The result starts at neither and takes the first argument
            // that has a winner; a later argument that favours the other side resets it to neither
            // and ends the loop.
            yexoba result = (yexoba)yexryu.qobowp(4);
            yexogo leftReceiver = containingType != null ? containingType : leftMethod.zvh();
            yexogo rightReceiver = containingType != null ? containingType : rightMethod.zvh();
            yexoas.opmtqe.tysynk(mqivrr(), leftMethod.zvi(), leftReceiver);
            yexoas.opmtqe.tysynk(mqivrr(), rightMethod.zvi(), rightReceiver);
            for (int index = yexryu.qobowp(1); index < arguments.ibttsd; index += yexryu.qobowp(0))
            {
                // When per-argument expressions are present, an expression's own lnpaqc type
                // replaces the ibttse type for this comparison.
                yexoew item = arguments.ibttsf ? arguments.ibttsg[index] : null;
                yexogo argumentType = arguments.ibttse[index];
                yexogo leftType = leftTypes[index];
                yexogo rightType = rightTypes[index];
                if (item != null && item.lnpaqc != null)
                {
                    argumentType = item.lnpaqc;
                }
                yexoba comparison = mqivpn(item, argumentType, leftType, rightType);
                if ((int)result == yexryu.qobowp(3) && (int)comparison == yexryu.qobowp(0))
                {
                    result = (yexoba)yexryu.qobowp(4);
                    break;
                }
                if ((int)result == yexryu.qobowp(0) && (int)comparison == yexryu.qobowp(3))
                {
                    result = (yexoba)yexryu.qobowp(4);
                    break;
                }
                if ((int)result == yexryu.qobowp(4))
                {
                    if ((int)comparison == yexryu.qobowp(3) || (int)comparison == yexryu.qobowp(0))
                    {
                        result = comparison;
                    }
                }
            }
            // Tie-breaks run only when no argument decided and the two parameter lists differ in
            // length. A candidate with osfsph set loses to one without it; next, a candidate whose
            // length equals the argument count ibttsd wins.
            if (leftTypes.roapeu == rightTypes.roapeu || (int)result != yexryu.qobowp(4))
            {
                return result;
            }
            if (left.osfsph && !right.osfsph)
            {
                return (yexoba)yexryu.qobowp(3);
            }
            if (right.osfsph && !left.osfsph)
            {
                return (yexoba)yexryu.qobowp(0);
            }
            if (leftTypes.roapeu == arguments.ibttsd)
            {
                return (yexoba)yexryu.qobowp(0);
            }
            if (rightTypes.roapeu == arguments.ibttsd)
            {
                return (yexoba)yexryu.qobowp(3);
            }
            return (yexoba)yexryu.qobowp(4);
        }
        
        /// <summary>
        /// The same parameter type on both sides cannot separate the candidates and gives the
        /// qobowp(1) outcome; otherwise mqivpo decides, and the argument expression plays no part.
        /// </summary>
        private yexoba mqivpn(yexoew argument, yexogo argumentType, yexogo leftType, yexogo rightType)
        {
            if (ReferenceEquals(leftType, rightType))
            {
                return (yexoba)yexryu.qobowp(1);
            }
            return mqivpo(argumentType, leftType, rightType);
        }
        
        /// <summary>
        /// Decides in this order: an exact match with argumentType wins; next, a type from which
        /// mqivqe holds toward the other but not back; last, the qmiamv cell for two types that
        /// both pass pgfgrf.
        /// </summary>
        private yexoba mqivpo(yexogo argumentType, yexogo leftType, yexogo rightType)
        {
            if (ReferenceEquals(leftType, rightType))
            {
                return (yexoba)yexryu.qobowp(1);
            }
            if (ReferenceEquals(argumentType, leftType))
            {
                return (yexoba)yexryu.qobowp(0);
            }
            if (ReferenceEquals(argumentType, rightType))
            {
                return (yexoba)yexryu.qobowp(3);
            }
            bool leftToRight = mqivqe(leftType, rightType);
            bool rightToLeft = mqivqe(rightType, leftType);
            if (leftToRight && !rightToLeft)
            {
                return (yexoba)yexryu.qobowp(0);
            }
            if (rightToLeft && !leftToRight)
            {
                return (yexoba)yexryu.qobowp(3);
            }
            // These guards keep both pgfgrg codes inside qmiamv's bounds; the codes are compared
            // as unsigned, so a negative code also counts as out of range.
            if (!leftType.pgfgrf() || !rightType.pgfgrf() || (uint)leftType.pgfgrg() > (uint)yexryu.qobowp(34))
            {
                return (yexoba)yexryu.qobowp(4);
            }
            if ((uint)rightType.pgfgrg() > (uint)yexryu.qobowp(34))
            {
                return (yexoba)yexryu.qobowp(4);
            }
            int relation = qmiamv[(int)leftType.pgfgrg()][(int)rightType.pgfgrg()];
            if (relation == yexryu.qobowp(0))
            {
                return (yexoba)yexryu.qobowp(0);
            }
            if (relation == yexryu.qobowp(3))
            {
                return (yexoba)yexryu.qobowp(3);
            }
            return (yexoba)yexryu.qobowp(4);
        }
        
        /// <summary>
        /// Returns the single best candidate with first and second set to null, or returns null
        /// with first and second naming two candidates to report as ambiguous.
        /// </summary>
        private yexoav mqivpp(System.Collections.Generic.List<yexoav> candidates, yexogo containingType, yexobj arguments, out yexoav first, out yexoav second)
        {
            yexoav ambiguousFirst = null;
            yexoav ambiguousSecond = null;
            yexoav best = candidates[yexryu.qobowp(1)];
            bool ambiguous = yexryu.qobowp(1) != 0;
            // A forward pass keeps a running best. When a comparison has no winner, that pair is
            // remembered, the next candidate becomes best without being challenged, and running
            // off the end this way flags ambiguity.
            for (int index = yexryu.qobowp(0); index < candidates.Count; index += yexryu.qobowp(0))
            {
                yexoav candidate = candidates[index];
                yexoba comparison = mqivpm(best, candidate, containingType, arguments);
                if ((int)comparison == yexryu.qobowp(0))
                {
                    ambiguous = yexryu.qobowp(1) != 0;
                    continue;
                }
                if ((int)comparison == yexryu.qobowp(3))
                {
                    ambiguous = yexryu.qobowp(1) != 0;
                    best = candidate;
                }
                else
                {
                    // Remembered so that, if nothing later beats this pair, these two candidates
                    // are the ones reported.
                    ambiguousFirst = best;
                    ambiguousSecond = candidate;
                    index += yexryu.qobowp(0);
                    if (index >= candidates.Count)
                    {
                        ambiguous = yexryu.qobowp(0) != 0;
                    }
                    else
                    {
                        best = candidates[index];
                    }
                }
            }
            // The check pass compares every candidate ahead of best against it. A result favouring
            // best moves on; the default or neither outcome records that pair; any other outcome
            // stops the check. Reaching best itself means best beat all candidates before it.
            if (!ambiguous)
            {
                foreach (yexoav other in candidates)
                {
                    if (ReferenceEquals(other, best))
                    {
                        first = null;
                        second = null;
                        return best;
                    }
                    yexoba comparison = mqivpm(other, best, containingType, arguments);
                    if ((int)comparison == yexryu.qobowp(3))
                    {
                        continue;
                    }
                    if (comparison != default(yexoba) && (int)comparison != yexryu.qobowp(4))
                    {
                        break;
                    }
                    ambiguousFirst = best;
                    ambiguousSecond = other;
                    break;
                }
            }
            if (ambiguousFirst != null && ambiguousSecond != null)
            {
                first = ambiguousFirst;
                second = ambiguousSecond;
            }
            else
            {
                // Without a recorded pair, the leading candidates in list order are reported;
                // Enumerable.First throws when nothing remains after the Skip.
                first = candidates.First();
                second = candidates.Skip(yexryu.qobowp(0)).First();
            }
            return null;
        }
        
        /// <summary>
        /// Reports the qmiamw diagnostic chosen by kind, with conversion.yeyipv as its argument.
        /// </summary>
        private void mqivpq(yexodd conversion, yexobr kind, bool nested)
        {
            int index = (int)kind == yexryu.qobowp(0) ? yexryu.qobowp(1) : yexryu.qobowp(0);
            yexohk error = qmiamw[index];
            yexohq[] errorArguments = new yexohq[yexryu.qobowp(0)];
            errorArguments[yexryu.qobowp(1)] = (yexohq)conversion.yeyipv;
            jfareb.shjtnl(error, errorArguments);
        }
        
        private void mqivpr(yexofa node, yexobr kind, bool withOperand)
        {
            bool lifted = node.fiolke.zvl().yeyinr;
            // The qmiamx slot is a sum of three terms chosen by withOperand, the lifted flag and
            // kind.
            int index = (withOperand ? yexryu.qobowp(5) : yexryu.qobowp(1))
                + (lifted ? yexryu.qobowp(3) : yexryu.qobowp(1))
                + ((int)kind == yexryu.qobowp(0) ? yexryu.qobowp(1) : yexryu.qobowp(0));
            yexohk error = qmiamx[index];
            // With withOperand set, the node's fiolke goes in as the error argument; otherwise the
            // error has no arguments.
            if (withOperand)
            {
                yexohq[] errorArguments = new yexohq[yexryu.qobowp(0)];
                errorArguments[yexryu.qobowp(1)] = (yexohq)(yexogy)node.fiolke;
                jfareb.shjtnl(error, errorArguments);
                return;
            }
            jfareb.shjtnl(error, Array.Empty<yexohq>());
        }
        
        /// <summary>
        /// Walks inward from expression through wrapper nodes and reports at most one diagnostic.
        /// The exit that reports nothing is the yexoeo case, which instead gets extra flag bits in
        /// lnpaqc.
        /// </summary>
        private bool mqivps(yexoew expression, yexobr kind)
        {
            bool nested = yexryu.qobowp(1) != 0;
            while (true)
            {
                yexofg group = expression as yexofg;
                // A yexofg with lnpaqd set is reported through mqivpq using its qigmds conversion.
                if (group != null && group.lnpaqd)
                {
                    mqivpq(group.qigmds, kind, nested);
                    return yexryu.qobowp(0) != 0;
                }
                yexoew inner = null;
                // A yexofl exposes its inner expression through hbrosv.xlofnv. A yexofa exposes it
                // through xlofnv, but only when its zvl() has neither yeyiny, which is reported
                // through mqivpr instead, nor yeyinr set.
                yexofl wrapper = expression as yexofl;
                if (wrapper != null)
                {
                    inner = wrapper.hbrosv.xlofnv;
                }
                else
                {
                    yexofa operation = expression as yexofa;
                    if (operation != null)
                    {
                        if (operation.fiolke.zvl().yeyiny)
                        {
                            mqivpr(operation, kind, nested);
                            return yexryu.qobowp(0) != 0;
                        }
                        if (!operation.fiolke.zvl().yeyinr)
                        {
                            inner = operation.xlofnv;
                        }
                    }
                }
                // An inner expression whose type passes pgfgqw ends the walk when it is a yexofd
                // constant, reported with its tyjodd value, or a yexoeo, whose lnpaqc bits are
                // OR'ed in instead of raising an error.
                if (inner != null && inner.xxdtgz.pgfgqw())
                {
                    yexofd constant = inner as yexofd;
                    if (constant != null)
                    {
                        yexohq[] errorArguments = new yexohq[yexryu.qobowp(0)];
                        errorArguments[yexryu.qobowp(1)] = (yexohq)constant.tyjodd();
                        jfareb.shjtnl((yexohk)yexryu.qobowp(3493), errorArguments);
                        return yexryu.qobowp(0) != 0;
                    }
                    if (inner is yexoeo)
                    {
                        inner.lnpaqc = (yexoby)((int)inner.lnpaqc | yexryu.qobowp(1131));
                        return yexryu.qobowp(1) != 0;
                    }
                }
                // The walk stops when there is no inner expression or yexobw.zpk accepts it.
                if (inner == null || yexobw.zpk(inner))
                {
                    break;
                }
                // A node that is not a yexofa is stepped through only when it is a yexofl and
                // nested still holds its starting value, that is, before the first step down.
                if (!(expression is yexofa) && (nested || !(expression is yexofl)))
                {
                    break;
                }
                expression = inner;
                nested = yexryu.qobowp(0) != 0;
            }
            // Any walk that leaves the loop ends with the general error for kind from mqivsu,
            // reported with no arguments.
            jfareb.shjtnl(mqivsu(kind), Array.Empty<yexohq>());
            return yexryu.qobowp(0) != 0;
        }
        
        /// <summary>
        /// Reports code qobowp(3494) through the context's mnqkoy sink, with sourceType and
        /// targetType in the argument slots.
        /// </summary>
        public static void mqivpt(yexodv context, int position, yexohr sourceType, yexohr targetType)
        {
            yexohw diagnostics = context.mnqkoy;
            yexohr[] errorArguments = new yexohr[yexryu.qobowp(3)];
            errorArguments[yexryu.qobowp(1)] = sourceType;
            errorArguments[yexryu.qobowp(0)] = targetType;
            diagnostics.shjtnl((yexohk)yexryu.qobowp(3494), errorArguments);
        }
        
        /// <summary>
        /// A C# double-to-float cast rounds to the nearest float and gives infinity for magnitudes
        /// beyond float's range; it never throws.
        /// </summary>
        private static void mqivpu(double value, out float result)
        {
            result = (float)value;
        }
        
        private static long mqivpv(long value)
        {
            return value;
        }
        
        /// <summary>
        /// Reinterprets the bits unless checked arithmetic is on; for example ulong.MaxValue
        /// becomes -1 in an unchecked context.
        /// </summary>
        private static long mqivpw(ulong value)
        {
            return (long)value;
        }
        
        /// <summary>
        /// Throws the exception built by yexnzx.ubsosf when condition is false; mqivqa uses it to
        /// guard its table indices.
        /// </summary>
        private static void mqivpx(bool condition)
        {
            if (!condition)
            {
                throw yexnzx.ubsosf();
            }
        }
        
        /// <summary>
        /// Pairs inside the table bound read qmiamy masked to a yexoay. Outside it, one result
        /// covers equal kinds and kinds below the qobowp(475) bound going to the qobowp(34) kind;
        /// the reverse direction gives a second result, and every other pair a third.
        /// </summary>
        private static yexoay mqivpy(yexoan source, yexoan target)
        {
            if ((int)source < yexryu.qobowp(25) && (int)target < yexryu.qobowp(25))
            {
                return (yexoay)(qmiamy[(int)source][(int)target] & yexryu.qobowp(34));
            }
            if (source == target || ((uint)source < (uint)yexryu.qobowp(475) && (int)target == yexryu.qobowp(34)))
            {
                return (yexoay)yexryu.qobowp(3);
            }
            if ((int)source == yexryu.qobowp(34) && (uint)target < (uint)yexryu.qobowp(475))
            {
                return (yexoay)yexryu.qobowp(4);
            }
            return (yexoay)yexryu.qobowp(5);
        }
        
        /// <summary>
        /// For in-table pairs, true when the cell masked with qobowp(24) exceeds the qobowp(1)
        /// value compared as unsigned; pairs outside the table give the constant result.
        /// </summary>
        private static bool mqivpz(yexoan source, yexoan target)
        {
            if ((int)source < yexryu.qobowp(25) && (int)target < yexryu.qobowp(25))
            {
                return (uint)(qmiamy[(int)source][(int)target] & yexryu.qobowp(24)) > (uint)yexryu.qobowp(1);
            }
            return yexryu.qobowp(1) != 0;
        }
        
        /// <summary>
        /// Both indices are checked against the qobowp(35) bound through mqivpx, so a kind at or
        /// above it throws before qmiamz is read.
        /// </summary>
        private yexoba mqivqa(yexoan source, yexoan target)
        {
            mqivpx((int)source < yexryu.qobowp(35));
            mqivpx((int)target < yexryu.qobowp(35));
            return (yexoba)qmiamz[(int)source][(int)target];
        }
    }
}

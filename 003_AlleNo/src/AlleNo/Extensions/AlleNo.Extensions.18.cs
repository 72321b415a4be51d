/*
 * Picks a best candidate member for a call by comparing candidates in pairs, each comparison
 * yielding a qqypww code. SelectBest keeps a running best using CompareCandidates, which checks
 * each argument with CompareConversions after ReorderForNamedArguments has put parameters in
 * argument order. When the per-argument check cannot decide, CompareTieBreak and
 * CompareParameterLists compare the members' declared forms. In SelectBest, the code from
 * bvtfwh(0) keeps the left candidate and the one from bvtfwh(5) switches to the right, so in these
 * comments they are the left- and right-preferred codes.
 */
using System;
using System.Collections.Generic;

using System.Linq;
namespace AlleNo.Extensions
{
    [qqypva]
    internal partial struct qqypwo
    {
        /// <summary>
        /// Applies ordered tie-break rules and returns at the first that differs: a smaller xicwhn
        /// wins, then a zero iwwtas.exsekf, then a false xicwho, then the more specific declared
        /// parameter list, then the smaller qcphpn().pxlqyp. When nothing differs, the bvtfwh(6)
        /// code is returned.
        /// </summary>
        private static qqypww CompareTieBreak(qqypwr left, qqypwr right,
          qqyqaz target, qqypxb call)
        {
            qqyqbm leftMember = left.xicwhl;
            qqyqbm rightMember = right.xicwhl;
            if (left.xicwhn != right.xicwhn)
            {
                if (left.xicwhn < right.xicwhn)
                    return (qqypww)qqytdz.bvtfwh(0);
                return (qqypww)qqytdz.bvtfwh(5);
            }
            if (leftMember.iwwtas.exsekf != 0)
            {
                if (rightMember.iwwtas.exsekf == 0)
                    return (qqypww)qqytdz.bvtfwh(5);
            }
            else if (rightMember.iwwtas.exsekf != 0)
                return (qqypww)qqytdz.bvtfwh(0);
            if (left.xicwho)
            {
                if (!right.xicwho)
                    return (qqypww)qqytdz.bvtfwh(5);
            }
            else if (right.xicwho)
                return (qqypww)qqytdz.bvtfwh(0);
            // The declared lists are reordered the same way as the call's parameter lists, so that
            // both sides are compared position by position against the same arguments.
            qqypww result =
              CompareParameterLists(ReorderForNamedArguments(leftMember.qcphpn().tyrjxm, leftMember, target, call),
              ReorderForNamedArguments(rightMember.qcphpn().tyrjxm, rightMember, target, call));
            // Only a left- or right-preferred result settles the tie; any other code falls through
            // to the pxlqyp comparison.
            if ((int)result == qqytdz.bvtfwh(0) || (int)result == qqytdz.bvtfwh(5))
                return result;
            if (leftMember.qcphpn().pxlqyp != rightMember.qcphpn().pxlqyp)
            {
                // An equal value cannot reach this test, so in effect the larger pxlqyp gives the
                // right-preferred code.
                if (leftMember.qcphpn().pxlqyp >= rightMember.qcphpn().pxlqyp)
                    return (qqypww)qqytdz.bvtfwh(5);
                return (qqypww)qqytdz.bvtfwh(0);
            }
            return (qqypww)qqytdz.bvtfwh(6);
        }

        /// <summary>
        /// Compares two parameter lists slot by slot. A longer list is preferred at once. Otherwise
        /// every slot must agree on a direction, or have none, for a direction to be returned.
        /// </summary>
        private static qqypww CompareParameterLists(qqyqba left, qqyqba right)
        {
            // The same list object yields the bvtfwh(1) code, which differs from both preferred
            // codes and from bvtfwh(6).
            if ((object)left == (object)right)
                return (qqypww)qqytdz.bvtfwh(1);
            if (left.exsekf != right.exsekf)
            {
                if (left.exsekf > right.exsekf)
                    return (qqypww)qqytdz.bvtfwh(0);
                return (qqypww)qqytdz.bvtfwh(5);
            }
            qqypww result = (qqypww)qqytdz.bvtfwh(6);
            for (int index = qqytdz.bvtfwh(1); index < left.exsekf; index += qqytdz.bvtfwh(0))
            {
                qqyqaz leftItem = left[index];
                qqyqaz rightItem = right[index];
                qqypww current = (qqypww)qqytdz.bvtfwh(6);
                // Walks both parameter types in step while they have the same xjnlhy kind. It
                // stops at the first difference in kind, or at a kind that neither recurses nor
                // descends.
                while (true)
                {
                    // When the kinds differ, a qqyqbd side loses; if neither side is qqyqbd, this
                    // slot stays undecided.
                    if (leftItem.xjnlhy != rightItem.xjnlhy)
                    {
                        if (leftItem is qqyqbd)
                            current = (qqypww)qqytdz.bvtfwh(5);
                        else if (rightItem is qqyqbd)
                            current = (qqypww)qqytdz.bvtfwh(0);
                        break;
                    }
                    bool descend;
                    switch (leftItem.xjnlhy)
                    {
                        // For this kind, the nested uxmjmm lists are compared by recursion, and
                        // that result stands for the slot.
                        case qqyqbb.xpkigs:
                            current =
                              CompareParameterLists(((qqyqap)leftItem).uxmjmm,
                              ((qqyqap)rightItem).uxmjmm);
                            descend = false;
                            break;
                        // For these four kinds, the comparison moves down to the xjnlis types and
                        // repeats the kind check.
                        case qqyqbb.xpkigx:
                        case qqyqbb.xpkigy:
                        case qqyqbb.xpkigz:
                        case qqyqbb.xpkiha:
                            descend = true;
                            break;
                        default:
                            descend = false;
                            break;
                    }
                    if (!descend)
                        break;
                    leftItem = leftItem.xjnlis;
                    rightItem = rightItem.xjnlis;
                }
                if ((int)current == qqytdz.bvtfwh(5) ||
                  (int)current == qqytdz.bvtfwh(0))
                {
                    // The first decisive slot sets the direction. A later slot pointing the other
                    // way makes the lists incomparable.
                    if ((int)result == 0 || (int)result == qqytdz.bvtfwh(6))
                        result = current;
                    else if (current != result)
                        return (qqypww)qqytdz.bvtfwh(6);
                }
            }
            return result;
        }

        private static int IndexOfName(List<qqypwf> names, qqypwf name) =>
          names.IndexOf(name);

        /// <summary>
        /// Returns the parameter list rearranged so that each named argument's position holds the
        /// parameter it names. Without named arguments, the input list is returned unchanged.
        /// </summary>
        private static qqyqba ReorderForNamedArguments(qqyqba parameters, qqyqbm member,
          qqyqaz target, qqypxb call)
        {
            // Only the last argument is checked for being a qqyqac. If it is not, or there are no
            // arguments, no reordering is done.
            if (call.qffffy == 0 || !(call.qfffga[call.qffffy -
              qqytdz.bvtfwh(0)] is qqyqac))
                return parameters;
            // When no target is given, the member's own qcphpm() gives the context for looking up
            // the signature.
            qqyqaz context = target;
            if (context == null)
                context = member.qcphpm();
            qqyqaz[] reordered = new qqyqaz[parameters.exsekf];

            for (int index = qqytdz.bvtfwh(1); index < parameters.exsekf; index += qqytdz.bvtfwh(0))
                reordered[index] = parameters[index];

            // The signature gives the parameter names in tyrjxl, and IndexOfName uses them to find
            // where a named parameter was declared.
            qqypyn signature = qqypwo.ajcffy.qrvkxz(member.qcphpn(), context);
            List<qqypzr> arguments = call.qfffga;
            int position = qqytdz.bvtfwh(1);
            while (position < call.qffffy)
            {
                qqyqac named;
                if ((named = arguments[position] as qqyqac) != null)
                {
                    int parameterIndex = IndexOfName(signature.tyrjxl, named.Name);
                    qqyqaz moved = parameters[parameterIndex];
                    // The entries between the argument's position and the parameter's index shift
                    // toward that index, and the named parameter takes the argument's position.
                    // The moved value comes from the original list, not from the partly reordered
                    // copy.
                    for (int shift = parameterIndex; shift > position; shift -= qqytdz.bvtfwh(0))
                    {
                        reordered[shift] = reordered[shift - qqytdz.bvtfwh(0)];
                    }
                    reordered[position] = moved;
                }
                position += qqytdz.bvtfwh(0);
            }
            return qqyqba.kpfqyx(reordered);
        }

        /// <summary>
        /// Decides which of two candidates fits the call better, one argument at a time. Parameter
        /// count and xicwho break a tie only when the counts differ.
        /// </summary>
        private qqypww CompareCandidates(qqypwr left, qqypwr right, qqyqaz target,
          qqypxb call)
        {
            qqyqbm leftMember = left.xicwhl;
            qqyqbm rightMember = right.xicwhl;
            qqyqba leftParameters = ReorderForNamedArguments(left.xicwhm, leftMember, target, call);
            qqyqba rightParameters = ReorderForNamedArguments(right.xicwhm, rightMember, target, call);
            // When both reorderings give the same list object, the per-argument check could not
            // separate them, so only the declared-form rules are used.
            if ((object)leftParameters == (object)rightParameters)
                return CompareTieBreak(left, right, target, call);
            qqypww result = (qqypww)qqytdz.bvtfwh(6);
            int count = call.qffffy;
            for (int index = qqytdz.bvtfwh(1); index < count; index += qqytdz.bvtfwh(0))
            {
                qqypzr argument = call.qfffga[index];
                qqyqaz leftParameter = leftParameters[index];
                qqyqaz rightParameter = rightParameters[index];
                qqyqaz argumentType = argument != null ? argument.sycmsi : null;
                // An argument without its own sycmsi type, or a null argument, uses the type
                // stored for that index in call.qffffz.
                if (argumentType == null)
                {
                    argumentType = call.qffffz[index];
                }
                qqypww current = CompareConversions(argumentType, leftParameter, rightParameter);
                // Once a direction is set, an argument favouring the other side ends the loop with
                // bvtfwh(6). Arguments that agree or are neutral are skipped.
                if ((int)result == qqytdz.bvtfwh(5))
                {
                    if ((int)current != qqytdz.bvtfwh(0))
                        continue;
                    result = (qqypww)qqytdz.bvtfwh(6);
                    break;
                }
                if ((int)result == qqytdz.bvtfwh(0))
                {
                    if ((int)current != qqytdz.bvtfwh(5))
                        continue;
                    result = (qqypww)qqytdz.bvtfwh(6);
                    break;
                }
                if ((int)current == qqytdz.bvtfwh(5) || (int)current == qqytdz.bvtfwh(0))
                    result = current;
            }
            // Equal parameter counts, or a decisive result, settle the comparison here. The
            // fallbacks below only decide ties between candidates of different length.
            if (leftParameters.exsekf == rightParameters.exsekf ||
                (int)result != qqytdz.bvtfwh(6))
                return result;
            if (left.xicwho)
            {
                if (!right.xicwho)
                    return (qqypww)qqytdz.bvtfwh(5);
            }
            else if (right.xicwho)
                return (qqypww)qqytdz.bvtfwh(0);
            // A candidate whose parameter count equals the number of arguments is preferred over
            // one whose count does not.
            if (leftParameters.exsekf == count)
                return (qqypww)qqytdz.bvtfwh(0);
            if (rightParameters.exsekf == count)
                return (qqypww)qqytdz.bvtfwh(5);
            return (qqypww)qqytdz.bvtfwh(6);
        }

        /// <summary>
        /// Says which parameter type suits the argument type better. It tries identity with the
        /// argument first, then one-way bsydob, then betterConversionTable for types with a code.
        /// </summary>
        private qqypww CompareConversions(qqyqaz argument, qqyqaz left, qqyqaz right)
        {
            if ((object)left == (object)right)
                return (qqypww)qqytdz.bvtfwh(1);
            if ((object)argument == (object)left)
                return (qqypww)qqytdz.bvtfwh(0);
            if ((object)argument == (object)right)
                return (qqypww)qqytdz.bvtfwh(5);
            // If bsydob holds in only one direction, the type passed first in the call where it is
            // true is preferred.
            bool leftToRight = bsydob(left, right);
            bool rightToLeft = bsydob(right, left);
            if (leftToRight != rightToLeft)
            {
                if (!leftToRight)
                    return (qqypww)qqytdz.bvtfwh(5);
                return (qqypww)qqytdz.bvtfwh(0);
            }
            // The table is used only when both types have xjnlid set and both xjnlie codes are
            // within its bound. Otherwise the result is bvtfwh(6).
            if (left.xjnlid && right.xjnlid)
            {
                qqypwj leftCode = left.xjnlie;
                if ((uint)leftCode <= (uint)qqytdz.bvtfwh(26))
                {
                    qqypwj rightCode = right.xjnlie;
                    if ((uint)rightCode <= (uint)qqytdz.bvtfwh(26))
                        return (qqypww)betterConversionTable[(int)leftCode][(int)rightCode];
                }
            }
            return (qqypww)qqytdz.bvtfwh(6);
        }

        /// <summary>
        /// Keeps a running best across the candidates. When a pair is undecided, it records them as
        /// ambiguous and takes the next candidate as the new best. The candidates list must not be
        /// empty, because indexing or First on it would throw.
        /// </summary>
        private qqypwr SelectBest(List<qqypwr> candidates, qqyqaz target,
          qqypxb call, out qqypwr ambiguousFirst, out qqypwr ambiguousSecond)
        {
            qqypwr first = null;
            qqypwr second = null;
            bool flag = (byte)qqytdz.bvtfwh(1) != 0;
            qqypwr best = candidates[qqytdz.bvtfwh(1)];
            for (int index = qqytdz.bvtfwh(0);
              index < candidates.Count; index += qqytdz.bvtfwh(0))
            {
                qqypwr candidate = candidates[index];
                qqypww comparison = CompareCandidates(best, candidate, target, call);
                if ((int)comparison == qqytdz.bvtfwh(0))
                {
                    flag = (byte)qqytdz.bvtfwh(1) != 0;
                }
                else if ((int)comparison == qqytdz.bvtfwh(5))
                {
                    flag = (byte)qqytdz.bvtfwh(1) != 0;
                    best = candidate;
                }
                else
                {
                    // The undecided pair goes to the out values, and the search starts again from
                    // the following candidate.
                    first = best;
                    second = candidate;
                    index += qqytdz.bvtfwh(0);
                    if (index >= candidates.Count)
                    {
                        flag = (byte)qqytdz.bvtfwh(0) != 0;
                    }
                    else
                    {
                        candidate = candidates[index];
                        best = candidate;
                    }
                }
            }
            // A best member is returned only from this pass. It checks each earlier candidate
            // against best until it reaches best itself, or until a comparison does not come out
            // as gxjthu.
            if (!flag)
            {
                foreach (qqypwr candidate in candidates)
                {
                    if ((object)candidate == (object)best)
                    {
                        ambiguousFirst = null;
                        ambiguousSecond = null;
                        return best;
                    }
                    qqypww comparison = CompareCandidates(candidate, best, target, call);
                    if (comparison == qqypww.gxjthu)
                        continue;
                    // A gxjths or gxjthv result records this candidate and best as the ambiguous
                    // pair. Any other code ends the pass without recording a pair.
                    if (comparison == qqypww.gxjths || comparison == qqypww.gxjthv)
                    {
                        first = best;
                        second = candidate;
                    }
                    break;
                }
            }
            if (first != null && second != null)
            {
                ambiguousFirst = first;
                ambiguousSecond = second;
            }
            else
            {
                // With no recorded pair, the ambiguity is reported as the first candidate and the
                // candidate found by skipping bvtfwh(0) entries.
                ambiguousFirst = candidates.First<qqypwr>();
                ambiguousSecond = candidates.Skip(qqytdz.bvtfwh(0)).First<qqypwr>();
            }
            return null;
        }

        private static void ToSingle(double value, out float result) =>
          result = (float)value;

        private static long ToInt64(long value) => value;

        /// <summary>
        /// In an unchecked context, this cast keeps the bits, so ulong.MaxValue becomes -1.
        /// </summary>
        private static long ToInt64(ulong value) => (long)value;

        /// <summary>
        /// Classifies a conversion between two type codes. Pairs inside the table read a masked
        /// table entry. Outside the table, special cases cover equal codes and conversions to or
        /// from code bvtfwh(26).
        /// </summary>
        private static qqypwu ClassifyConversion(qqypwj source, qqypwj destination)
        {
            if ((int)source < qqytdz.bvtfwh(17) &&
              (int)destination < qqytdz.bvtfwh(17))
                return (qqypwu)(conversionTable[(int)source][(int)destination] &
                  qqytdz.bvtfwh(26));
            if (source == destination)
                return (qqypwu)qqytdz.bvtfwh(5);
            if ((uint)source < (uint)qqytdz.bvtfwh(42) &&
              (int)destination == qqytdz.bvtfwh(26))
                return (qqypwu)qqytdz.bvtfwh(5);
            if ((int)source == qqytdz.bvtfwh(26) &&
              (uint)destination < (uint)qqytdz.bvtfwh(42))
                return (qqypwu)qqytdz.bvtfwh(6);
            return (qqypwu)qqytdz.bvtfwh(7);
        }

        /// <summary>
        /// Pairs inside the table are implicit when their masked entry is above bvtfwh(1). Pairs
        /// outside it return the fixed result bvtfwh(1) != 0.
        /// </summary>
        private static bool IsImplicitConversion(qqypwj source, qqypwj destination)
        {
            if ((int)source < qqytdz.bvtfwh(17) &&
              (int)destination < qqytdz.bvtfwh(17))
                return (uint)(conversionTable[(int)source][(int)destination] &
                  qqytdz.bvtfwh(19)) > (uint)qqytdz.bvtfwh(1);
            return qqytdz.bvtfwh(1) != 0;
        }

        /// <summary>
        /// Reads the stored result for a pair of type codes. Neither index is checked against the
        /// table's bounds.
        /// </summary>
        private qqypww LookupPairResult(qqypwj left, qqypwj right)
        {
            return (qqypww)pairResultTable[(int)left][(int)right];
        }

        /// <summary>
        /// Indexed as [left code][right code], and read by CompareConversions, ClassifyConversion
        /// and IsImplicitConversion.
        /// </summary>
        private static readonly byte[][] betterConversionTable;
        private static readonly byte[][] conversionTable;

        private static readonly byte[][] pairResultTable;
        private readonly qqypwm owner;
        private static readonly qqypwj[] typeCodes;
        private static readonly qqypwi[] kinds;
        private static readonly qqypwo.ajcffr[] primaryEntries;
        private static readonly qqypwo.ajcfgb[] secondaryEntries;
    }
}

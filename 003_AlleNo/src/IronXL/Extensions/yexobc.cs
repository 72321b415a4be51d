/*
 * Static predicates over pairs of yexogo values, most of them taking a yexodv context whose
 * dfytqk, dfytqh, ztj and dfytqo calls supply the underlying relations. The context overload of
 * nhgetd is the main path. When both values satisfy pgfgrm, it runs an ordered series of
 * structural checks, recursing on crgmxe values and handing pgfgqq pairs to nhgete, which calls
 * back into nhgetd for argument pairs. Every result is one of two outcomes, written as comparisons
 * of yexryu.qobowp(0) or qobowp(1) with zero. The overloads without a context compare references
 * or delegate with swapped arguments.
 */
using IronXL;

namespace IronXL.Extensions
{
    internal static class yexobc
    {
        /// <summary>
        /// Only a left value that satisfies pgfgrm is passed to dfytqk; for any other left value
        /// the right value is never examined.
        /// </summary>
        public static bool nhgetc(yexodv context, yexogo left, yexogo right)
        {
            if (left.pgfgrm())
            {
                return context.dfytqk(left, right);
            }
            return yexryu.qobowp(1) != 0;
        }

        public static bool nhgetd(yexodv context, yexogo left, yexogo right)
        {
            if (left.pgfgrm() && right.pgfgrm())
            {
                // The check runs in both directions, so a dfytqk relation either way gives the
                // same outcome as the paired pgfgqz and pgfgpn cases below. Order matters here,
                // because an early match returns before the recursive branches or the nhgete
                // fallback are reached.
                if (context.dfytqk(left, right) || context.dfytqk(right, left))
                {
                    return yexryu.qobowp(0) != 0;
                }
                if (left.pgfgqz() && right.pgfgpn())
                {
                    return yexryu.qobowp(0) != 0;
                }
                if (left.pgfgpn() && right.pgfgqz())
                {
                    return yexryu.qobowp(0) != 0;
                }
                if (left.pgfgpc() && right.pgfgpc())
                {
                    yexocx leftKind = left.pgfgov().pgfgqn();
                    yexocx rightKind = right.pgfgov().pgfgqn();
                    // The qobowp(0) outcome is taken when one definition has ptkqcg without ptkqcx
                    // and the other has ptkqci, in either order, or when both have ptkqci.
                    if ((leftKind.ptkqcg() && !leftKind.ptkqcx() && rightKind.ptkqci()) || (leftKind.ptkqci() && rightKind.ptkqcg() && !rightKind.ptkqcx()) || (leftKind.ptkqci() && rightKind.ptkqci()))
                    {
                        return yexryu.qobowp(0) != 0;
                    }
                }
                if (left.pgfgpj() && right.pgfgpj())
                {
                    // Two pgfgpj values must agree on both tnjqcp and wncevt before their crgmxe
                    // values are compared recursively; any mismatch ends without recursing.
                    if (left.pgfgox().tnjqcp != right.pgfgox().tnjqcp || left.pgfgox().wncevt != right.pgfgox().wncevt)
                    {
                        return yexryu.qobowp(1) != 0;
                    }
                    return nhgetd(context, left.pgfgox().crgmxe(), right.pgfgox().crgmxe());
                }
                if (left.pgfgpj())
                {
                    // A pgfgpj left value goes on only when it has wncevt set and the right value
                    // is a pgfgqz instance whose argument list length equals qobowp(0).
                    if (!left.pgfgox().wncevt || !right.pgfgqz() || right.pgfgov().jebuoa().roapeu != yexryu.qobowp(0))
                    {
                        return yexryu.qobowp(1) != 0;
                    }
                    yexocx firstCandidate = context.ztj((yexoan)(uint)yexryu.qobowp(324));
                    yexocx secondCandidate = context.ztj((yexoan)(uint)yexryu.qobowp(616));
                    // The right definition must pass dfytqh against at least one of the two ztj
                    // lookups. A null lookup counts as no match, and the second lookup is tried
                    // only when the first is null or fails.
                    if (firstCandidate == null || !context.dfytqh(firstCandidate, right.pgfgov().pgfgqn()))
                    {
                        if (secondCandidate == null || !context.dfytqh(secondCandidate, right.pgfgov().pgfgqn()))
                        {
                            return yexryu.qobowp(1) != 0;
                        }
                    }
                    // Recursion pairs the left element value with the argument at index qobowp(1)
                    // of the right instance.
                    return nhgetd(context, left.pgfgox().crgmxe(), right.pgfgov().jebuoa()[yexryu.qobowp(1)]);
                }
                if (right.pgfgpj() && left.pgfgpc())
                {
                    // A left value related by dfytqk to the dfytqh lookup ends with the qobowp(0)
                    // outcome before any structural matching.
                    if (context.dfytqk(context.dfytqh((yexoan)(uint)yexryu.qobowp(38)), left))
                    {
                        return yexryu.qobowp(0) != 0;
                    }
                    yexogd rightElement = right.pgfgox();
                    yexogb leftGeneric = left.pgfgov();
                    // This mirrors the left-pgfgpj branch with the roles swapped. Unlike that
                    // branch, identical element and argument references return before recursing.
                    if (!rightElement.wncevt || !left.pgfgqz() || leftGeneric.jebuoa().roapeu != yexryu.qobowp(0))
                    {
                        return yexryu.qobowp(1) != 0;
                    }
                    yexocx firstCandidate = context.ztj((yexoan)(uint)yexryu.qobowp(324));
                    yexocx secondCandidate = context.ztj((yexoan)(uint)yexryu.qobowp(616));
                    if (firstCandidate == null || !context.dfytqh(firstCandidate, leftGeneric.pgfgqn()))
                    {
                        if (secondCandidate == null || !context.dfytqh(secondCandidate, leftGeneric.pgfgqn()))
                        {
                            return yexryu.qobowp(1) != 0;
                        }
                    }
                    yexogo elementType = rightElement.crgmxe();
                    yexogo argumentType = leftGeneric.jebuoa()[yexryu.qobowp(1)];
                    if (elementType == argumentType)
                    {
                        return yexryu.qobowp(0) != 0;
                    }
                    return nhgetd(context, elementType, argumentType);
                }
                if (nhgete(context, left, right))
                {
                    return yexryu.qobowp(0) != 0;
                }
                return yexryu.qobowp(1) != 0;
            }
            // When only one side satisfies pgfgrm, that side is the first argument to dfytqk.
            if (left.pgfgrm())
            {
                return context.dfytqk(left, right);
            }
            if (right.pgfgrm())
            {
                return context.dfytqk(right, left);
            }
            return yexryu.qobowp(1) != 0;
        }

        public static bool nhgete(yexodv context, yexogo left, yexogo right)
        {
            // Both values must be pgfgqq instances of the same pgfgqn definition. A pair already
            // related by dfytqk takes the qobowp(1) outcome instead of being compared.
            if (!left.pgfgqq() || !right.pgfgqq())
            {
                return yexryu.qobowp(1) != 0;
            }
            yexocx leftDefinition = left.pgfgqn();
            yexocx rightDefinition = right.pgfgqn();
            if (leftDefinition != rightDefinition)
            {
                return yexryu.qobowp(1) != 0;
            }
            if (context.dfytqk(left, right))
            {
                return yexryu.qobowp(1) != 0;
            }
            yexogp parameters = left.pgfgqn().ptkqdm();
            yexogp leftArguments = left.pgfgov().jebuoa();
            yexogp rightArguments = right.pgfgov().jebuoa();
            // Each index of the definition's ptkqdm list is read from both argument lists, so this
            // relies on those lists being at least as long.
            for (int index = yexryu.qobowp(1); index < parameters.roapeu; index += yexryu.qobowp(0))
            {
                yexogo leftArgument = leftArguments[index];
                yexogo rightArgument = rightArguments[index];
                // Identical arguments, or pairs where either side satisfies pgfgpi, impose no rule
                // and are skipped.
                if (leftArgument == rightArgument || rightArgument.pgfgpi() || leftArgument.pgfgpi())
                {
                    continue;
                }
                yexogt parameterInfo = parameters[index].pgfgpb();
                // The parameter's pgfgpb flags pick the rule. tbyoqf ends with the qobowp(1)
                // outcome, and tbyoqe requires nhgetd to hold for the pair. Without tbyoqg the
                // pair is unconstrained; otherwise both arguments must satisfy pgfgrm.
                if (parameterInfo.tbyoqf)
                {
                    return yexryu.qobowp(1) != 0;
                }
                if (parameterInfo.tbyoqe)
                {
                    if (!nhgetd(context, leftArgument, rightArgument))
                    {
                        return yexryu.qobowp(1) != 0;
                    }
                    continue;
                }
                if (!parameterInfo.tbyoqg)
                {
                    continue;
                }
                if (!leftArgument.pgfgrm() || !rightArgument.pgfgrm())
                {
                    return yexryu.qobowp(1) != 0;
                }
            }
            // This is reached only when every index was skipped or passed its rule.
            return yexryu.qobowp(0) != 0;
        }

        public static bool nhgetc(yexogo left, yexogo right)
        {
            // Distinct references give the qobowp(1) outcome; for the same reference, pgfgrn's 0
            // or 1 is compared with qobowp(1).
            if (left == right)
            {
                return (left.pgfgrn() ? 1 : 0) == yexryu.qobowp(1);
            }
            return yexryu.qobowp(1) != 0;
        }

        public static bool nhgetf(yexodv context, yexogo left, yexogo right)
        {
            return context.dfytqo(left, right);
        }

        public static bool nhgetd(yexogo left, yexogo right)
        {
            // Only a right value satisfying pgfgpm can match, and left must then be the same
            // reference that bhahqu yields from right's pgfgpa.
            if (right.pgfgpm())
            {
                return left == right.pgfgpa().bhahqu();
            }
            return yexryu.qobowp(1) != 0;
        }

        public static bool nhgete(yexogo left, yexogo right)
        {
            // Because the arguments are swapped, left is the value tested with pgfgpm and right is
            // compared to its pgfgpa().bhahqu() result.
            return nhgetd(right, left);
        }
    }
}

/*
 * Ranks overload candidates for a call and looks up conversions between primitive kinds.
 * SelectBest keeps a running winner through CompareCandidates, then checks that winner against the
 * candidates before it, returning null with a pair of candidates when no single winner emerges.
 * CompareCandidates lines each candidate's parameter types up with named arguments and compares
 * them argument by argument through CompareConversions. When both candidates share one parameter
 * list it defers to CompareTieBreak, which uses CompareSpecificity on the method definitions.
 * Conversion questions between primitive kinds are answered from static byte tables indexed by
 * pairs of kinds.
 */
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    ///     Chooses the best applicable method among overload candidates and classifies conversions between primitive kinds.
    /// </summary>
    [OverloadRules]
    internal partial struct OverloadResolution
    {
        /// <summary>
        /// Indexed by the first and then the second primitive kind; CompareConversions casts each
        /// byte straight to a CandidateComparison.
        /// </summary>
        private static readonly byte[][] BetterConversionTable;
        /// <summary>
        /// Indexed by source then target kind; each byte packs a ConversionKind under
        /// ConversionKindMask together with the ImplicitConversionFlag bit.
        /// </summary>
        private static readonly byte[][] ConversionTable;
        private static readonly byte[][] PromotionTable;
        private readonly BinderSettings _settings;
        private static readonly TypeKind[] PrimitiveKinds;
        private static readonly NumericKind[] NumericKinds;
        private static readonly OverloadResolution.ConversionRule[] ConversionRules;
        private static readonly OverloadResolution.PromotionRule[] PromotionRules;

        /// <summary>
        ///     Decides between two candidates whose parameter types are the same.
        /// </summary>
        /// <param name="first">The first candidate.</param>
        /// <param name="second">The second candidate.</param>
        /// <param name="receiver">The type the call is made on, if any.</param>
        /// <param name="arguments">The arguments of the call.</param>
        /// <returns>Which of the two candidates is the better one.</returns>
        private static CandidateComparison CompareTieBreak(Candidate first, Candidate second, TypeReference receiver, ArgumentList arguments)
        {
            MethodReference firstMethod = first.Method;
            // Rules are tried in a fixed order and the first that separates the candidates
            // decides: fewer defaulted arguments, non-generic over generic, normal form over
            // expanded, specificity of the declared parameter types, then declaration position.
            // Example: 0 against 2 defaulted arguments returns First here.
            if (first.DefaultArgumentCount < second.DefaultArgumentCount)
                return CandidateComparison.First;
            MethodReference secondMethod = second.Method;
            // The counts differ and the first is not smaller, so the first candidate uses more
            // defaults and loses.
            if (first.DefaultArgumentCount != second.DefaultArgumentCount)
                return CandidateComparison.Second;

            bool firstIsGeneric = firstMethod.GenericArguments.Count != 0;
            bool secondIsGeneric = secondMethod.GenericArguments.Count != 0;
            if (firstIsGeneric && !secondIsGeneric)
                return CandidateComparison.Second;
            if (!firstIsGeneric && secondIsGeneric)
                return CandidateComparison.First;

            if (first.IsExpanded && !second.IsExpanded)
                return CandidateComparison.Second;
            if (!first.IsExpanded && second.IsExpanded)
                return CandidateComparison.First;

            // Uses the definitions' parameter types, so a parameter declared as a generic
            // parameter counts as less specific than a concrete type in the other definition.
            CandidateComparison result = CompareSpecificity(
                ReorderParameterTypes(firstMethod.GetDefinition().ParameterTypes, firstMethod, receiver, arguments),
                ReorderParameterTypes(secondMethod.GetDefinition().ParameterTypes, secondMethod, receiver, arguments));
            // Identical or Neither from the specificity check falls through to the position rule.
            if (result == CandidateComparison.First || result == CandidateComparison.Second)
                return result;

            // The lower Position wins; equal positions leave the pair undecided.
            int firstPosition = firstMethod.GetDefinition().Position;
            int secondPosition = secondMethod.GetDefinition().Position;
            if (firstPosition == secondPosition)
                return CandidateComparison.Neither;
            return firstPosition > secondPosition ? CandidateComparison.Second : CandidateComparison.First;
        }

        /// <summary>
        ///     Compares two parameter type lists and tells which one is more specific.
        /// </summary>
        private static CandidateComparison CompareSpecificity(TypeList first, TypeList second)
        {
            // Two different lists of different lengths rank the longer one as more specific;
            // counts 3 and 2 return First.
            if (ReferenceEquals(first, second))
                return CandidateComparison.Identical;
            if (first.Count != second.Count)
                return first.Count > second.Count ? CandidateComparison.First : CandidateComparison.Second;

            CandidateComparison result = CandidateComparison.Neither;
            for (int i = 0; i < first.Count; i++)
            {
                TypeReference firstType = first[i];
                TypeReference secondType = second[i];
                CandidateComparison comparison = CandidateComparison.Neither;
                // Walks element types in lock step through array, pointer, by-ref and pinned
                // wrappers; T[] against int[] descends once, then finds T is a generic parameter,
                // so Second wins that position.
                bool descend = true;
                while (descend)
                {
                    if (firstType.Kind != secondType.Kind)
                    {
                        // Differing kinds decide a position only when one side is a generic
                        // parameter, which is the less specific side; other mismatches leave it
                        // undecided.
                        if (firstType is GenericParameterType)
                            comparison = CandidateComparison.Second;
                        else if (secondType is GenericParameterType)
                            comparison = CandidateComparison.First;
                        break;
                    }

                    switch (firstType.Kind)
                    {
                        case TypeReferenceKind.GenericInstance:
                            // Type argument lists are compared with the same rules; an Identical
                            // or Neither result leaves this position undecided.
                            comparison = CompareSpecificity(((GenericInstanceType)firstType).Arguments, ((GenericInstanceType)secondType).Arguments);
                            descend = false;
                            break;
                        case TypeReferenceKind.Array:
                        case TypeReferenceKind.Pointer:
                        case TypeReferenceKind.ByReference:
                        case TypeReferenceKind.Pinned:
                            firstType = firstType.ElementType;
                            secondType = secondType.ElementType;
                            break;
                        default:
                            descend = false;
                            break;
                    }
                }

                if (comparison != CandidateComparison.Second && comparison != CandidateComparison.First)
                    continue;

                // The first decisive position sets the result; a later position favouring the
                // other list makes the whole comparison Neither.
                if (result == default(CandidateComparison) || result == CandidateComparison.Neither)
                    result = comparison;
                else if (comparison != result)
                    return CandidateComparison.Neither;
            }

            return result;
        }

        private static int IndexOfName(List<Identifier> names, Identifier name)
        {
            // List.IndexOf uses the default equality of Identifier and yields -1 when the name is
            // absent.
            int index = names.IndexOf(name);
            return index;
        }

        /// <summary>
        ///     Puts the parameter types into the order in which named arguments were given.
        /// </summary>
        private static TypeList ReorderParameterTypes(TypeList parameterTypes, MethodReference method, TypeReference receiver, ArgumentList arguments)
        {
            // Reordering happens only when the last argument is named; otherwise the incoming list
            // instance is returned as is.
            if (arguments.Count == 0)
                return parameterTypes;
            if (!(arguments.Arguments[arguments.Count - 1] is NamedArgument))
                return parameterTypes;

            // Parameter names come from the definition bound against the receiver when one is
            // given, else against the method's declaring type.
            TypeReference declaringType = receiver ?? method.GetDeclaringType();
            TypeReference[] reordered = new TypeReference[parameterTypes.Count];
            MethodDefinition definition = OverloadResolution.SignatureBinder.Bind(method.GetDefinition(), declaringType);
            for (int i = 0; i < parameterTypes.Count; i++)
            {
                reordered[i] = parameterTypes[i];
            }

            List<Argument> items = arguments.Arguments;
            // Each named argument's parameter type is pulled to that argument's position and the
            // entries between shift right by one. Example: types (A, B, C), a positional argument,
            // then a named one for the third parameter: index 2, B moves to slot 2, C goes to slot
            // 1, giving (A, C, B).
            for (int position = 0; position < arguments.Count; position++)
            {
                if (!(items[position] is NamedArgument named))
                    continue;

                int index = IndexOfName(definition.ParameterNames, named.Name);
                // The moved type is read from the original list, not from the partly reordered
                // copy.
                TypeReference moved = parameterTypes[index];
                for (int j = index - 1; j >= position; j--)
                {
                    reordered[j + 1] = reordered[j];
                }

                reordered[position] = moved;
            }

            return TypeList.Create(reordered);
        }

        /// <summary>
        ///     Compares two candidates argument by argument.
        /// </summary>
        private CandidateComparison CompareCandidates(Candidate first, Candidate second, TypeReference receiver, ArgumentList arguments)
        {
            MethodReference firstMethod = first.Method;
            MethodReference secondMethod = second.Method;
            TypeList firstTypes = ReorderParameterTypes(first.ParameterTypes, firstMethod, receiver, arguments);
            TypeList secondTypes = ReorderParameterTypes(second.ParameterTypes, secondMethod, receiver, arguments);
            // One list instance for both candidates means the arguments cannot separate them, so
            // only the tie-break rules are tried.
            if (ReferenceEquals(firstTypes, secondTypes))
                return CompareTieBreak(first, second, receiver, arguments);

            CandidateComparison result = CandidateComparison.Neither;
            // Only the first arguments.Count parameter types are compared, so each reordered list
            // needs at least that many entries; extra parameters are handled after the loop.
            int count = arguments.Count;
            for (int i = 0; i < count; i++)
            {
                Argument argument = arguments.Arguments[i];
                TypeReference firstType = firstTypes[i];
                TypeReference secondType = secondTypes[i];
                // A null argument entry takes its type from the parallel Types list.
                TypeReference argumentType = argument?.Type ?? arguments.Types[i];
                CandidateComparison comparison = CompareConversions(argumentType, firstType, secondType);

                // Once one candidate leads, a later argument favouring the other ends the loop
                // with Neither; arguments favouring nobody keep the lead. First, Identical, Second
                // gives Neither.
                if (result == CandidateComparison.Second)
                {
                    if (comparison != CandidateComparison.First)
                        continue;
                    result = CandidateComparison.Neither;
                    break;
                }

                if (result == CandidateComparison.First)
                {
                    if (comparison != CandidateComparison.Second)
                        continue;
                    result = CandidateComparison.Neither;
                    break;
                }

                if (comparison == CandidateComparison.Second || comparison == CandidateComparison.First)
                    result = comparison;
            }

            // Only when the lengths differ and no argument decided do the form and arity rules
            // below apply.
            if (firstTypes.Count == secondTypes.Count || result != CandidateComparison.Neither)
                return result;

            if (first.IsExpanded && !second.IsExpanded)
                return CandidateComparison.Second;
            if (!first.IsExpanded && second.IsExpanded)
                return CandidateComparison.First;

            // A candidate whose parameter count equals the argument count wins; with two
            // arguments, lists of 2 and 3 give First.
            if (firstTypes.Count == count)
                return CandidateComparison.First;
            if (secondTypes.Count == count)
                return CandidateComparison.Second;
            return CandidateComparison.Neither;
        }

        /// <summary>
        ///     Tells which of two parameter types is the better target for an argument type.
        /// </summary>
        private CandidateComparison CompareConversions(TypeReference argumentType, TypeReference firstType, TypeReference secondType)
        {
            // Checks run in order: identical targets, exact match with the argument type, a
            // one-way implicit conversion between the targets, then the primitive table.
            if (ReferenceEquals(firstType, secondType))
                return CandidateComparison.Identical;
            if (ReferenceEquals(argumentType, firstType))
                return CandidateComparison.First;
            if (ReferenceEquals(argumentType, secondType))
                return CandidateComparison.Second;

            // If only the first target converts implicitly to the second, the first is the
            // narrower type and wins, and vice versa; conversions both ways or neither way move
            // on.
            bool firstToSecond = HasImplicitConversion(firstType, secondType);
            bool secondToFirst = HasImplicitConversion(secondType, firstType);
            if (firstToSecond != secondToFirst)
                return firstToSecond ? CandidateComparison.First : CandidateComparison.Second;

            if (firstType.IsPrimitive && secondType.IsPrimitive)
            {
                TypeKind firstKind = firstType.PrimitiveKind;
                TypeKind secondKind = secondType.PrimitiveKind;
                // The table covers only kinds whose value is at most Object; other kinds and
                // non-primitive pairs give Neither.
                if ((uint)firstKind <= (uint)TypeKind.Object && (uint)secondKind <= (uint)TypeKind.Object)
                    return (CandidateComparison)BetterConversionTable[(int)firstKind][(int)secondKind];
            }

            return CandidateComparison.Neither;
        }

        /// <summary>
        ///     Selects the single best candidate, or returns null and names two candidates that could not be told apart.
        /// </summary>
        private Candidate SelectBest(List<Candidate> candidates, TypeReference receiver, ArgumentList arguments, out Candidate ambiguousFirst, out Candidate ambiguousSecond)
        {
            // These hold the pair reported on failure and are not cleared when a new winner resets
            // the ambiguous flag.
            Candidate first = null;
            Candidate second = null;
            // The list must hold at least one candidate, or indexing throws.
            Candidate best = candidates[0];
            bool ambiguous = false;
            // A single pass keeps a running winner; an undecided comparison marks ambiguity, and
            // only a later candidate that beats the winner clears it again, since the second pass
            // then compares the new winner with every candidate before it.
            for (int i = 1; i < candidates.Count; i++)
            {
                Candidate candidate = candidates[i];
                CandidateComparison comparison = CompareCandidates(best, candidate, receiver, arguments);
                if (comparison == CandidateComparison.First)
                {
                    continue;
                }

                if (comparison == CandidateComparison.Second)
                {
                    ambiguous = false;
                    best = candidate;
                    continue;
                }

                first = best;
                second = candidate;
                ambiguous = true;
            }

            // Candidates after the winner were already compared in the first pass, so this pass
            // checks only those before it and stops on reaching the winner.
            if (!ambiguous)
            {
                foreach (Candidate candidate in candidates)
                {
                    if (ReferenceEquals(candidate, best))
                    {
                        ambiguousFirst = null;
                        ambiguousSecond = null;
                        return best;
                    }

                    // Arguments are swapped here, so Second means the winner beats the earlier
                    // candidate and the check goes on.
                    CandidateComparison comparison = CompareCandidates(candidate, best, receiver, arguments);
                    if (comparison == CandidateComparison.Neither || comparison == CandidateComparison.Identical)
                    {
                        first = best;
                        second = candidate;
                        break;
                    }

                    // An earlier candidate that beats the winner stops the pass without recording
                    // a pair, so null is returned with whatever pair was last recorded.
                    if (comparison != CandidateComparison.Second)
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
                // Falls back to the first two candidates when no pair was recorded.
                ambiguousFirst = candidates.First();
                ambiguousSecond = candidates.Skip(1).First();
            }

            return null;
        }

        private static void ConvertToSingle(double value, out float result)
        {
            // The cast rounds to the nearest float; values beyond float range become infinity.
            result = (float)value;
        }

        private static long ToInt64(long value)
        {
            return value;
        }

        private static long ToInt64(ulong value)
        {
            // In an unchecked context values above long.MaxValue wrap to negative; ulong.MaxValue
            // becomes -1.
            return (long)value;
        }

        /// <summary>
        ///     Classifies the conversion from one primitive kind to another.
        /// </summary>
        private static ConversionKind ClassifyConversion(TypeKind from, TypeKind to)
        {
            // Inside the table the masked byte gives the kind; IsImplicitConversion reads the flag
            // bit of the same byte.
            if ((int)from < PrimitiveKindCount && (int)to < PrimitiveKindCount)
                return (ConversionKind)(ConversionTable[(int)from][(int)to] & ConversionKindMask);

            // Outside the table the same kind is implicit, a kind below FirstReferenceKind
            // converts implicitly to Object, Object converts explicitly back to such a kind, and
            // anything else has no conversion.
            if (from == to)
                return ConversionKind.Implicit;
            if (to == TypeKind.Object && (uint)from < (uint)TypeKind.FirstReferenceKind)
                return ConversionKind.Implicit;
            if (from == TypeKind.Object && (uint)to < (uint)TypeKind.FirstReferenceKind)
                return ConversionKind.Explicit;
            return ConversionKind.None;
        }

        private static bool IsImplicitConversion(TypeKind from, TypeKind to)
        {
            // Unlike ClassifyConversion this gives false for every kind outside the table, even
            // when from equals to.
            if ((int)from < PrimitiveKindCount && (int)to < PrimitiveKindCount)
                return (ConversionTable[(int)from][(int)to] & ImplicitConversionFlag) != 0;
            return false;
        }

        private CandidateComparison ComparePromotion(TypeKind first, TypeKind second)
        {
            // Both kinds index the table directly, so each must lie within its bounds or an
            // IndexOutOfRangeException is thrown.
            return (CandidateComparison)PromotionTable[(int)first][(int)second];
        }
    }
}

/*
 * Works out whether an explicit or implicit reference conversion exists between two type symbols,
 * leaning on TypeConversions for the basic implicit check. HasExplicitReferenceConversion tries
 * the cheap cases first: non-reference sides, an implicit conversion in either direction,
 * interfaces against type parameters, and constructed generics compared by definition kind. It
 * then handles arrays against arrays and against the single-argument list interfaces. Anything
 * still unresolved is passed to the variance check. Element types and type arguments are handled
 * by recursing into HasExplicitReferenceConversion. The nullable helpers match types by reference
 * identity rather than by structure.
 */
using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Rules for reference conversions between types, used to decide whether a cast can succeed.
    /// </summary>
    internal static class ObjectCompareSupporter
    {
        public static bool HasImplicitReferenceConversion(TypeSymbol source, TypeSymbol target)
        {
            // Value-type sources always give false here, even when TypeConversions would report
            // them implicitly convertible.
            if (source.IsReferenceType)
                return TypeConversions.IsImplicitlyConvertible(source, target);

            return false;
        }

        public static bool HasExplicitReferenceConversion(TypeSymbol source, TypeSymbol target)
        {
            // When at most one side is a reference type, only a one-way implicit check is made
            // from whichever side is a reference type. If both sides are non-reference, the result
            // is false.
            if (!source.IsReferenceType || !target.IsReferenceType)
            {
                if (source.IsReferenceType)
                    return TypeConversions.IsImplicitlyConvertible(source, target);

                if (target.IsReferenceType)
                    return TypeConversions.IsImplicitlyConvertible(target, source);

                return false;
            }

            // An implicit conversion in either direction is enough to allow the explicit cast,
            // which covers downcasts such as object to string.
            if (TypeConversions.IsImplicitlyConvertible(source, target) || TypeConversions.IsImplicitlyConvertible(target, source))
                return true;

            if ((source.IsInterface && target is TypeParameterSymbol) || (source is TypeParameterSymbol && target.IsInterface))
                return true;

            // Only the generic definitions are compared here; the type arguments of both sides
            // play no part in these three rules.
            if (source is ConstructedTypeSymbol sourceGeneric && target is ConstructedTypeSymbol targetGeneric)
            {
                var sourceDefinition = sourceGeneric.Definition;
                var targetDefinition = targetGeneric.Definition;

                //Unsealed class to interface, interface to unsealed class, interface to interface
                if (sourceDefinition.IsClass && !sourceDefinition.IsSealed && targetDefinition.IsInterface)
                    return true;
                if (sourceDefinition.IsInterface && targetDefinition.IsClass && !targetDefinition.IsSealed)
                    return true;
                if (sourceDefinition.IsInterface && targetDefinition.IsInterface)
                    return true;
            }

            if (source is ArrayTypeSymbol sourceArray)
            {
                if (target is ArrayTypeSymbol targetArray)
                {
                    // Rank and single-dimension flag must both match before the element types are
                    // compared. For example, string[] to object[] recurses on string and object
                    // and succeeds through the implicit check, while int[] to long[] fails because
                    // neither element is a reference type.
                    if (sourceArray.Rank == targetArray.Rank && sourceArray.IsSZArray == targetArray.IsSZArray)
                        return HasExplicitReferenceConversion(sourceArray.ElementType, targetArray.ElementType);

                    return false;
                }

                // Only a single-dimension array can convert to a non-array target, and that target
                // must be an interface.
                if (!sourceArray.IsSZArray || !target.IsInterface)
                    return false;

                var targetInterface = target as ConstructedTypeSymbol;
                if (targetInterface == null)
                    return false;
                var typeArguments = targetInterface.TypeArguments;
                if (typeArguments.Count != 1)
                    return false;

                var listDefinition = TypeConversions.GetSpecialTypeDefinition(SpecialType.GenericIList);
                var readOnlyListDefinition = TypeConversions.GetSpecialTypeDefinition(SpecialType.GenericIReadOnlyList);
                // Either list definition may be null, and that candidate is then skipped; the
                // target must match at least one of the definitions that does resolve.
                if ((listDefinition == null || !TypeConversions.IsSameDefinition(listDefinition, targetInterface.Definition))
                    && (readOnlyListDefinition == null || !TypeConversions.IsSameDefinition(readOnlyListDefinition, targetInterface.Definition)))
                    return false;

                return HasExplicitReferenceConversion(sourceArray.ElementType, typeArguments[0]);
            }

            if (target is ArrayTypeSymbol targetArrayType && source is ConstructedTypeSymbol sourceInterface)
            {
                // If Array itself converts implicitly to the source, any array target is accepted
                // without looking at element types.
                if (TypeConversions.IsImplicitlyConvertible(TypeConversions.GetSpecialType(SpecialType.Array), source))
                    return true;

                if (!targetArrayType.IsSZArray || !source.IsInterface || sourceInterface.TypeArguments.Count != 1)
                    return false;

                var listDefinition = TypeConversions.GetSpecialTypeDefinition(SpecialType.GenericIList);
                var readOnlyListDefinition = TypeConversions.GetSpecialTypeDefinition(SpecialType.GenericIReadOnlyList);
                if ((listDefinition == null || !TypeConversions.IsSameDefinition(listDefinition, sourceInterface.Definition))
                    && (readOnlyListDefinition == null || !TypeConversions.IsSameDefinition(readOnlyListDefinition, sourceInterface.Definition)))
                    return false;

                var targetElement = targetArrayType.ElementType;
                var sourceElement = sourceInterface.TypeArguments[0];
                // Identical element symbols succeed at once, without recursing.
                if (ReferenceEquals(targetElement, sourceElement))
                    return true;

                return HasExplicitReferenceConversion(targetElement, sourceElement);
            }

            // Every case not settled above falls through to the variance rules.
            return HasExplicitVarianceConversion(source, target);
        }

        public static bool HasExplicitVarianceConversion(TypeSymbol source, TypeSymbol target)
        {
            // Only constructed targets can take part in variance, so any other target gives false.
            if (target is ConstructedTypeSymbol constructedTarget)
                return HasExplicitVarianceConversion(source, constructedTarget);

            return false;
        }

        public static bool HasExplicitVarianceConversion(TypeSymbol source, ConstructedTypeSymbol target)
        {
            var sourceGeneric = source as ConstructedTypeSymbol;
            // Both sides must be variant and share the same definition instance, and an existing
            // implicit conversion is left to the earlier checks.
            if (sourceGeneric == null || !sourceGeneric.IsVariant || !target.IsVariant
                || !ReferenceEquals(sourceGeneric.Definition, target.Definition)
                || TypeConversions.IsImplicitlyConvertible(sourceGeneric, target))
                return false;

            var typeParameters = sourceGeneric.Definition.GetTypeParameters();
            var sourceArguments = sourceGeneric.TypeArguments;
            var targetArguments = target.TypeArguments;

            // Arguments are read at the same index as the definition's parameters, which relies on
            // both sides sharing that definition.
            for (var index = 0; index < typeParameters.Count; index++)
            {
                var sourceArgument = sourceArguments[index];
                var typeParameter = (TypeParameterSymbol)typeParameters[index];
                var targetArgument = targetArguments[index];

                // An identical argument passes whatever the variance of its parameter.
                if (ReferenceEquals(sourceArgument, targetArgument))
                    continue;

                if (typeParameter.IsInvariant)
                    return false;

                if (typeParameter.IsCovariant)
                {
                    if (!HasExplicitReferenceConversion(sourceArgument, targetArgument))
                        return false;
                    continue;
                }

                // A contravariant position only needs both arguments to be reference types; no
                // conversion between them is checked.
                if (typeParameter.IsContravariant && (!sourceArgument.IsReferenceType || !targetArgument.IsReferenceType))
                    return false;
            }

            return true;
        }

        public static bool IsUnderlyingTypeOf(TypeSymbol source, TypeSymbol target)
        {
            // True only when source is the very same symbol instance as the nullable target's
            // underlying type.
            if (target is NullableTypeSymbol nullableTarget)
                return ReferenceEquals(source, nullableTarget.UnderlyingType);

            return false;
        }

        public static bool HasUnderlyingType(TypeSymbol source, TypeSymbol target)
        {
            // The arguments are swapped, so this asks whether target is the underlying type of a
            // nullable source.
            return IsUnderlyingTypeOf(target, source);
        }
    }
}

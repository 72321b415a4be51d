/*
 * Builds and ranks operator signatures while binding expressions. It splits arguments into lifted
 * and non-lifted forms, checks whether a binary operand converts directly or only through a
 * nullable type, adds lifted and reference- or string-equality binary signatures, and compares two
 * binary signatures one operand at a time. BindStandardUnaryOperator runs unary resolution. It
 * routes nullable enum operands through a nullable predefined type, collects candidates, and picks
 * one by exact match or by pairwise comparison. It then passes the operand, converted to the
 * chosen operand type, to that signature's binder. Most numeric selectors, such as flags, kinds
 * and boolean results, are read from ConstantTable by index.
 */
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal partial struct ExpressionBinder
    {
        /// <summary>
        /// Returns two forms of one argument. The lifted form is the operator conversion to type.
        /// The non-lifted form is the argument unwrapped to the underlying type when type is
        /// nullable, and otherwise is just the lifted form. Only the non-lifted cast depends on
        /// convert for being marked as an intermediate conversion.
        /// </summary>
        private void LiftArgument(BoundExpression argument, BoundType type, bool convert, out BoundExpression liftedArgument, out BoundExpression nonLiftedArgument)
        {
            BoundExpression lifted = ConvertForOperator(argument, type);
            // This is a reference comparison, so the mark goes only on a node that
            // ConvertForOperator newly created, never on the caller's own argument.
            if (lifted != argument)
            {
                MarkAsIntermediateConversion(lifted);
            }
            BoundExpression nonLifted = argument;
            if (type is NullableBoundType nullableType)
            {
                // A null-typed expression is first given the nullable type itself. The next cast
                // to the underlying type then starts from a typed nullable value rather than from
                // the null type.
                if (ExpressionHelper.HasNullType(nonLifted))
                {
                    nonLifted = Cast(nonLifted, type);
                }
                nonLifted = Cast(nonLifted, nullableType.UnderlyingType);
                if (convert)
                {
                    MarkAsIntermediateConversion(nonLifted);
                }
            }
            else
            {
                nonLifted = lifted;
            }
            liftedArgument = lifted;
            nonLiftedArgument = nonLifted;
        }

        /// <summary>
        /// Tries Argument1 against type and, failing that, against the nullable form of type. On
        /// success it sets firstType to whichever type worked, and secondType mirrors the second
        /// operand's nullability from NonNullableType2. Flags start from entry 1 and become entry 6
        /// when the nullable route was needed. Entry 4 is OR-ed in when the second operand is
        /// nullable.
        /// </summary>
        private bool CanConvertFirstArgument(BinaryArgumentInfo info, BoundType type, out LiftFlags flags, out BoundType firstType, out BoundType secondType)
        {
            firstType = null;
            secondType = null;
            if (CanConvert(info.Argument1, type))
            {
                flags = (LiftFlags)ConstantTable.Get(1);
            }
            else
            {
                // C# requires every out parameter to be assigned before any return, so flags is
                // set here before the early exit below. On that exit firstType and secondType stay
                // null.
                flags = (LiftFlags)ConstantTable.Get(1);
                type = TypeFactory.MakeNullable(type);
                if (!CanConvert(info.Argument1, type))
                {
                    return ConstantTable.Get(1) != 0;
                }
                flags = (LiftFlags)ConstantTable.Get(6);
            }
            firstType = type;
            if (info.Type2 is NullableBoundType)
            {
                flags |= (LiftFlags)ConstantTable.Get(4);
                secondType = TypeFactory.MakeNullable(info.NonNullableType2);
            }
            else
            {
                secondType = info.NonNullableType2;
            }
            return ConstantTable.Get(0) != 0;
        }

        /// <summary>
        /// Mirror of CanConvertFirstArgument for Argument2. Here entry 12 marks that the nullable
        /// route was needed. Entry 0 is OR-ed in, and firstType becomes nullable, when the first
        /// operand's type is nullable.
        /// </summary>
        private bool CanConvertSecondArgument(BinaryArgumentInfo info, BoundType type, out LiftFlags flags, out BoundType firstType, out BoundType secondType)
        {
            firstType = null;
            secondType = null;
            if (CanConvert(info.Argument2, type))
            {
                flags = (LiftFlags)ConstantTable.Get(1);
            }
            else
            {
                flags = (LiftFlags)ConstantTable.Get(1);
                type = TypeFactory.MakeNullable(type);
                if (!CanConvert(info.Argument2, type))
                {
                    return ConstantTable.Get(1) != 0;
                }
                flags = (LiftFlags)ConstantTable.Get(12);
            }
            secondType = type;
            if (info.Type1 is NullableBoundType)
            {
                firstType = TypeFactory.MakeNullable(info.NonNullableType1);
                flags |= (LiftFlags)ConstantTable.Get(0);
            }
            else
            {
                firstType = info.NonNullableType1;
            }
            return ConstantTable.Get(0) != 0;
        }

        /// <summary>
        /// Adds one signature bound to BindLiftedOperator. An operand side is made nullable exactly
        /// when its declared type differs from its non-nullable type. That side also contributes a
        /// flag: entry 0 for the first operand and entry 4 for the second.
        /// </summary>
        private static void AddLiftedSignature(List<BinaryOperatorSignature> signatures, BinaryArgumentInfo info)
        {
            BoundType firstType;
            BoundType secondType;
            LiftFlags flags = (LiftFlags)ConstantTable.Get(1);
            if (info.Type1 == info.NonNullableType1)
            {
                firstType = info.NonNullableType1;
            }
            else
            {
                firstType = TypeFactory.MakeNullable(info.NonNullableType1);
                flags |= (LiftFlags)ConstantTable.Get(0);
            }
            if (info.Type2 != info.NonNullableType2)
            {
                flags |= (LiftFlags)ConstantTable.Get(4);
                secondType = TypeFactory.MakeNullable(info.NonNullableType2);
            }
            else
            {
                secondType = info.NonNullableType2;
            }
            signatures.Add(new BinaryOperatorSignature(firstType, secondType, new BinaryOperatorBinder(BindLiftedOperator), (OperandKind)ConstantTable.Get(23), flags, (SignatureFlags)ConstantTable.Get(6)));
        }

        /// <summary>
        /// For one operator kind exactly one operand must be an enum (XOR). For the other kind at
        /// least one must be (OR, with both sides evaluated). Every other kind yields the entry-1
        /// result.
        /// </summary>
        private static bool IsEnumOperation(OperatorKind kind, BinaryArgumentInfo info)
        {
            if ((int)kind == ConstantTable.Get(337))
            {
                return info.NonNullableType1.IsEnumType ^ info.NonNullableType2.IsEnumType;
            }
            if ((int)kind == ConstantTable.Get(368))
            {
                return info.NonNullableType1.IsEnumType | info.NonNullableType2.IsEnumType;
            }
            return ConstantTable.Get(1) != 0;
        }

        /// <summary>
        /// Considered only for one operator kind and only when neither operand type is wrapped as
        /// nullable. The first two checks below enforce this through Type differing from
        /// NonNullableType.
        /// </summary>
        private bool AddReferenceEqualitySignatures(List<BinaryOperatorSignature> signatures, BinaryArgumentInfo info)
        {
            if ((int)info.Kind != ConstantTable.Get(36))
            {
                return ConstantTable.Get(1) != 0;
            }
            if (info.Type1 != info.NonNullableType1)
            {
                return ConstantTable.Get(1) != 0;
            }
            if (info.Type2 != info.NonNullableType2)
            {
                return ConstantTable.Get(1) != 0;
            }
            // result starts from the entry-1 value and is replaced only in the null-type cases.
            // The conversion-based path keeps the starting value even after adding its signature.
            bool result = ConstantTable.Get(1) != 0;
            BoundType objectType = GetPredefinedType((PredefinedTypeKind)(uint)ConstantTable.Get(33));
            BoundType type1 = info.Type1;
            BoundType type2 = info.Type2;
            BoundType resultType = null;
            // Two null-typed operands compare as the predefined type chosen by entry 33.
            if (type1 is NullBoundType && type2 is NullBoundType)
            {
                resultType = objectType;
                result = ConstantTable.Get(0) != 0;
            }
            else
            {
                BoundType stringType = GetPredefinedType((PredefinedTypeKind)(uint)ConstantTable.Get(37));
                // The string-equality candidate is added here, before the fundamental-type checks.
                // A later early return therefore still leaves this signature in the list.
                if (CanConvert(info.Argument1, stringType) && CanConvert(info.Argument2, stringType) && !type1.IsSpecialReferenceType && !type2.IsSpecialReferenceType)
                {
                    signatures.Add(new BinaryOperatorSignature(stringType, stringType, new BinaryOperatorBinder(BindStringEquality), (OperandKind)ConstantTable.Get(0), (LiftFlags)ConstantTable.Get(1), (SignatureFlags)ConstantTable.Get(5)));
                }
                // Reference equality further needs both fundamental types to match the entry-28
                // value. A null-typed second operand passes once the first operand has passed.
                if ((int)type1.FundamentalType != ConstantTable.Get(28))
                {
                    return ConstantTable.Get(1) != 0;
                }
                if (type2 is NullBoundType)
                {
                    result = ConstantTable.Get(0) != 0;
                    resultType = objectType;
                }
                else
                {
                    if ((int)type2.FundamentalType != ConstantTable.Get(28))
                    {
                        return ConstantTable.Get(1) != 0;
                    }
                    if (type1 is NullBoundType)
                    {
                        result = ConstantTable.Get(0) != 0;
                        resultType = objectType;
                    }
                    else
                    {
                        // Two reference types with no conversion either way get no
                        // reference-equality signature.
                        if (!CanConvertType(type1, type2, (CastFlags)ConstantTable.Get(0)) && !CanConvertType(type2, type1, (CastFlags)ConstantTable.Get(0)))
                        {
                            return ConstantTable.Get(1) != 0;
                        }
                        // Class types, the predefined type from entry 36, and types for which
                        // IsBaseOrSame with string holds are widened to the entry-33 type. Type
                        // parameters map to the entry-39 type, interfaces are kept, and anything
                        // else stops here. The same rule is then applied to the second operand.
                        if (type1.IsClassType || type1.IsPredefinedType((PredefinedTypeKind)(uint)ConstantTable.Get(36)) || TypeRelations.IsBaseOrSame(type1, stringType))
                        {
                            type1 = objectType;
                        }
                        else if (type1 is TypeParameterBoundType)
                        {
                            type1 = GetPredefinedType((PredefinedTypeKind)(uint)ConstantTable.Get(39));
                        }
                        else if (!type1.IsInterfaceType)
                        {
                            return ConstantTable.Get(1) != 0;
                        }
                        if (type2.IsClassType || type2.IsPredefinedType((PredefinedTypeKind)(uint)ConstantTable.Get(36)) || TypeRelations.IsBaseOrSame(type2, stringType))
                        {
                            type2 = objectType;
                        }
                        else if (type2 is TypeParameterBoundType)
                        {
                            type2 = GetPredefinedType((PredefinedTypeKind)(uint)ConstantTable.Get(39));
                        }
                        else if (!type2.IsInterfaceType)
                        {
                            return ConstantTable.Get(1) != 0;
                        }
                        // The shared operand type is whichever of the two mapped types is
                        // base-or-same of the other, with the second operand checked first.
                        if (TypeRelations.IsBaseOrSame(type2, type1))
                        {
                            resultType = type2;
                        }
                        else if (TypeRelations.IsBaseOrSame(type1, type2))
                        {
                            resultType = type1;
                        }
                    }
                }
            }
            signatures.Add(new BinaryOperatorSignature(resultType, resultType, new BinaryOperatorBinder(BindReferenceEquality), (OperandKind)ConstantTable.Get(1), (LiftFlags)ConstantTable.Get(1), (SignatureFlags)ConstantTable.Get(23)));
            return result;
        }

        /// <summary>
        /// Scores two signatures against the actual operand types. It compares predefined kinds
        /// when both signatures have them, and full types otherwise. The first operand's verdict
        /// sets a base of -1, the entry-0 value or the entry-1 value. The second operand's verdict
        /// then subtracts or adds the entry-0 value, or leaves the base unchanged.
        /// </summary>
        private int CompareSignatures(BinaryOperatorSignature first, BinaryOperatorSignature second, BoundType type1, BoundType type2)
        {
            BetterType betterFirst;
            BetterType betterSecond;
            if (first.HasPredefinedTypes() && second.HasPredefinedTypes())
            {
                betterFirst = ComparePredefinedTypes(first.PredefinedType1, second.PredefinedType1, type1);
                betterSecond = ComparePredefinedTypes(first.PredefinedType2, second.PredefinedType2, type2);
            }
            else
            {
                betterFirst = CompareTypes(first.GetFirstType(), second.GetFirstType(), type1);
                betterSecond = CompareTypes(first.GetSecondType(), second.GetSecondType(), type2);
            }
            int result;
            if ((int)betterFirst == ConstantTable.Get(0))
            {
                result = -1;
            }
            else if ((int)betterFirst == ConstantTable.Get(4))
            {
                result = ConstantTable.Get(0);
            }
            else
            {
                result = ConstantTable.Get(1);
            }
            if ((int)betterSecond == ConstantTable.Get(0))
            {
                result -= ConstantTable.Get(0);
            }
            else if ((int)betterSecond == ConstantTable.Get(4))
            {
                result += ConstantTable.Get(0);
            }
            return result;
        }

        /// <summary>
        /// Resolves a built-in unary operator for operand, or throws a bad-operator or ambiguity
        /// error. Nullable enums are handled by recursion on a nullable predefined type. The outer
        /// cast then restores the original nullable enum type on the result.
        /// </summary>
        public BoundExpression BindStandardUnaryOperator(OperatorToken token, BoundExpression operand)
        {
            BoundType operandType = operand.Type;
            NullableBoundType nullableType = operandType as NullableBoundType;
            if (nullableType != null)
            {
                BoundType underlyingType = nullableType.UnderlyingType;
                if (underlyingType.IsEnumType)
                {
                    PredefinedTypeKind kind;
                    // The enum's fundamental type, offset by the entry-9 value, selects one of
                    // three predefined kinds. Any other fundamental type selects the kind from
                    // entry 4.
                    switch ((int)underlyingType.FundamentalType - ConstantTable.Get(9))
                    {
                        case 0:
                            kind = (PredefinedTypeKind)(uint)ConstantTable.Get(28);
                            break;
                        case 1:
                            kind = (PredefinedTypeKind)(uint)ConstantTable.Get(5);
                            break;
                        case 2:
                            kind = (PredefinedTypeKind)(uint)ConstantTable.Get(13);
                            break;
                        default:
                            kind = (PredefinedTypeKind)(uint)ConstantTable.Get(4);
                            break;
                    }
                    return Cast(BindStandardUnaryOperator(token, Cast(operand, TypeFactory.MakeNullable(GetPredefinedType(kind)))), nullableType);
                }
            }

            (OperatorKind operatorKind, PredefinedOperandKind operandKind, OperatorFlags flags) = GetUnaryOperatorInfo(token, epxhff.Options);
            // The mask is the entry-0 value shifted left by operandKind AND entry 311. The AND
            // keeps the shift count within the bits that entry allows.
            OperandMask mask = (OperandMask)(ConstantTable.Get(0) << ((int)operandKind & ConstantTable.Get(311)));
            List<UnaryOperatorSignature> signatures = new List<UnaryOperatorSignature>();
            LookupResult lookup = CollectUnaryOperatorSignatures(operand, operandKind, mask, operatorKind, flags, signatures, out BoundExpression boundResult);
            // This default index is used when lookup is zero, which skips the selection below.
            int bestIndex = signatures.Count - ConstantTable.Get(0);
            // A lookup equal to the entry-4 value means collection already produced the bound
            // expression, so no signature is chosen.
            if ((int)lookup == ConstantTable.Get(4))
            {
                return boundResult;
            }

            if (lookup != 0)
            {
                // With no exact match, candidates are ranked pairwise. An empty candidate list is
                // reported as a bad operator rather than an ambiguity.
                if (!FindExactUnaryOperatorSignature(operand, mask, signatures))
                {
                    if (signatures.Count == 0)
                    {
                        throw CreateBadOperatorError(operand, null);
                    }
                    bestIndex = ConstantTable.Get(1);
                    if (signatures.Count != ConstantTable.Get(0))
                    {
                        // First pass: a running winner is kept. A tie with the current winner sets
                        // the index to -1, so the next candidate starts a new run. A comparison
                        // above the entry-1 value makes the challenger the new winner.
                        for (int index = ConstantTable.Get(0); index < signatures.Count; index += ConstantTable.Get(0))
                        {
                            if (bestIndex < ConstantTable.Get(1))
                            {
                                bestIndex = index;
                            }
                            else
                            {
                                int comparison = CompareUnaryOperatorSignatures(signatures[bestIndex], signatures[index], operandType);
                                if (comparison == 0)
                                {
                                    bestIndex = -1;
                                    continue;
                                }
                                if (comparison > ConstantTable.Get(1))
                                {
                                    bestIndex = index;
                                }
                            }
                        }
                        // An index still below the entry-1 value after the pass means the last
                        // comparison was a tie, so no single best signature exists.
                        if (bestIndex < ConstantTable.Get(1))
                        {
                            throw CreateAmbiguousOperatorError(operand, null);
                        }
                        // Second pass: the winner is checked again against every other candidate,
                        // including ones seen before it changed. Any comparison at or above the
                        // entry-1 value makes the choice ambiguous.
                        for (int index = ConstantTable.Get(1); index < signatures.Count; index += ConstantTable.Get(0))
                        {
                            if (index != bestIndex && CompareUnaryOperatorSignatures(signatures[bestIndex], signatures[index], operandType) >= ConstantTable.Get(1))
                            {
                                throw CreateAmbiguousOperatorError(operand, null);
                            }
                        }
                    }
                }
                else
                {
                    // When an exact signature is found, the candidate at the same position as the
                    // default is taken.
                    bestIndex = signatures.Count - ConstantTable.Get(0);
                }
            }

            UnaryOperatorSignature signature = signatures[bestIndex];
            // A signature without a binder can only be bound by the special path, and only for the
            // operand kind from entry 6. All other cases are reported as a bad operator.
            if (signature.Binder == null)
            {
                if ((int)operandKind == ConstantTable.Get(6))
                {
                    return BindSpecialUnaryOperator(operatorKind, flags, operand, signature);
                }
                throw CreateBadOperatorError(operand, null);
            }
            if (signature.IsLifted())
            {
                return BindLiftedUnaryOperator(operatorKind, flags, operand, signature);
            }
            // A constant operand is wrapped in an expression of its own type, so the conversion
            // below works on the wrapper node rather than on the constant node itself.
            if (operand is ConstantBoundExpression)
            {
                operand = ExpressionFactory.CreateWrapper(operand.Type, operand);
            }
            // TryConvert is tried first. When it returns null, Convert is called with the entry-0
            // cast flags to produce the operand that the binder receives.
            BoundExpression converted = TryConvert(operand, signature.GetOperandType());
            if (converted == null)
            {
                converted = Convert(operand, signature.GetOperandType(), (CastFlags)ConstantTable.Get(0));
            }
            return signature.Binder(this, operatorKind, flags, converted);
        }
    }
}

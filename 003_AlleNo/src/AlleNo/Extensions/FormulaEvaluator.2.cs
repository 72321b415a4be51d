/*
 * Folds conversions between numeric constants and binds assignments, member accesses and calls
 * that unwrap nullable values, all as parts of the FormulaEvaluator struct. FoldConstantConversion
 * is the entry point for constants: decimal sources or targets go to FoldDecimalConversion, and
 * every other case goes through an integer or double intermediate that is then masked or rounded
 * to the target kind. CompareConversions and CompareConversionsReversed rank two candidate types
 * by a flag and then by standard implicit convertibility. The binding helpers all read the
 * BinderContext that the constructor stores and that Context exposes.
 */
using System;

namespace AlleNo.Extensions
{
    internal partial struct FormulaEvaluator
    {
        /// <summary>
        /// Returns Overflow or Failed without setting result when the constant cannot be converted.
        /// When produceResult is false, result stays null even on Success, so callers can use it as
        /// a pure "would this fold?" check. The overflow check runs only when both isChecked and
        /// Context.CheckOverflow are set; otherwise narrowing wraps silently.
        /// </summary>
        private ConstantConversionResult FoldConstantConversion(Expression expression, TypeSymbol targetType, bool produceResult, out Expression result, bool isChecked)
        {
            long integerValue = 0;
            double floatingValue = 0;
            result = null;
            NumericKind sourceKind = expression.Type.Kind;
            NumericKind targetKind = targetType.Kind;
            // Both tests rely on the declaration order of NumericKind: integral kinds sort at or
            // below ULong, and floating kinds follow up to Double. sourceIsFloating is also true
            // for integral kinds, so it is only meaningful in the else-if branch below.
            bool sourceIsIntegral = sourceKind <= NumericKind.ULong;
            bool sourceIsFloating = sourceKind <= NumericKind.Double;
            // The cast assumes the unwrapped expression is a literal, so callers must only pass
            // folded constants.
            LiteralExpression literal = (LiteralExpression)ExpressionHelper.Unwrap(expression);
            if (sourceKind == NumericKind.Decimal || targetKind == NumericKind.Decimal)
            {
                Expression converted = FoldDecimalConversion(targetType, expression.Type, literal);
                // A null result covers decimal overflow, an unsupported kind, and a missing
                // built-in decimal type; only isChecked decides whether it is reported as
                // Overflow.
                if (converted == null)
                {
                    if (isChecked)
                    {
                        return ConstantConversionResult.Overflow;
                    }
                    return ConstantConversionResult.Failed;
                }
                if (produceResult)
                {
                    result = converted;
                }
                return ConstantConversionResult.Success;
            }
            if (isChecked)
            {
                BinderContext context = Context;
                if (context.CheckOverflow && !ConstantFits(literal, targetType, true))
                {
                    return ConstantConversionResult.Overflow;
                }
            }
            if (!produceResult)
            {
                return ConstantConversionResult.Success;
            }
            if (sourceIsIntegral)
            {
                // A ULong value is carried in the signed integerValue by reinterpreting its bits;
                // for example, 18446744073709551615 becomes -1. The Single/Double case below
                // undoes this with a ulong cast.
                if (literal.Type.Kind == NumericKind.ULong)
                {
                    if (targetKind == NumericKind.ULong)
                    {
                        ConstantValue unsignedValue = ConstantValue.CreateUInt64(literal.UInt64Value);
                        result = ExpressionFactory.Literal(targetType, unsignedValue);
                        return ConstantConversionResult.Success;
                    }
                    integerValue = (long)literal.UInt64Value;
                }
                else
                {
                    integerValue = literal.Int64Value;
                }
            }
            else if (sourceIsFloating)
            {
                ConstantValue sourceValue = literal.Value;
                floatingValue = sourceValue.DoubleValue;
            }
            else
            {
                // Kinds above Double, other than Decimal which was handled earlier, cannot be
                // folded here.
                return ConstantConversionResult.Failed;
            }
            switch (targetKind)
            {
                case NumericKind.SByte:
                    if (!sourceIsIntegral)
                    {
                        integerValue = (long)floatingValue;
                    }
                    // Narrowing keeps only the low bits and then reinterprets them in the target's
                    // signedness: 300 & 0xFF = 44 gives 44, while 200 gives (sbyte)200 = -56.
                    // Floating sources are first truncated toward zero by the long cast.
                    integerValue = (sbyte)(integerValue & 0xFF);
                    break;
                case NumericKind.Short:
                    if (!sourceIsIntegral)
                    {
                        integerValue = (long)floatingValue;
                    }
                    integerValue = (short)(integerValue & 0xFFFF);
                    break;
                case NumericKind.Int:
                    if (!sourceIsIntegral)
                    {
                        integerValue = (long)floatingValue;
                    }
                    // 4294967295L is the 32-bit mask 0xFFFFFFFF, so 4294967296 folds to 0 and
                    // 4294967295 folds to -1.
                    integerValue = (int)(integerValue & 4294967295L);
                    break;
                case NumericKind.Long:
                    if (!sourceIsIntegral)
                    {
                        integerValue = (long)floatingValue;
                    }
                    break;
                case NumericKind.Byte:
                    if (!sourceIsIntegral)
                    {
                        integerValue = (long)floatingValue;
                    }
                    integerValue = (byte)(integerValue & 0xFF);
                    break;
                case NumericKind.UShort:
                    if (!sourceIsIntegral)
                    {
                        integerValue = (long)floatingValue;
                    }
                    integerValue = (ushort)(integerValue & 0xFFFF);
                    break;
                case NumericKind.UInt:
                    if (!sourceIsIntegral)
                    {
                        integerValue = (long)floatingValue;
                    }
                    integerValue = (uint)(integerValue & 4294967295L);
                    break;
                case NumericKind.ULong:
                    if (!sourceIsIntegral)
                    {
                        // Doubles at or above 2^63 are split before the long cast: 2^63 is
                        // subtracted so the cast stays in range, and the high bit is added back
                        // through ToInt64Bits. The long then holds the bit pattern of the unsigned
                        // value.
                        if (floatingValue < 9223372036854775808.0)
                        {
                            integerValue = (long)floatingValue;
                        }
                        else
                        {
                            integerValue = (long)(floatingValue - 9223372036854775808.0) + ToInt64Bits(0x8000000000000000UL);
                        }
                    }
                    break;
                case NumericKind.Single:
                case NumericKind.Double:
                    if (sourceIsIntegral)
                    {
                        if (sourceKind == NumericKind.ULong)
                        {
                            // Recovers the unsigned reading of a reinterpreted ULong, so
                            // 18446744073709551615 converts to about 1.8e19 and not to -1.
                            floatingValue = (ulong)integerValue;
                        }
                        else
                        {
                            floatingValue = integerValue;
                        }
                    }
                    if (targetKind == NumericKind.Single)
                    {
                        float singleValue;
                        // A Single target is rounded to float precision but still stored as a
                        // double, so it lands in the CreateDouble branch below.
                        RoundToSingle(floatingValue, out singleValue);
                        floatingValue = singleValue;
                    }
                    break;
            }
            ConstantValue constant;
            // Chooses the constant's storage by target kind. UInt uses an unsigned 32-bit
            // constant, and the kinds ordered below UInt use a signed 32-bit one. Long and ULong
            // share CreateInt64, so a ULong result keeps its reinterpreted bits. The Single and
            // Double kinds are stored as doubles.
            if (targetKind == NumericKind.UInt)
            {
                constant = ConstantValue.CreateUInt32((uint)integerValue);
            }
            else if (targetKind <= NumericKind.UInt)
            {
                constant = ConstantValue.CreateInt32((int)integerValue);
            }
            else if (targetKind <= NumericKind.ULong)
            {
                constant = ConstantValue.CreateInt64(integerValue);
            }
            else
            {
                constant = ConstantValue.CreateDouble(floatingValue);
            }
            result = ExpressionFactory.Literal(targetType, constant);
            return ConstantConversionResult.Success;
        }

        /// <summary>
        /// Returns -1 when first is preferred and 1 when second is preferred. A candidate whose
        /// flag is set wins outright. When both flags match, the type that converts implicitly to
        /// the other wins if the flags are false and loses if they are true. For example, with both
        /// flags false and only first→second convertible, false != true gives 1. Mutual or absent
        /// convertibility gives 0.
        /// </summary>
        private int CompareConversions(TypeSymbol first, bool firstFlag, TypeSymbol second, bool secondFlag)
        {
            if (firstFlag != secondFlag)
            {
                return firstFlag ? -1 : 1;
            }
            bool firstToSecond = IsImplicitlyConvertible(first, second, ConversionMode.Standard);
            bool secondToFirst = IsImplicitlyConvertible(second, first, ConversionMode.Standard);
            if (firstToSecond == secondToFirst)
            {
                return 0;
            }
            return firstFlag != firstToSecond ? 1 : -1;
        }

        /// <summary>
        /// Same tie-breaking as CompareConversions, except that the result is negated after the
        /// flag test. With both flags false and only first→second convertible, the result is -1, so
        /// the type that converts toward the other is preferred.
        /// </summary>
        private int CompareConversionsReversed(TypeSymbol first, bool firstFlag, TypeSymbol second, bool secondFlag)
        {
            if (firstFlag != secondFlag)
            {
                return firstFlag ? -1 : 1;
            }
            bool firstToSecond = IsImplicitlyConvertible(first, second, ConversionMode.Standard);
            bool secondToFirst = IsImplicitlyConvertible(second, first, ConversionMode.Standard);
            if (firstToSecond == secondToFirst)
            {
                return 0;
            }
            return firstFlag != firstToSecond ? -1 : 1;
        }

        /// <summary>
        /// Handles only conversions where one side is the built-in decimal type: decimal targets
        /// are tried first, then decimal sources. It returns null if neither side is decimal, if
        /// the decimal type is unavailable, or if a conversion throws OverflowException.
        /// </summary>
        private static Expression FoldDecimalConversion(TypeSymbol targetType, TypeSymbol sourceType, LiteralExpression literal)
        {
            ConstantValue value;
            ConstantValue constant;
            TypeSymbol decimalType = TypeRegistry.GetBuiltInType(BuiltInType.Decimal);
            if (decimalType == null)
            {
                return null;
            }
            if (ReferenceEquals(targetType, decimalType))
            {
                decimal converted;
                try
                {
                switch (sourceType.Kind)
                {
                    case NumericKind.SByte:
                    case NumericKind.Short:
                    case NumericKind.Int:
                        value = literal.Value;
                        // Small signed kinds are read as Int32 and small unsigned kinds as UInt32,
                        // matching how FoldConstantConversion stores them.
                        converted = Convert.ToDecimal(value.Int32Value);
                        break;
                    case NumericKind.Byte:
                    case NumericKind.UShort:
                    case NumericKind.UInt:
                        value = literal.Value;
                        converted = Convert.ToDecimal(value.UInt32Value);
                        break;
                    case NumericKind.Single:
                        value = literal.Value;
                        // Single constants are held as doubles, so narrowing to float first gives
                        // the decimal the float's value. Infinite, NaN or out-of-range floating
                        // values throw OverflowException from Convert.ToDecimal and end up as
                        // null.
                        converted = Convert.ToDecimal((float)value.DoubleValue);
                        break;
                    case NumericKind.Double:
                        value = literal.Value;
                        converted = Convert.ToDecimal(value.DoubleValue);
                        break;
                    case NumericKind.ULong:
                        value = literal.Value;
                        // ULong constants are read as UInt64, so values above long.MaxValue stay
                        // positive.
                        converted = Convert.ToDecimal(value.UInt64Value);
                        break;
                    case NumericKind.Long:
                        value = literal.Value;
                        converted = Convert.ToDecimal(value.Int64Value);
                        break;
                    default:
                        return null;
                }
                }
                catch (OverflowException)
                {
                    return null;
                }
                constant = ConstantValue.CreateDecimal(converted);
                LiteralExpression decimalLiteral = ExpressionFactory.Literal(decimalType, constant);
                return decimalLiteral;
            }
            if (!ReferenceEquals(sourceType, decimalType))
            {
                return null;
            }
            decimal truncated = default(decimal);
            NumericKind targetKind = targetType.Kind;
            try
            {
                // Integral targets truncate toward zero before range checking, so 3.9m gives 3 and
                // -3.9m gives -3. Floating targets skip truncation and convert the full decimal
                // value.
                if (targetKind != NumericKind.Single && targetKind != NumericKind.Double)
                {
                    value = literal.Value;
                    truncated = decimal.Truncate(value.DecimalValue);
                }
                switch (targetKind)
                {
                    case NumericKind.SByte:
                        // Convert throws OverflowException when the truncated value is outside the
                        // target range, for example 300m to Byte. The catch below turns this into
                        // null.
                        constant = ConstantValue.CreateInt32(Convert.ToSByte(truncated));
                        break;
                    case NumericKind.Byte:
                        constant = ConstantValue.CreateUInt32(Convert.ToByte(truncated));
                        break;
                    case NumericKind.Short:
                        constant = ConstantValue.CreateInt32(Convert.ToInt16(truncated));
                        break;
                    case NumericKind.UShort:
                        constant = ConstantValue.CreateUInt32(Convert.ToUInt16(truncated));
                        break;
                    case NumericKind.Int:
                        constant = ConstantValue.CreateInt32(Convert.ToInt32(truncated));
                        break;
                    case NumericKind.UInt:
                        constant = ConstantValue.CreateUInt32(Convert.ToUInt32(truncated));
                        break;
                    case NumericKind.Long:
                        constant = ConstantValue.CreateInt64(Convert.ToInt64(truncated));
                        break;
                    case NumericKind.ULong:
                        constant = ConstantValue.CreateUInt64(Convert.ToUInt64(truncated));
                        break;
                    case NumericKind.Single:
                        value = literal.Value;
                        // Unlike FoldConstantConversion, this path stores a Single result with
                        // CreateSingle.
                        constant = ConstantValue.CreateSingle(Convert.ToSingle(value.DecimalValue));
                        break;
                    case NumericKind.Double:
                        value = literal.Value;
                        constant = ConstantValue.CreateDouble(Convert.ToDouble(value.DecimalValue));
                        break;
                    default:
                        return null;
                }
            }
            catch (OverflowException)
            {
                return null;
            }
            LiteralExpression result = ExpressionFactory.Literal(targetType, constant);
            return result;
        }

        private bool CanConvert(Expression expression, TypeSymbol sourceType, TypeSymbol targetType, ConversionMode mode)
        {
            // Runs the check on a separate FormulaEvaluator built over a new BinderContext made
            // from the current Context, so this instance's stored context object is not the one
            // handed to CanConvertCore.
            return new FormulaEvaluator(new BinderContext(Context)).CanConvertCore(expression, sourceType, targetType, mode);
        }

        public BinderContext Context
        {
            get
            {
                // Because FormulaEvaluator is a struct, a default instance that did not go through
                // the constructor returns null here.
                return argfbl;
            }
        }

        public FormulaEvaluator(BinderContext context)
        {
            argfbl = context;
        }

        private static NamedTypeSymbol GetBuiltInType(BuiltInType type)
        {
            return TypeRegistry.GetBuiltInType(type);
        }

        /// <summary>
        /// Converts value to the target's type. Implicit assignments use ConvertImplicit, and
        /// explicit ones use ConvertExplicit with ConversionMode.Default.
        /// </summary>
        private Expression ConvertOperand(Expression target, Expression value, bool isExplicit)
        {
            if (!isExplicit)
            {
                return ConvertImplicit(value, target.Type);
            }
            return ConvertExplicit(value, target.Type, ConversionMode.Default);
        }

        public Expression BindAssignment(Expression target, Expression value, bool isExplicit)
        {
            // The target is validated as a store location before the value is converted, so an
            // unusable target is reported before any conversion error in the value.
            CheckUsage(target, ValueUsage.Store);
            value = ConvertOperand(target, value, isExplicit);
            return CreateAssignment(target, value);
        }

        private void CreateConversion(Expression expression, TypeSymbol targetType, out Expression result)
        {
            CreateConversion(expression, targetType, out result, ExpressionFlags.None);
        }

        /// <summary>
        /// Builds the conversion node first so that it picks up the context's overflow flag. The
        /// node is discarded when the shortcut below applies.
        /// </summary>
        private void CreateConversion(Expression expression, TypeSymbol targetType, out Expression result, ExpressionFlags flags)
        {
            Expression operand = ExpressionHelper.Unwrap(expression);
            BinderContext context = Context;
            ConversionExpression conversion = ExpressionFactory.Conversion(flags, targetType, expression);
            if (context.CheckOverflow)
            {
                conversion.Flags |= ExpressionFlags.CheckOverflow;
            }
            LiteralExpression literal = operand as LiteralExpression;
            // A literal converted to a type of the same kind, with no extra flags, is replaced by
            // a new literal of the target type carrying the same value. Enum sources qualify only
            // when the literal value is exact; otherwise the conversion node is kept.
            if (literal != null && flags == ExpressionFlags.None && expression.Type.Kind == targetType.Kind)
            {
                if (!expression.Type.IsBuiltIn(BuiltInType.Enum) || literal.Value.HasExactValue)
                {
                    result = ExpressionFactory.Literal(targetType, literal.Value);
                    return;
                }
            }
            result = conversion;
        }

        private MemberAccessExpression BindMemberAccess(MemberBinding binding, Expression instance, ReceiverInfo receiverInfo, MemberAccessOptions options)
        {
            TypeSymbol resultType;
            Expression receiver = receiverInfo.Receiver;
            // The receiver's type is captured before BindReceiver may replace the receiver,
            // because ApplyReceiverType below needs the original type.
            TypeSymbol receiverType = receiver != null ? receiver.Type : null;
            CheckMemberAccess(binding);
            receiver = BindReceiver(binding, receiver);
            receiverInfo.Receiver = receiver;
            resultType = binding.ResultType;
            // Unless KeepResultType is set, the binding's result type is replaced by a function
            // type built from the signature's return type, the qualifiers and the read-only state.
            if ((options & MemberAccessOptions.KeepResultType) != MemberAccessOptions.KeepResultType)
            {
                resultType = TypeFactory.CreateFunctionType(binding.GetSignature().ReturnType, binding.GetQualifiers(), binding.IsReadOnly);
            }
            MemberAccessExpression memberAccess = ExpressionFactory.MemberAccess(ExpressionFlags.None, resultType, instance, receiverInfo, binding);
            // Invoked is set only when Invoke and Conditional are both requested; either one alone
            // leaves the flags unchanged.
            if ((options & MemberAccessOptions.Invoke) != 0 && (options & MemberAccessOptions.Conditional) != 0)
            {
                memberAccess.Flags |= ExpressionFlags.Invoked;
            }
            ApplyReceiverType(memberAccess, receiverType);
            return memberAccess;
        }

        internal Expression BindNullableAccess(Expression receiver, Binding binding, InvocationOptions options)
        {
            NamedTypeSymbol nullableType = null;
            TypeSymbol type = TypeFactory.CreateType(binding.GetTarget().GetDeclaredType(), binding.GetQualifiers());
            EnsureTypeIsUsable(type);
            receiver = BindReceiver(binding, receiver);
            // nullableType is set only for a nullable target whose type info is a value type and
            // whose declared type is a NamedTypeSymbol. In that case the call's type is made
            // non-nullable.
            if (binding.GetTarget().IsNullable)
            {
                if (binding.GetTarget().GetTypeInfo() != null && binding.GetTarget().GetTypeInfo().IsValueType)
                {
                    nullableType = binding.GetTarget().GetDeclaredType() as NamedTypeSymbol;
                    if (nullableType != null)
                    {
                        type = TypeFactory.WithNullability(type, false);
                    }
                }
            }
            CallExpression call = ExpressionFactory.Call(type, receiver, binding);
            // Copies only the Checked bit of the options into the call's flags, which relies on
            // that bit having the same value in both enums.
            call.Flags |= (ExpressionFlags)(options & InvocationOptions.Checked);
            if (nullableType == null)
            {
                // Anything other than a nullable value type is returned as the plain call.
                return call;
            }
            // For a nullable value type, the call is wrapped in two steps. First, the
            // NullableValue property is accessed on the call's result, built for the nullable
            // type's type arguments. Then the NullableHelper method is invoked on that access, and
            // that invocation is what this method returns.
            WellKnownTypeInfo valueType = WellKnownTypes.Get(WellKnownType.NullableValue);
            GenericTypeHelper.Construct(valueType.Definition, null, nullableType.Definition);
            PropertySymbol valueProperty = TypeRegistry.GetMember(valueType, nullableType.TypeArguments, MemberKind.Property) as PropertySymbol;
            MemberReference valueReference = new MemberReference(valueProperty, nullableType);
            ReceiverInfo valueReceiver = ExpressionFactory.Receiver(null, valueReference);
            Expression valueAccess = BindMemberAccess(new MemberBinding(valueReference), call, valueReceiver, MemberAccessOptions.None);
            WellKnownTypeInfo helperType = WellKnownTypes.Get(WellKnownType.NullableHelper);
            GenericTypeHelper.Construct(helperType.Definition, null, nullableType.Definition);
            TypeArgumentList typeArguments = nullableType.TypeArguments;
            MethodSymbol method = TypeRegistry.GetMember(helperType, typeArguments, MemberKind.Method) as MethodSymbol;
            MemberReference methodReference = new MemberReference(method, nullableType);
            ReceiverInfo methodReceiver = ExpressionFactory.Receiver(valueAccess, methodReference);
            MethodReference methodTarget = new MethodReference(method, nullableType);
            return BindInvocation(valueAccess, methodTarget, options, null, methodReceiver);
        }
    }
}

/*
 * Decides which of two candidate types or conversions is better, and binds implicit and explicit
 * conversions between compiler types, either as a yes/no test or as a converted expression. The
 * CanConvert, TryConvert, MustConvert and MustCast entry points all pass through the
 * BindImplicitConversion or BindExplicitConversion overloads, which create an ImplicitConversion
 * or ExplicitConversion object and call Bind on it. MustConvertCore picks a specific error when an
 * implicit conversion fails. BindUserDefinedConversion surrounds a user-defined conversion call
 * with two standard conversions, and MarkAsIntermediateConversion retags the call found inside
 * such an expression.
 */
using System.Collections.Generic;
using System.Globalization;
using Microsoft.CSharp.RuntimeBinder;

namespace AlleNo.Extensions
{
    internal partial struct ExpressionBinder
    {
        /// <summary>
        /// Compares two predefined types against the type actually given, returning Same, Left or
        /// Right, or delegating the decision; an exact match with givenType wins before any
        /// conversion rule is tried.
        /// </summary>
        private BetterType WhichTypeIsBetter(PredefinedType left, PredefinedType right, CType givenType)
        {
            if (left == right)
            {
                return BetterType.Same;
            }

            if (givenType.IsPredefinedType(left))
            {
                return BetterType.Left;
            }

            if (givenType.IsPredefinedType(right))
            {
                return BetterType.Right;
            }

            // When both types are below NumExtendedTypes, WhichSimpleConversionIsBetter settles
            // the comparison and the object and general-type rules below are never reached.
            if ((int)left < NumExtendedTypes && (int)right < NumExtendedTypes)
            {
                return WhichSimpleConversionIsBetter(left, right);
            }

            // When one side is object and the other is any predefined type below Count, the side
            // that is not object is preferred.
            if (right == PredefinedType.Object && left < PredefinedType.Count)
            {
                return BetterType.Left;
            }

            if (left == PredefinedType.Object && right < PredefinedType.Count)
            {
                return BetterType.Right;
            }

            // Any remaining pair is resolved by converting both to CTypes and applying the general
            // comparison below.
            return WhichTypeIsBetter(GetPredefinedType(left), GetPredefinedType(right), givenType);
        }

        /// <summary>
        /// Same ordering as the predefined overload, but for arbitrary CTypes: identity first, then
        /// an exact match with givenType, then one-way implicit convertibility, then nullable
        /// predefined types.
        /// </summary>
        private BetterType WhichTypeIsBetter(CType left, CType right, CType givenType)
        {
            if (left == right)
            {
                return BetterType.Same;
            }

            if (givenType == left)
            {
                return BetterType.Left;
            }

            if (givenType == right)
            {
                return BetterType.Right;
            }

            // Both directions are tested; for example, if left converts to right but right does
            // not convert to left, left is the more specific type and wins.
            bool leftToRight = CanConvert(left, right);
            bool rightToLeft = CanConvert(right, left);
            if (leftToRight != rightToLeft)
            {
                return leftToRight ? BetterType.Left : BetterType.Right;
            }

            // Reached when both directions convert or neither does; two nullables of predefined
            // types are then ranked by their underlying types.
            if (left is NullableType leftNullable && right is NullableType rightNullable
                && leftNullable.UnderlyingType.IsPredefined && rightNullable.UnderlyingType.IsPredefined)
            {
                PredefinedType leftPredefined = leftNullable.UnderlyingType.PredefinedType;
                PredefinedType rightPredefined = rightNullable.UnderlyingType.PredefinedType;
                if ((int)leftPredefined < NumExtendedTypes && (int)rightPredefined < NumExtendedTypes)
                {
                    return WhichSimpleConversionIsBetter(leftPredefined, rightPredefined);
                }
            }

            // Neither is also the result for nullables whose underlying types are not both below
            // NumExtendedTypes.
            return BetterType.Neither;
        }

        private bool CanConvert(CType source, CType destination, ConversionFlags flags)
        {
            // A null expression makes this a pure type-to-type test that does not depend on the
            // value of an expression.
            return BindImplicitConversion(null, source, destination, flags);
        }

        public bool CanConvert(CType source, CType destination)
        {
            return CanConvert(source, destination, ConversionFlags.None);
        }

        private bool CanConvert(Expr expr, CType destination)
        {
            return CanConvert(expr, destination, ConversionFlags.None);
        }

        private bool CanConvert(Expr expr, CType destination, ConversionFlags flags)
        {
            return BindImplicitConversion(expr, expr.Type, destination, flags);
        }

        private Expr MustConvertCore(Expr expr, CType destination)
        {
            return MustConvertCore(expr, destination, ConversionFlags.None);
        }

        /// <summary>
        /// Returns the converted expression on success; on failure it always throws, choosing the
        /// most specific error that applies.
        /// </summary>
        private Expr MustConvertCore(Expr expr, CType destination, ConversionFlags flags)
        {
            if (BindImplicitConversion(expr, expr.Type, destination, out Expr result, flags))
            {
                // Both the source type and the destination type pass through CheckUnsafe before
                // the result is returned; TryConvert repeats the same check.
                CheckUnsafe(expr.Type);
                CheckUnsafe(destination);
                return result;
            }

            FundamentalType sourceKind = expr.Type.FundamentalType;
            FundamentalType destinationKind = destination.FundamentalType;
            // This case applies only to constant expressions whose source and destination are both
            // simple types, so the error can quote the constant's value.
            if (expr is ExprConstant constant && expr.Type.IsSimpleType && destination.IsSimpleType)
            {
                // Covers a failed implicit conversion from an I4 constant to a destination at or
                // below LastNonLong or to U8, and from an I8 constant to U8.
                if ((sourceKind == FundamentalType.I4 && (destinationKind <= FundamentalType.LastNonLong || destinationKind == FundamentalType.U8))
                    || (sourceKind == FundamentalType.I8 && destinationKind == FundamentalType.U8))
                {
                    // The invariant culture keeps the number in the message independent of the
                    // current culture.
                    string value = constant.Int64Value.ToString(CultureInfo.InvariantCulture);
                    throw ErrorHandling.Error(ErrorCode.ConstantOutOfRange, new ErrArg[] { value, destination });
                }
            }

            // A null-typed expression whose destination is not a reference type is reported as a
            // null value instead of as a missing conversion.
            if (expr.Type is NullType && destination.FundamentalType != FundamentalType.Reference)
            {
                throw ErrorHandling.Error(ErrorCode.ValueCannotBeNull, new ErrArg[] { destination });
            }

            // If an explicit cast between the two types exists, the error says so, which lets the
            // message suggest a cast.
            ErrorCode code = CanCast(expr.Type, destination, flags) ? ErrorCode.NoImplicitConversionCast : ErrorCode.NoImplicitConversion;
            throw ErrorHandling.Error(code, new ErrArg[]
            {
                new ErrArg(expr.Type, ErrArgFlags.Unique),
                new ErrArg(destination, ErrArgFlags.Unique)
            });
        }

        public Expr TryConvert(Expr expr, CType destination)
        {
            return TryConvert(expr, destination, ConversionFlags.None);
        }

        /// <summary>
        /// Behaves like MustConvertCore on success but returns null instead of throwing, so callers
        /// have to check the result for null.
        /// </summary>
        private Expr TryConvert(Expr expr, CType destination, ConversionFlags flags)
        {
            if (BindImplicitConversion(expr, expr.Type, destination, out Expr result, flags))
            {
                CheckUnsafe(expr.Type);
                CheckUnsafe(destination);
                return result;
            }

            return null;
        }

        public Expr MustConvert(Expr expr, CType destination)
        {
            return MustConvert(expr, destination, ConversionFlags.None);
        }

        private Expr MustConvert(Expr expr, CType destination, ConversionFlags flags)
        {
            return MustConvertCore(expr, destination, flags);
        }

        private static RuntimeBinderException CantConvert(Expr expr, CType destination)
        {
            return ErrorHandling.Error(ErrorCode.NoExplicitConversion, new ErrArg[]
            {
                new ErrArg(expr.Type, ErrArgFlags.Unique),
                new ErrArg(destination, ErrArgFlags.Unique)
            });
        }

        public Expr MustCast(Expr expr, CType destination)
        {
            return MustCast(expr, destination, ConversionFlags.None);
        }

        public Expr MustCast(Expr expr, CType destination, ConversionFlags flags)
        {
            return MustCastCore(expr, destination, flags);
        }

        /// <summary>
        /// The cast runs on a separate ExpressionBinder instance built over a new BindingContext
        /// made from hjkaqv.
        /// </summary>
        private Expr MustCastInUncheckedContext(Expr expr, CType destination, ConversionFlags flags)
        {
            return new ExpressionBinder(new BindingContext(hjkaqv)).MustCast(expr, destination, flags);
        }

        private bool CanCast(CType source, CType destination, ConversionFlags flags)
        {
            return BindExplicitConversion(null, source, destination, flags);
        }

        private bool BindImplicitConversion(Expr expr, CType source, CType destination, ConversionFlags flags)
        {
            // Passing false for the needs-result flag asks only whether the conversion exists,
            // without building the converted expression.
            ImplicitConversion conversion = new ImplicitConversion(this, expr, source, destination, false, flags);
            return conversion.Bind();
        }

        private bool BindImplicitConversion(Expr expr, CType source, CType destination, out Expr exprDest, ConversionFlags flags)
        {
            ImplicitConversion conversion = new ImplicitConversion(this, expr, source, destination, true, flags);
            bool result = conversion.Bind();
            exprDest = conversion.ExprDest;
            return result;
        }

        /// <summary>
        /// When needsExprDest is false, exprDest is set to null even if the conversion succeeds, so
        /// the result must not be read.
        /// </summary>
        private bool BindImplicitConversion(Expr expr, CType source, CType destination, bool needsExprDest, out Expr exprDest, ConversionFlags flags)
        {
            ImplicitConversion conversion = new ImplicitConversion(this, expr, source, destination, needsExprDest, flags);
            bool result = conversion.Bind();
            exprDest = needsExprDest ? conversion.ExprDest : null;
            return result;
        }

        /// <summary>
        /// This mirrors the implicit overload: exprDest is only filled in when needsExprDest is
        /// true.
        /// </summary>
        private bool BindExplicitConversion(Expr expr, CType source, CType destination, bool needsExprDest, out Expr exprDest, ConversionFlags flags)
        {
            ExplicitConversion conversion = new ExplicitConversion(this, expr, source, destination, needsExprDest, flags);
            bool result = conversion.Bind();
            exprDest = needsExprDest ? conversion.ExprDest : null;
            return result;
        }

        private bool BindExplicitConversion(Expr expr, CType source, CType destination, out Expr exprDest, ConversionFlags flags)
        {
            ExplicitConversion conversion = new ExplicitConversion(this, expr, source, destination, true, flags);
            bool result = conversion.Bind();
            exprDest = conversion.ExprDest;
            return result;
        }

        private bool BindExplicitConversion(Expr expr, CType source, CType destination, ConversionFlags flags)
        {
            ExplicitConversion conversion = new ExplicitConversion(this, expr, source, destination, false, flags);
            return conversion.Bind();
        }

        /// <summary>
        /// The first and second arguments are indexes into the conversions list; both clashing
        /// methods are named in the error together with the source and destination types.
        /// </summary>
        private static RuntimeBinderException AmbiguousConversionError(CType source, CType destination, List<UserDefinedConversionInfo> conversions, int first, int second)
        {
            MethodPropertyWithInstance firstMethod = conversions[first].Method;
            MethodPropertyWithInstance secondMethod = conversions[second].Method;
            return ErrorHandling.Error(ErrorCode.AmbiguousUserDefinedConversion, new ErrArg[]
            {
                firstMethod,
                secondMethod,
                source,
                destination
            });
        }

        /// <summary>
        /// Walks down through wrapper expressions until it reaches the conversion call and retags
        /// how that call is lifted; expressions of any other kind are left as they are.
        /// </summary>
        private static void MarkAsIntermediateConversion(Expr expr)
        {
            while (true)
            {
                if (expr is ExprCall call)
                {
                    switch (call.NullableCallLiftKind)
                    {
                        // A plain call is marked as a user-defined conversion, and a lifted
                        // nullable conversion is marked as an intermediate one; either way the
                        // walk stops after one change.
                        case NullableCallLiftKind.NotLifted:
                            call.NullableCallLiftKind = NullableCallLiftKind.UserDefinedConversion;
                            return;
                        case NullableCallLiftKind.NullableConversion:
                            call.NullableCallLiftKind = NullableCallLiftKind.NullableIntermediateConversion;
                            return;
                        case NullableCallLiftKind.NullableConversionConstructor:
                            // For a nullable conversion constructor, the real call sits in its
                            // arguments, so the walk continues there.
                            expr = call.OptionalArguments;
                            continue;
                        default:
                            return;
                    }
                }

                if (expr is ExprUserDefinedConversion userDefinedConversion)
                {
                    // A user-defined conversion node is unwrapped to the call it contains, and
                    // that call is examined on the next pass through the loop.
                    expr = userDefinedConversion.UserDefinedCall;
                    continue;
                }

                return;
            }
        }

        private Expr BindUserDefinedConversion(Expr expr, CType typeFrom, CType typeTo, CType typeDestination, MethodWithInstance method)
        {
            return BindUserDefinedConversion(expr, typeFrom, typeTo, typeDestination, method, out _);
        }

        /// <summary>
        /// Builds the chain expr to typeFrom, then a call to method that yields typeTo, then typeTo
        /// to typeDestination; the first and last steps both use NoUserDefined, so method is the
        /// only user-defined step in the chain.
        /// </summary>
        private Expr BindUserDefinedConversion(Expr expr, CType typeFrom, CType typeTo, CType typeDestination, MethodWithInstance method, out Expr transformedArgument)
        {
            Expr argument = MustCastCore(expr, typeFrom, ConversionFlags.NoUserDefined);
            ExprMemberGroup memberGroup = ExprFactory.CreateMemberGroup(null, method);
            ExprCall call = ExprFactory.CreateCall(ExprFlags.None, typeTo, argument, memberGroup, method);
            Expr cast = MustCastCore(call, typeDestination, ConversionFlags.NoUserDefined);
            // The argument after its conversion to typeFrom is returned as well, for callers that
            // need the converted operand; the overload above discards it.
            transformedArgument = argument;
            return cast;
        }
    }
}

/*
 * Binds method groups, properties and lifted user-defined unary operators into call expressions,
 * and checks that expressions may be assigned, accessed or used with a given instance object. For
 * a method group, BindToMethodGroup counts the arguments, classifies any named ones and asks
 * GroupToArgumentsBinder for the best candidate. It then binds that candidate as a property or as
 * a method, depending on the group's symbol kind. The access and lvalue checks report failure by
 * throwing errors built by ErrorHandling, not by returning a status. AdjustMemberObject relies on
 * IsMatchingStatic to decide whether a member's instance expression is kept, dropped or rejected.
 */
using Microsoft.CSharp.RuntimeBinder;

namespace AlleNo.Extensions
{
	internal partial struct ExpressionTreeGenerator
	{
		/// <summary>
		/// Builds a nullable-lifted call to a user-defined unary operator, and also binds a
		/// non-lifted call on the unwrapped argument whose result is cast to the lifted result
		/// type.
		/// </summary>
		private CallExpression BindLiftedUnaryOperator(BoundExpression argument, TypeSymbol argumentType, MethodPropertyWithInstance method)
		{
			TypeSymbol nonNullableType = argumentType.StripNullable();
			// The argument is left alone only if it is already nullable and its underlying type
			// converts to the operand type without user-defined conversions; otherwise it is
			// converted to argumentType.
			if (!(argument.Type is NullableTypeSymbol) || !CanConvertWithFlags(argument.Type.StripNullable(), nonNullableType, ConversionFlags.NoUserDefined))
			{
				argument = ConvertTo(argument, argumentType);
			}
			TypeSymbol resultType = TypeManager.SubstituteType(method.Method().ReturnType, method.OwnerType());
			// A lifted operator must yield a nullable value, so a return type such as int becomes
			// int?, while an already nullable return type is kept.
			if (!(resultType is NullableTypeSymbol))
			{
				resultType = TypeManager.GetNullable(resultType);
			}
			BoundExpression nonLiftedArgument = CastTo(argument, nonNullableType);
			MemberGroupExpression group = ExpressionFactory.CreateMemberGroup(null, method);
			CallExpression call = ExpressionFactory.CreateCall(CallFlags.NullableLifted, resultType, argument, group, null);
			call.MethodWithInstance = new MethodWithInstance(method);
			call.NullableLiftKind = NullableLiftKind.UserDefinedUnary;
			CallExpression nonLiftedCall = BindUserDefinedUnaryCall(nonLiftedArgument, nonNullableType, method);
			// The non-lifted call's result is cast to the nullable result type and stored on the
			// lifted call.
			call.CastOfNonLiftedResult = CastWithFlags(nonLiftedCall, resultType, ConversionFlags.None);
			return call;
		}

		private GroupToArgumentsBinderResult BindMethodGroupToArguments(BindFlags flags, MemberGroupExpression group, BoundExpression arguments, int argumentCount, NamedArgumentKind namedKind)
		{
			// Two ArgumentInfos are filled identically from the same arguments and passed to the
			// binder as separate objects.
			ArgumentInfos argumentInfos = new ArgumentInfos { Count = argumentCount };
			FillArgumentInfos(argumentInfos, arguments);
			ArgumentInfos unexpandedInfos = new ArgumentInfos { Count = argumentCount };
			FillArgumentInfos(unexpandedInfos, arguments);
			GroupToArgumentsBinder binder = new GroupToArgumentsBinder(this, flags, group, argumentInfos, unexpandedInfos, namedKind);
			binder.Bind();
			return binder.GetResults();
		}

		internal CallOrPropertyExpression BindToMethodGroup(BindFlags flags, MemberGroupExpression group, BoundExpression arguments)
		{
			int argumentCount = CountArguments(arguments);
			NamedArgumentKind namedKind = FindNamedArguments(arguments);
			MethodPropertyWithInstance best = BindMethodGroupToArguments(flags, group, arguments, argumentCount, namedKind).BestResult;
			// Property groups such as indexers go through property binding with the chosen
			// candidate; every other group is bound as a method call.
			if (group.SymbolKind == SymbolKind.Property)
			{
				return BindToProperty(group.OptionalObject, new PropertyWithType(best), flags, arguments, group);
			}
			return BindToMethod(new MethodWithInstance(best), arguments, group, (MemberLookupFlags)group.Flags);
		}

		/// <summary>
		/// Walks the right-nested ExpressionList, where each node holds First and Rest and the last
		/// element is not a list. For (a, x: 1, y: 2) the result is Trailing, for (x: 1, a) it is
		/// NonTrailing, and with no named argument, including null input, it is None.
		/// </summary>
		private static NamedArgumentKind FindNamedArguments(BoundExpression arguments)
		{
			BoundExpression argument;
			BoundExpression remaining = arguments;
			while (remaining != null)
			{
				if (remaining is ExpressionList list)
				{
					argument = list.First;
					remaining = list.Rest;
				}
				else
				{
					argument = remaining;
					remaining = null;
				}
				// After the first named argument, any later positional argument makes the named
				// arguments non-trailing.
				if (argument is NamedArgumentExpression)
				{
					while (remaining != null)
					{
						if (remaining is ExpressionList rest)
						{
							argument = rest.First;
							remaining = rest.Rest;
						}
						else
						{
							argument = remaining;
							remaining = null;
						}
						if (!(argument is NamedArgumentExpression))
						{
							return NamedArgumentKind.NonTrailing;
						}
					}
					return NamedArgumentKind.Trailing;
				}
			}
			return NamedArgumentKind.None;
		}

		private static RuntimeBinderException BadOperatorTypesError(BoundExpression operand1, BoundExpression operand2)
		{
			// The operator name comes from operand1's ErrorString; a null operand2 selects the
			// unary-operand error.
			string operatorName = operand1.ErrorString;
			if (operand2 != null)
			{
				return ErrorHandling.Error(ErrorCode.BadBinaryOperands, operatorName, operand1.Type, operand2.Type);
			}
			return ErrorHandling.Error(ErrorCode.BadUnaryOperand, operatorName, operand1.Type);
		}

		private static ErrorCode GetStandardLvalueError(LvalueCheckKind kind)
		{
			// Only Increment has its own message; every other kind reports the assignment error.
			if (kind != LvalueCheckKind.Increment)
			{
				return ErrorCode.AssignmentLvalueExpected;
			}
			return ErrorCode.IncrementLvalueExpected;
		}

		private void CheckPropertyLvalue(PropertyExpression property)
		{
			TypeSymbol objectType = null;
			if (property.OptionalObject != null)
			{
				objectType = property.OptionalObject.Type;
			}
			CheckPropertyAccess(property.Setter, property.PropertyWithType, objectType);
		}

		private void CheckPropertyAccess(MethodWithType accessor, PropertyWithType property, TypeSymbol objectType)
		{
			// NoAccess means the accessor cannot be reached at all. NoAccessThrough means it is
			// protected and is being reached through an object type that the access context does
			// not allow.
			AccessResult result = AccessChecker.CheckAccess(accessor.Method(), accessor.OwnerType(), epxhfg, objectType);
			if (result == AccessResult.NoAccess)
			{
				throw ErrorHandling.Error(accessor.Method().IsAccessor() ? ErrorCode.InaccessibleAccessor : ErrorCode.InaccessibleMember, property);
			}
			if (result == AccessResult.NoAccessThrough)
			{
				throw ErrorHandling.Error(ErrorCode.BadProtectedAccess, property, objectType, (Symbol)epxhfg);
			}
		}

		private void CheckLvalue(BoundExpression expression, LvalueCheckKind kind)
		{
			// An lvalue still fails if it is a property whose setter is not accessible from here.
			if (ExpressionHelpers.IsLvalue(expression))
			{
				if (expression is PropertyExpression property)
				{
					CheckPropertyLvalue(property);
				}
				return;
			}
			// Non-lvalues get a specific error for read-only fields and properties, and otherwise
			// a generic one chosen by kind.
			switch (expression.Kind)
			{
				case ExpressionKind.Field:
					FieldExpression field = (FieldExpression)expression;
					throw ErrorHandling.Error(field.FieldWithType.Field().IsStatic ? ErrorCode.ReadOnlyStaticField : ErrorCode.ReadOnlyField);
				case ExpressionKind.Property:
					PropertyExpression readOnlyProperty = (PropertyExpression)expression;
					throw ErrorHandling.Error(ErrorCode.ReadOnlyProperty, readOnlyProperty.PropertyWithType);
				default:
					throw ErrorHandling.Error(GetStandardLvalueError(kind));
			}
		}

		private static void CheckUnsafeSignature(MethodWithInstance method)
		{
			MethodSymbol symbol = method.Method();
			// A null return type ends the check early, so no parameter types are checked either.
			if (symbol.ReturnType == null)
			{
				return;
			}
			EnsureSafeType(symbol.ReturnType);
			TypeSymbol[] parameterTypes = symbol.Parameters.Items;
			for (int i = 0; i < parameterTypes.Length; i++)
			{
				EnsureSafeType(parameterTypes[i]);
			}
		}

		private static void GetPropertyAccessors(PropertyWithType property, out MethodWithType getter, out MethodWithType setter)
		{
			PropertySymbol symbol = property.Property();
			// A missing accessor is represented by a default MethodWithType, not by null.
			getter = symbol.Getter != null ? new MethodWithType(symbol.Getter, property.OwnerType()) : new MethodWithType();
			setter = symbol.Setter != null ? new MethodWithType(symbol.Setter, property.OwnerType()) : new MethodWithType();
			if (symbol.ReturnType != null)
			{
				EnsureSafeType(symbol.ReturnType);
			}
		}

		private BoundExpression AdjustMemberObject(SymbolWithType member, BoundExpression obj)
		{
			// If the member is static, an object flagged as a type name is silently dropped and
			// any other object is an error. If the member is an instance member with no object, it
			// is an error.
			bool isMatchingStatic = IsMatchingStatic(member, obj);
			bool isStatic = member.Symbol.IsStaticMember;
			if (!isMatchingStatic)
			{
				if (isStatic)
				{
					if ((obj.Flags & ExpressionFlags.TypeName) != 0)
					{
						return null;
					}
					throw ErrorHandling.Error(ErrorCode.ObjectProhibited, member);
				}
				throw ErrorHandling.Error(ErrorCode.ObjectRequired, member);
			}
			if (isStatic)
			{
				return null;
			}
			// Constructors keep their object as is, without conversion.
			if (member.Symbol is MethodSymbol && member.Method().IsConstructor())
			{
				return obj;
			}
			if (obj == null)
			{
				return null;
			}
			TypeSymbol objectType = obj.Type;
			// For a nullable receiver, the underlying type is used for the conversion check unless
			// it is already the member's owner type.
			if (objectType is NullableTypeSymbol nullable)
			{
				AggregateTypeSymbol underlying = nullable.GetUnderlyingType();
				if ((object)underlying != member.OwnerType())
				{
					objectType = underlying;
				}
			}
			if (objectType is TypeParameterSymbol || objectType is AggregateTypeSymbol)
			{
				// The receiver is converted to the owner type without user-defined conversions,
				// for example from a derived class to the base that declares the member.
				obj = ConvertWithFlags(obj, member.OwnerType(), ConversionFlags.NoUserDefined);
			}
			return obj;
		}

		/// <summary>
		/// A constructor matches only when it is non-static, whatever obj is. A static member
		/// matches with no object, or with one flagged SameNameType. An instance member matches
		/// whenever an object is present.
		/// </summary>
		private static bool IsMatchingStatic(SymbolWithType member, BoundExpression obj)
		{
			if (member.Symbol is MethodSymbol method && method.IsConstructor())
			{
				return !method.IsStatic;
			}
			if (member.Symbol.IsStaticMember)
			{
				if (obj == null)
				{
					return true;
				}
				return (obj.Flags & ExpressionFlags.SameNameType) != 0;
			}
			return obj != null;
		}

		private void FixupCallArguments(CallOrPropertyExpression call, TypeSymbol objectType)
		{
			BoundExpression arguments = call.Arguments;
			SymbolWithType member = call.GetMemberWithType();
			MethodOrPropertySymbol symbol = member.Symbol as MethodOrPropertySymbol;
			// Only method calls supply type arguments; property accesses pass null.
			TypeArray typeArguments = call is CallExpression callExpression ? callExpression.MethodWithInstance.TypeArguments : null;
			AdjustArguments(objectType, member.OwnerType(), symbol, typeArguments, arguments, out BoundExpression newArguments);
			call.Arguments = newArguments;
		}
	}
}

/*
 * Binds call arguments and picks types for a call's argument list. BindCallArguments collects the
 * call's target method and any explicit type arguments, hands them to BindArguments, and stores
 * the bound result back on the call. FindCommonType tries candidate special types in table order
 * and returns the first one that every value converts to. SetArguments flattens a Head/Tail
 * argument chain into the invocation's argument list and type list. TryExpandParameterTypes builds
 * the per-argument parameter types when a trailing array parameter has to cover extra arguments.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal partial struct ArgumentBinder
    {
        private void BindCallArguments(CallExpression call, TypeSymbol receiverType)
        {
            Expression arguments = call.Arguments;
            MemberReference target = call.GetTarget();
            // `as` gives null when the target is not a method, and that null is passed on to
            // BindArguments.
            MethodSymbol method = target.Member as MethodSymbol;
            // Only generic calls carry explicit type arguments; for any other call this stays
            // null.
            TypeList typeArguments = call is GenericCallExpression genericCall ? genericCall.GenericName.TypeArguments : null;

            BindArguments(receiverType, target.GetContainingType(), method, typeArguments, arguments, out Expression boundArguments);
            // The call's own arguments are replaced by the bound form, so later passes see the
            // converted arguments.
            call.Arguments = boundArguments;
        }

        internal TypeSymbol FindCommonType(Expression values)
        {
            SpecialType[] candidates = vyenoz;
            // The order of the vyenoz table sets the preference: the earlier a type appears, the
            // more likely it is to be chosen.
            for (int index = EncodedConstants.GetInt32(1); index < candidates.Length; index += EncodedConstants.GetInt32(0))
            {
                TypeSymbol candidateType = GetSpecialType(candidates[index]);
                bool fitsAll = true;
                // The check stops at the first value that cannot convert. An empty values list
                // leaves fitsAll true, so the first candidate examined is returned.
                foreach (Expression value in ExpressionList.Enumerate(values))
                {
                    if (!CanConvert(value, candidateType))
                    {
                        fitsAll = false;
                        break;
                    }
                }

                if (fitsAll)
                {
                    return candidateType;
                }
            }

            // This fallback is used only when no candidate in the table accepts every value.
            return GetSpecialType((SpecialType)EncodedConstants.GetInt32(5));
        }

        internal static void SetArguments(InvocationInfo invocation, Expression arguments)
        {
            // The array is sized from invocation.ArgumentCount, so a chain longer than that count
            // throws when indexed.
            TypeSymbol[] argumentTypes = new TypeSymbol[invocation.ArgumentCount];
            invocation.Arguments = new List<Expression>();
            int index = EncodedConstants.GetInt32(1);
            Expression remaining = arguments;

            // The chain nests to the right. Head is one argument and Tail holds the rest, and a
            // final node that is not a list is the last argument. A null chain produces empty
            // lists.
            while (remaining != null)
            {
                Expression current;
                if (remaining is ListExpression list)
                {
                    current = list.Head;
                    remaining = list.Tail;
                }
                else
                {
                    current = remaining;
                    remaining = null;
                }

                argumentTypes[index] = current.Type;
                invocation.Arguments.Add(current);
                index += EncodedConstants.GetInt32(0);
            }

            invocation.ArgumentTypes = TypeList.Create(argumentTypes);
        }

        private static bool TryExpandParameterTypes(TypeList parameterTypes, int argumentCount, out TypeList expandedTypes)
        {
            TypeSymbol[] types;
            if (argumentCount < parameterTypes.Count - EncodedConstants.GetInt32(0))
            {
                types = new TypeSymbol[parameterTypes.Count - EncodedConstants.GetInt32(0)];
                parameterTypes.CopyTo(EncodedConstants.GetInt32(1), parameterTypes.Count - EncodedConstants.GetInt32(0), types);
                expandedTypes = TypeList.Create(types);
                return EncodedConstants.GetInt32(0) != 0;
            }

            types = new TypeSymbol[argumentCount];
            TypeSymbol lastType = parameterTypes[parameterTypes.Count - EncodedConstants.GetInt32(0)];
            parameterTypes.CopyTo(EncodedConstants.GetInt32(1), parameterTypes.Count - EncodedConstants.GetInt32(0), types);

            // If the last parameter is not an array, no expanded form exists and expandedTypes is
            // null.
            if (!(lastType is ArrayTypeSymbol arrayType))
            {
                expandedTypes = null;
                return EncodedConstants.GetInt32(1) != 0;
            }

            TypeSymbol elementType = arrayType.ElementType;
            // Each slot left over after the copied parameter types gets the array's element type,
            // so the extra arguments are checked against the element type.
            for (int index = parameterTypes.Count - EncodedConstants.GetInt32(0); index < argumentCount; index += EncodedConstants.GetInt32(0))
            {
                types[index] = elementType;
            }

            expandedTypes = TypeList.Create(types);
            return EncodedConstants.GetInt32(0) != 0;
        }

        public static bool IsApplicable(MethodSymbol method, bool checkConstraints)
        {
            // An unconstructed generic method gets a fixed answer before any constraint check.
            if (method.IsGeneric && !method.IsConstructed)
            {
                return EncodedConstants.GetInt32(1) != 0;
            }

            if (checkConstraints)
            {
                return method.CheckConstraints();
            }

            return EncodedConstants.GetInt32(0) != 0;
        }

        private static bool IsConstantConvertible(ConstantExpression constant, TypeSymbol targetType)
        {
            return IsConstantConvertible(constant, targetType, EncodedConstants.GetInt32(1) != 0);
        }

        private static Name GetOperatorName(OperatorKind kind)
        {
            // The kind is offset into the vyenpa table, so it must fall within the range that
            // table covers.
            return NameTable.Get(vyenpa[(int)kind - EncodedConstants.GetInt32(382)]);
        }

        private static void EnsureValidType(TypeSymbol type)
        {
            // A type that is missing or marked as an error stops binding with an exception instead
            // of propagating further.
            if (type == null || type.IsError())
            {
                throw ErrorFactory.Create((ErrorCode)EncodedConstants.GetInt32(1082), Array.Empty<ErrorArgument>());
            }
        }

        private Compilation Compilation
        {
            get
            {
                // Forwards to the compilation held by the ujgmko field.
                return ujgmko.Compilation;
            }
        }

        private static SequenceExpression CreateSequence(Expression expression)
        {
            return ExpressionFactory.CreateSequence(expression);
        }

        private static PairExpression CreatePair(Expression first, Expression second)
        {
            return ExpressionFactory.CreatePair(first, second);
        }
    }
}

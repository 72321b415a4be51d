/*
 * Reflection helpers that decide whether two members are the same method, constructor or property,
 * even when one comes from a constructed generic type and the other from its definition, plus an
 * error handler that turns a call into an exception. IsEquivalentTo compares names, declaring type
 * definitions and signatures, and hands type comparison to TypesMatch, which resolves generic
 * parameters through MatchesGenericArgument. IsSameMetadataMember first requires both members to
 * be in the same module and then calls the static memberComparer delegate. The first call through
 * that delegate replaces the shared field with either a compiled MetadataToken comparison or an
 * IsEquivalentTo fallback, so later calls skip the setup.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using IronXL.Extensions;

namespace IronXL.Extensions
{
    /// <summary>
    /// Every mbchjs call throws a HandlerErrorException built from thh.lueqct, so this handler
    /// never returns normally.
    /// </summary>
    internal sealed class ThrowingErrorHandler : yexohg
    {
        public override void mbchjs(yexohh thh)
        {
            throw new HandlerErrorException(thh.lueqct);
        }
    }

    /// <summary>
    /// Has the same constructor shape as ExtensionsException; the serialization constructor throws
    /// PlatformNotSupportedException after the base call, so instances cannot be rebuilt that way.
    /// </summary>
    internal sealed class HandlerErrorException : Exception
    {
        public HandlerErrorException() : base() { }
        public HandlerErrorException(string message) : base(message) { }
        public HandlerErrorException(string message, Exception innerException) : base(message, innerException) { }
        protected HandlerErrorException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { throw new System.PlatformNotSupportedException(); }
    }

    internal static class MemberInfoExtensions
    {
        /// <summary>
        /// Returns true only for constructed Nullable&lt;T&gt; types such as int?. The open
        /// Nullable&lt;&gt; definition is not constructed, so it yields false, as does every
        /// non-generic type.
        /// </summary>
        public static bool IsNullableType(this System.Type type)
        {
            if (type.IsConstructedGenericType)
            {
                return type.GetGenericTypeDefinition() == typeof(System.Nullable<>);
            }
            
            return false;
        }
            
        public static bool IsEquivalentTo(this System.Reflection.MemberInfo first, System.Reflection.MemberInfo second)
        {
            // Two nulls count as equivalent, but a null against a non-null member does not. This
            // lets the accessor checks below accept properties where both sides lack a getter or a
            // setter.
            if (first == null || second == null)
            {
                return first == null && second == null;
            }
            
            if (first.Equals(second))
            {
                return true;
            }
            
            if (first is System.Reflection.MethodInfo && second is System.Reflection.MethodInfo)
            {
                var firstMethod = first as System.Reflection.MethodInfo;
                var secondMethod = second as System.Reflection.MethodInfo;
                // A generic method never matches a non-generic one, even when the names agree.
                if (firstMethod.IsGenericMethod != secondMethod.IsGenericMethod)
                {
                    return false;
                }
                
                if (firstMethod.IsGenericMethod)
                {
                    // Both sides are reduced to their generic method definitions. For example,
                    // Select<int,string> and Select<long,bool> both become Select<TSource,TResult>
                    // and match at the equality check below.
                    firstMethod = firstMethod.GetGenericMethodDefinition();
                    if (firstMethod.GetGenericArguments().Length != secondMethod.GetGenericArguments().Length)
                    {
                        return false;
                    }
                    
                    secondMethod = secondMethod.GetGenericMethodDefinition();
                    if (firstMethod == secondMethod)
                    {
                        return true;
                    }
                }
                
                // Reached when the methods still differ, such as the same method seen on List<int>
                // and on List<T>. The comparison then checks the name, the declaring type
                // definition, the return type and each parameter type.
                if (firstMethod != secondMethod)
                {
                    if (firstMethod.Name != secondMethod.Name)
                    {
                        return false;
                    }
                    
                    if (!firstMethod.DeclaringType.HasSameDefinitionAs(secondMethod.DeclaringType))
                    {
                        return false;
                    }
                    
                    if (!firstMethod.ReturnType.TypesMatch(secondMethod.ReturnType, firstMethod, secondMethod))
                    {
                        return false;
                    }
                    
                    System.Reflection.ParameterInfo[] firstParameters, secondParameters;
                    if ((firstParameters = firstMethod.GetParameters()).Length != (secondParameters = secondMethod.GetParameters()).Length)
                    {
                        return false;
                    }
                    
                    // The parameter counts are equal here, so Zip pairs every parameter, and All
                    // is true only if each pair matches.
                    return firstParameters.Zip(secondParameters, (firstParameter, secondParameter) => ParametersMatch(firstParameter, secondParameter, firstMethod, secondMethod)).All(matches => matches);
                }
            }
            
            // Constructors are matched on their declaring type definition and parameter types
            // only; no name comparison is made.
            if (first is System.Reflection.ConstructorInfo && second is System.Reflection.ConstructorInfo)
            {
                var firstConstructor = first as System.Reflection.ConstructorInfo;
                var secondConstructor = second as System.Reflection.ConstructorInfo;
                if (firstConstructor != secondConstructor)
                {
                    if (!firstConstructor.DeclaringType.HasSameDefinitionAs(secondConstructor.DeclaringType))
                    {
                        return false;
                    }
                    
                    System.Reflection.ParameterInfo[] firstParameters, secondParameters;
                    if ((firstParameters = firstConstructor.GetParameters()).Length != (secondParameters = secondConstructor.GetParameters()).Length)
                    {
                        return false;
                    }
                    
                    return firstParameters.Zip(secondParameters, (firstParameter, secondParameter) => ParametersMatch(firstParameter, secondParameter, firstConstructor, secondConstructor)).All(matches => matches);
                }
            }
            
            if (first is System.Reflection.PropertyInfo && second is System.Reflection.PropertyInfo)
            {
                var firstProperty = first as System.Reflection.PropertyInfo;
                var secondProperty = second as System.Reflection.PropertyInfo;
                if (firstProperty != secondProperty)
                {
                    if (firstProperty.Name != secondProperty.Name)
                    {
                        return false;
                    }
                    
                    if (!firstProperty.DeclaringType.HasSameDefinitionAs(secondProperty.DeclaringType))
                    {
                        return false;
                    }
                    
                    if (!firstProperty.PropertyType.TypesMatch(secondProperty.PropertyType, firstProperty, secondProperty))
                    {
                        return false;
                    }
                    
                    // Accessors are compared recursively with nonpublic ones included. A property
                    // that has a getter on only one side fails here, because exactly one side is
                    // null.
                    if (!IsEquivalentTo(firstProperty.GetGetMethod(true), secondProperty.GetGetMethod(true)))
                    {
                        return false;
                    }
                    
                    return firstProperty.GetSetMethod(true).IsEquivalentTo(secondProperty.GetSetMethod(true));
                }
            }
            
            // Fields, events, nested types and pairs of different member kinds that failed the
            // Equals check end here as not equivalent.
            return false;
        }
            
        /// <summary>
        /// Only the parameter types are compared, not names, defaults or attributes. The owners are
        /// passed in so that generic parameters inside those types can be resolved.
        /// </summary>
        private static bool ParametersMatch(this System.Reflection.ParameterInfo first, System.Reflection.ParameterInfo second, System.Reflection.MethodBase firstOwner, System.Reflection.MethodBase secondOwner)
        {
            if (first == null || second == null)
            {
                return first == null && second == null;
            }
            
            if (first.Equals(second))
            {
                return true;
            }
            
            return TypesMatch(first.ParameterType, second.ParameterType, firstOwner, secondOwner);
        }
            
        /// <summary>
        /// A constructed generic type is treated as its definition, so List&lt;int&gt;,
        /// List&lt;string&gt; and List&lt;T&gt; all match, while List&lt;int&gt; and
        /// Dictionary&lt;int,int&gt; do not. A non-generic type is compared as it is.
        /// </summary>
        private static bool HasSameDefinitionAs(this System.Type first, System.Type second)
        {
            if (first == null || second == null)
            {
                return first == null && second == null;
            }
            
            if (first.Equals(second))
            {
                return true;
            }
            
            System.Type firstDefinition = first.IsConstructedGenericType ? first.GetGenericTypeDefinition() : first, secondDefinition = second.IsConstructedGenericType ? second.GetGenericTypeDefinition() : second;
            return firstDefinition.Equals(secondDefinition);
        }
            
        /// <summary>
        /// Equal types match at once. A generic parameter is resolved against the other side's
        /// actual arguments, and generic, array, by-ref and pointer types recurse into their parts.
        /// </summary>
        private static bool TypesMatch(this System.Type first, System.Type second, System.Reflection.MemberInfo firstOwner, System.Reflection.MemberInfo secondOwner)
        {
            if (first.Equals(second))
            {
                return true;
            }
            
            if (first.IsGenericParameter)
            {
                if (second.IsGenericParameter)
                {
                    // True when first is a type-level parameter of its owner's own declaring type,
                    // such as T on a member declared in List<T>.
                    if (first.DeclaringMethod == null && firstOwner.DeclaringType.Equals(first.DeclaringType))
                    {
                        if (second.DeclaringMethod == null && secondOwner.DeclaringType.Equals(second.DeclaringType))
                        {
                            // Both sides are type parameters of their owners' own declaring types,
                            // and the Equals check above already found them unequal, so the result
                            // is false.
                            return false;
                        }
                        
                        // Only first is an open parameter of its owner's type, so it is resolved
                        // against the arguments of second's owner.
                        return MatchesGenericArgument(first, second, secondOwner);
                    }
                    
                    if (second.DeclaringMethod == null && secondOwner.DeclaringType.Equals(second.DeclaringType))
                    {
                        return MatchesGenericArgument(second, first, firstOwner);
                    }
                    
                    // Both are method-level parameters, or parameters not declared on their
                    // owners' types, and are unequal, so they do not match.
                    return false;
                }
                
                return MatchesGenericArgument(first, second, secondOwner);
            }
            
            if (second.IsGenericParameter)
            {
                return MatchesGenericArgument(second, first, firstOwner);
            }
            
            // For IList<T> against IList<int>, the definitions and argument counts agree, so the
            // single pair T/int is compared recursively, which resolves T through the owner.
            System.Type[] firstArguments, secondArguments;
            if (first.IsGenericType && second.IsGenericType)
            {
                firstArguments = first.GetGenericArguments();
                secondArguments = second.GetGenericArguments();
                if (firstArguments.Length == secondArguments.Length && HasSameDefinitionAs(first, second))
                {
                    return firstArguments.Zip(secondArguments, (firstArgument, secondArgument) => TypesMatch(firstArgument, secondArgument, firstOwner, secondOwner)).All(matches => matches);
                }
            }
            else if (first.IsArray && second.IsArray)
            {
                // int[] and int[,] differ in rank and fail. Arrays of equal rank compare their
                // element types.
                if (first.GetArrayRank() == second.GetArrayRank())
                {
                    return TypesMatch(first.GetElementType(), second.GetElementType(), firstOwner, secondOwner);
                }
            }
            else if (first.IsByRef && second.IsByRef || first.IsPointer && second.IsPointer)
            {
                // ref T and T* recurse into the element type. Mixing a by-ref type with a pointer
                // fails, because both flags must be set on the same kind.
                return TypesMatch(first.GetElementType(), second.GetElementType(), firstOwner, secondOwner);
            }
            
            // Any other pairing is a mismatch, including generic types with different definitions
            // or argument counts, and a generic type against an array.
            return false;
        }
            
        /// <summary>
        /// Looks up the argument at genericParameter's position on owner. For example, T at
        /// position 0 against an owner declared in Dictionary&lt;string,int&gt; compares string
        /// with type.
        /// </summary>
        private static bool MatchesGenericArgument(this System.Type genericParameter, System.Type type, System.Reflection.MemberInfo owner)
        {
            if (genericParameter.DeclaringMethod != null)
            {
                // A method-level parameter cannot be resolved against a property or any other
                // owner that is not a method.
                if (!(owner is System.Reflection.MethodBase method))
                {
                    return false;
                }
                
                int position = genericParameter.GenericParameterPosition;
                System.Type[] arguments = method.IsGenericMethod ? method.GetGenericArguments() : null;
                // A non-generic owner method, or a position past the end of its argument list,
                // gives false rather than an index error.
                if (arguments != null && arguments.Length > position)
                {
                    return arguments[position].Equals(type);
                }
                
                return false;
            }
            else
            {
                // Type-level parameters use the arguments of the owner's declaring type. If that
                // type has no argument at this position, the array indexer throws
                // IndexOutOfRangeException.
                return owner.DeclaringType.GetGenericArguments()[genericParameter.GenericParameterPosition].Equals(type);
            }
        }
        
        /// <summary>
        /// Members from different modules are never the same here. Within one module, the check
        /// goes through memberComparer, whose first call picks the strategy used from then on.
        /// </summary>
        public static bool IsSameMetadataMember(this System.Reflection.MemberInfo first, System.Reflection.MemberInfo second)
        {
            if (first.Module.Equals(second.Module))
            {
                return memberComparer.Invoke(first, second);
            }
            
            return false;
        }
        
        /// <summary>
        /// The initial lambda runs only until it assigns a replacement to this field, so its
        /// reflection and compilation cost is paid once.
        /// </summary>
        private static System.Func<System.Reflection.MemberInfo, System.Reflection.MemberInfo, bool> memberComparer = (first, second) =>
        {
            try
            {
                var memberType = typeof(System.Reflection.MemberInfo);
                // Looks up the int MetadataToken property with no index parameters; the lambda
                // built below reads it from both members and compares the two values with ==.
                var tokenProperty = memberType.GetProperty("MetadataToken", typeof(int), System.Array.Empty<System.Type>());
                if (tokenProperty != null && tokenProperty.CanRead)
                {
                    var firstParameter = Expression.Parameter(memberType);
                    var secondParameter = Expression.Parameter(memberType);
                    var body = Expression.Equal(Expression.Property(firstParameter, tokenProperty), Expression.Property(secondParameter, tokenProperty));
                    // Any exception while building or compiling the expression drops into the
                    // empty catch and then into the fallback below.
                    var compiled = Expression.Lambda<Func<System.Reflection.MemberInfo, System.Reflection.MemberInfo, bool>>(body, firstParameter, secondParameter).Compile();
                    // The field is replaced before the first result is computed, so later calls
                    // through IsSameMetadataMember run the compiled token comparison directly.
                    memberComparer = compiled;
                    var result = compiled(first, second);
                    return result;
                }
            }
            catch
            {
            }
            
            // Reached when the property is missing or unreadable, or when setup threw. From then
            // on, comparisons use the structural IsEquivalentTo check instead of metadata tokens.
            Func<System.Reflection.MemberInfo, System.Reflection.MemberInfo, bool> fallback = (left, right) => IsEquivalentTo(left, right);
            memberComparer = fallback;
            return fallback(first, second);
        };
    }
}

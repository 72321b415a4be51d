/*
 * Provides reflection helpers that find the name of a type's indexer and decide whether two
 * reflected members describe the same or an equivalent definition. HasSameMetadataDefinitionAs
 * first requires both members to come from one module, then calls a cached delegate that picks its
 * own implementation on first use. IsEquivalentTo compares methods, constructors and properties by
 * shape, and passes parameter and type comparison to private helpers that map generic parameters
 * onto the other member's generic arguments. The cached delegate field is the only state the
 * helpers share.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
namespace AlleNo.Extensions
{
    internal static class ReflectionExtensions
    {
        /// <summary>
        /// Returns the DefaultMemberAttribute name only when it names an indexer property. For
        /// interfaces it then checks each interface from GetInterfaces in order, and the first
        /// match wins. It returns null when nothing matches.
        /// </summary>
        public static string GetDefaultMemberName(this Type type)
        {
            string name = GetIndexerName(type);
            if (name != null)
            {
                return name;
            }
            // The inherited interfaces are searched here because an interface's own attribute
            // lookup does not reach its base interfaces.
            if (type.IsInterface)
            {
                Type[] interfaces = type.GetInterfaces();
                for (int i = 0; i < interfaces.Length; i++)
                {
                    name = GetIndexerName(interfaces[i]);
                    if (name != null)
                    {
                        return name;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Starts as a probing lambda. On the first call it chooses an implementation, stores it in
        /// this field so later calls skip probing, and returns that implementation's answer for the
        /// first pair. It tries a method named EqualsByData taking one MemberInfo, then a compiled
        /// MetadataToken comparison, then IsEquivalentTo if anything throws.
        /// </summary>
        private static Func<MemberInfo, MemberInfo, bool> sameMetadataDefinition = (MemberInfo first, MemberInfo second) =>
        {
            try
            {
                var linqInvokeMethod = typeof(MemberInfo).GetMethod("EqualsByData", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(MemberInfo) }, null);
                if (linqInvokeMethod != null)
                {
                    // Creating a Func from an instance method gives an open-instance delegate, so
                    // the first argument becomes the receiver.
                    Func<MemberInfo, MemberInfo, bool> invokeDel = (Func<MemberInfo, MemberInfo, bool>)linqInvokeMethod.CreateDelegate(typeof(Func<MemberInfo, MemberInfo, bool>));
                    try
                    {
                        // The delegate is cached only after a call succeeds, so if it throws, the
                        // probe falls through to the token path for this pair.
                        bool result = invokeDel(first, second);
                        sameMetadataDefinition = invokeDel;
                        return result;
                    }
                    catch { }
                }
                // The lookup requires an int property with no index parameters, which excludes any
                // indexer overload.
                PropertyInfo property = typeof(MemberInfo).GetProperty("MetadataToken", typeof(int), Array.Empty<Type>());
                if (property != null && property.CanRead)
                {
                    var param1 = Expression.Parameter(typeof(MemberInfo));
                    var param2 = Expression.Parameter(typeof(MemberInfo));

                    // Equal tokens identify one definition only within a single module, which is
                    // why HasSameMetadataDefinitionAs checks the module first.
                    var exprEquals = Expression.Equal(Expression.Property(param1, property), Expression.Property(param2, property));
                    Func<MemberInfo, MemberInfo, bool> invokeDel = Expression.Lambda<Func<MemberInfo, MemberInfo, bool>>(exprEquals, param1, param2).Compile();

                    sameMetadataDefinition = invokeDel;// put helper in cache for next time
                    return invokeDel(first, second);
                }
            }
            catch { }
            {
                // This last resort is also cached, so every later call uses structural
                // equivalence.
                Func<MemberInfo, MemberInfo, bool> fallback = (MemberInfo left, MemberInfo right) => IsEquivalentTo(left, right);
                sameMetadataDefinition = fallback;
                return fallback(first, second);
            }
        }
            ;
        /// <summary>
        /// Members from different modules are never reported as the same definition. Both arguments
        /// must be non-null, because Module is read from each.
        /// </summary>
        public static bool HasSameMetadataDefinitionAs(this MemberInfo mi1, MemberInfo mi2)
        {
            if (mi1.Module.Equals(mi2.Module))
            {
                return sameMetadataDefinition(mi1, mi2);
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Returns true when both members are null or when Equals holds. Otherwise only method,
        /// constructor and property pairs can match, and any other member kind returns false.
        /// </summary>
        public static bool IsEquivalentTo(this MemberInfo first, MemberInfo second)
        {
            if (first == null && second == null)
            {
                return true;
            }
            if (first == null || second == null)
            {
                return false;
            }
            if (first.Equals(second))
            {
                return true;
            }
            var firstAsMethodInfo = first as MethodInfo;
            if (firstAsMethodInfo != null)
            {
                var secondAsMethodInfo = second as MethodInfo;
                if (secondAsMethodInfo == null || firstAsMethodInfo.IsGenericMethod != secondAsMethodInfo.IsGenericMethod)
                {
                    return false;
                }
                // Generic methods are compared through their definitions. Identical definitions
                // return true at once, and otherwise the two definitions must have the same number
                // of type parameters.
                if (firstAsMethodInfo.IsGenericMethod)
                {
                    firstAsMethodInfo = firstAsMethodInfo.GetGenericMethodDefinition();
                    secondAsMethodInfo = secondAsMethodInfo.GetGenericMethodDefinition();
                    if (firstAsMethodInfo.Equals(secondAsMethodInfo))
                    {
                        return true;
                    }
                    if (firstAsMethodInfo.GetGenericArguments().Length != secondAsMethodInfo.GetGenericArguments().Length)
                    {
                        return false;
                    }
                }
                // The declaring types only need to share a generic definition, so Foo on List<int>
                // can match Foo on List<T>. The return and parameter types are compared with
                // generic parameters resolved against the other method.
                if (firstAsMethodInfo != secondAsMethodInfo && firstAsMethodInfo.CallingConvention == secondAsMethodInfo.CallingConvention && firstAsMethodInfo.Name == secondAsMethodInfo.Name && firstAsMethodInfo.DeclaringType.GenericDefinitionsEqual(secondAsMethodInfo.DeclaringType) && firstAsMethodInfo.ReturnType.TypesEquivalent(secondAsMethodInfo.ReturnType, firstAsMethodInfo, secondAsMethodInfo))
                {
                    return firstAsMethodInfo.ParametersEquivalent(secondAsMethodInfo);
                }
                return false;
            }
            var firstAsConstructorInfo = first as ConstructorInfo;
            if (firstAsConstructorInfo != null)
            {
                var secondAsConstructorInfo = second as ConstructorInfo;
                // Constructors skip the name and return-type checks but otherwise apply the same
                // rules as methods.
                if (secondAsConstructorInfo != null && firstAsConstructorInfo != secondAsConstructorInfo && firstAsConstructorInfo.CallingConvention == secondAsConstructorInfo.CallingConvention && firstAsConstructorInfo.DeclaringType.GenericDefinitionsEqual(secondAsConstructorInfo.DeclaringType))
                {
                    return firstAsConstructorInfo.ParametersEquivalent(secondAsConstructorInfo);
                }
                return false;
            }
            var firstAsPropertyInfo = first as PropertyInfo;
            var secondAsPropertyInfo = second as PropertyInfo;
            // If neither property has a getter, both GetGetMethod results are null, and
            // IsEquivalentTo treats two nulls as equivalent. The same holds for the setter check,
            // whose result is returned.
            if (firstAsPropertyInfo == null || secondAsPropertyInfo == null || firstAsPropertyInfo == secondAsPropertyInfo || firstAsPropertyInfo.Name != secondAsPropertyInfo.Name || !firstAsPropertyInfo.DeclaringType.GenericDefinitionsEqual(secondAsPropertyInfo.DeclaringType) || !firstAsPropertyInfo.PropertyType.TypesEquivalent(secondAsPropertyInfo.PropertyType, firstAsPropertyInfo, secondAsPropertyInfo) || !firstAsPropertyInfo.GetGetMethod(true).IsEquivalentTo(secondAsPropertyInfo.GetGetMethod(true)))
            {
                return false;
            }
            return firstAsPropertyInfo.GetSetMethod(true).IsEquivalentTo(secondAsPropertyInfo.GetSetMethod(true));
        }
        /// <summary>
        /// Parameters are matched by position, so the same types in a different order are not
        /// equivalent.
        /// </summary>
        private static bool ParametersEquivalent(this MethodBase firstMethod, MethodBase secondMethod)
        {
            var firstParams = firstMethod.GetParameters();
            var secondParams = secondMethod.GetParameters();
            if (firstParams.Length != secondParams.Length)
            {
                return false;
            }
            for (int i = 0; i < firstParams.Length; i++)
            {
                if (!firstParams[i].ParameterEquivalent(secondParams[i], firstMethod, secondMethod))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Both methods are passed along so that a generic parameter on one side can be resolved
        /// against the other method's arguments.
        /// </summary>
        private static bool ParameterEquivalent(this ParameterInfo firstParam, ParameterInfo secondParam, MethodBase firstMethod, MethodBase secondMethod)
        {
            if (firstParam == null || secondParam == null)
            {
                return firstParam == null && secondParam == null;
            }
            if (firstParam.Equals(secondParam))
            {
                return true;
            }
            return firstParam.ParameterType.TypesEquivalent(secondParam.ParameterType, firstMethod, secondMethod);
        }
        /// <summary>
        /// Reduces any constructed generic type to its definition before comparing. For example,
        /// Dictionary&lt;int,string&gt; and Dictionary&lt;string,int&gt; both become
        /// Dictionary&lt;,&gt; and count as equal. Two types that are unequal and not constructed
        /// return false.
        /// </summary>
        private static bool GenericDefinitionsEqual(this Type firstType, Type secondType)
        {
            if (firstType == null && secondType == null)
            {
                return true;
            }
            if (firstType == null || secondType == null)
            {
                return false;
            }
            if (firstType.Equals(secondType))
            {
                return true;
            }
            if (!firstType.IsConstructedGenericType && !secondType.IsConstructedGenericType)
            {
                return false;
            }
            var aDef = firstType.IsConstructedGenericType ? firstType.GetGenericTypeDefinition() : firstType;
            var bDef = secondType.IsConstructedGenericType ? secondType.GetGenericTypeDefinition() : secondType;
            return aDef.Equals(bDef);
        }
        /// <summary>
        /// Recurses through generic arguments, array elements and by-ref or pointer element types.
        /// A generic parameter on one side matches a concrete type on the other when the other
        /// member's generic arguments hold that type at the parameter's position.
        /// </summary>
        private static bool TypesEquivalent(this Type firstType, Type secondType, MemberInfo firstMember, MemberInfo secondMember)
        {
            if (firstType.Equals(secondType))
            {
                return true;
            }
            if (firstType.IsGenericParameter)
            {
                if (secondType.IsGenericParameter)
                {
                    // When both sides are generic parameters, one side is mapped onto the other
                    // member only if exactly one of them is a type parameter of its own member's
                    // declaring type. Two parameters that both belong to their declaring types,
                    // and that failed Equals, are not equivalent.
                    if (firstType.DeclaringMethod == null && firstMember.DeclaringType.Equals(firstType.DeclaringType))
                    {
                        if (!(secondType.DeclaringMethod == null && secondMember.DeclaringType.Equals(secondType.DeclaringType)))
                        {
                            return GenericParameterMatches(firstType, secondType, secondMember);
                        }
                    }
                    else if (secondType.DeclaringMethod == null && secondMember.DeclaringType.Equals(secondType.DeclaringType))
                    {
                        return GenericParameterMatches(secondType, firstType, firstMember);
                    }
                    return false;
                }
                // For example, if the first type is T of List<T>.Add and the second is int from
                // List<int>.Add, position 0 of List<int>'s arguments is int, so the result is
                // true.
                return GenericParameterMatches(firstType, secondType, secondMember);
            }
            else if (secondType.IsGenericParameter)
            {
                return GenericParameterMatches(secondType, firstType, firstMember);
            }
            // Generic types with the same arity need a shared definition and pairwise-equivalent
            // arguments. A different arity falls through to the later checks.
            if (firstType.IsGenericType && secondType.IsGenericType)
            {
                var firstGenArgs = firstType.GetGenericArguments();
                var secondGenArgs = secondType.GetGenericArguments();
                if (firstGenArgs.Length == secondGenArgs.Length)
                {
                    if (firstType.GenericDefinitionsEqual(secondType))
                    {
                        return firstGenArgs.Zip(secondGenArgs, (a, b) => a.TypesEquivalent(b, firstMember, secondMember)).All(r => r);
                    }
                    return false;
                }
            }
            // Arrays must have the same rank, so int[] never matches int[,], and their element
            // types are then compared recursively.
            if (firstType.IsArray && secondType.IsArray)
            {
                if (firstType.GetArrayRank() == secondType.GetArrayRank())
                {
                    return firstType.GetElementType().TypesEquivalent(secondType.GetElementType(), firstMember, secondMember);
                }
                return false;
            }
            // Both types must be by-ref or both must be pointers. A by-ref type paired with a
            // pointer type is not equivalent.
            if (firstType.IsByRef && secondType.IsByRef || firstType.IsPointer && secondType.IsPointer)
            {
                return firstType.GetElementType().TypesEquivalent(secondType.GetElementType(), firstMember, secondMember);
            }
            return false;
        }
        /// <summary>
        /// A method-level parameter is resolved through the member's own method type arguments. The
        /// result is false when the member is not a method, is not generic, or has too few type
        /// arguments. A type-level parameter is resolved by indexing the member's declaring-type
        /// arguments.
        /// </summary>
        private static bool GenericParameterMatches(this Type genericParameter, Type type, MemberInfo member)
        {
            if (genericParameter.DeclaringMethod != null)
            {
                var methodAsMethodBase = member as MethodBase;
                if (methodAsMethodBase == null)
                {
                    return false;
                }
                var declaringMethod = methodAsMethodBase;
                var methodGenArgs = declaringMethod.IsGenericMethod ? declaringMethod.GetGenericArguments() : null;
                var argIdx = genericParameter.GenericParameterPosition;
                if (methodGenArgs != null && methodGenArgs.Length > argIdx)
                {
                    return methodGenArgs[argIdx].Equals(type);
                }
                return false;
            }
            return member.DeclaringType.GetGenericArguments()[genericParameter.GenericParameterPosition].Equals(type);
        }
        /// <summary>
        /// For example, [DefaultMember("Item")] together with an indexer named Item returns "Item".
        /// If the attribute names a method or a property without index parameters, the result is
        /// null. Both public and non-public instance properties are searched.
        /// </summary>
        private static string GetIndexerName(Type type)
        {
            var name = type.GetCustomAttribute<DefaultMemberAttribute>()?.MemberName;
            if (name == null)
            {
                return null;
            }
            if (type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Any(property => property.Name == name && property.GetIndexParameters().Length > 0))
            {
                return name;
            }
            return null;
        }
        /// <summary>
        /// Returns true only for closed forms such as int?. The open Nullable&lt;&gt; is not a
        /// constructed type, so it returns false.
        /// </summary>
        public static bool IsNullableType(this Type type) => type.IsConstructedGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>);
    }
}

/*
 * Builds and rewrites type descriptors. Array, pointer, by-reference, modified and
 * generic-instance types come from lookup-or-create calls on qqyqbe, so the same inputs give back
 * whatever instance that store already holds. Substitution walks a type by its qqyqbb kind and
 * replaces type parameters by position from a qqypyh map. It rebuilds a wrapper only when its
 * element comes back as a different object. Matching walks a pattern the same way and accepts a
 * parameter only where the map holds that exact object. Other helpers test whether a type contains
 * another type or parameter, choose the nearest type usable from a scope, and answer, with a
 * per-pair cache, whether one assembly's InternalsVisibleTo attributes name another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security;

namespace AlleNo.Extensions
{
    internal static class TypeSubstitution
    {
        /// <summary>
        /// Keyed by the ordered (source, target) pair, so (A, B) and (B, A) are separate entries.
        /// Entries are never removed, and a false stored after a SecurityException stays for later
        /// calls too.
        /// </summary>
        private static readonly Dictionary<(Assembly, Assembly), bool> internalsVisibleToCache = new Dictionary<(Assembly, Assembly), bool>();

        /// <summary>
        /// Grows only, so the entry at each index is the parameter created for that ordinal. It is
        /// shared by every GetIndexedTypeParameter call.
        /// </summary>
        private static readonly TypeParameterCache indexedTypeParameters = new TypeParameterCache();

        /// <summary>
        /// The store key folds single-dimension zero-based arrays to 0 and uses the rank for the
        /// rest. For example, an SZ array and a rank-1 general array of the same element get keys 0
        /// and 1, so they never share an entry. The rank is still passed to the constructor
        /// unchanged.
        /// </summary>
        public static qqyqar GetArrayType(qqyqaz elementType, int rank, bool isSzArray)
        {
            int key = isSzArray ? 0 : rank;
            qqyqar arrayType = qqyqbe.diosja(elementType, key);
            if (arrayType == null)
            {
                arrayType = new qqyqar(elementType, rank, isSzArray);
                qqyqbe.diosjb(elementType, key, arrayType);
            }
            return arrayType;
        }

        /// <summary>
        /// A null argument list is replaced by qqyqba.jycutp before the lookup, so the store key
        /// and the constructor never see null. The lookup is keyed on definition, declaring type
        /// and arguments together.
        /// </summary>
        public static qqyqap GetGenericInstance(qqypyi definition, qqyqap declaringType, qqyqba typeArguments)
        {
            if (typeArguments == null)
            {
                typeArguments = qqyqba.jycutp;
            }
            qqyqap instance = qqyqbe.diosiy(definition, declaringType, typeArguments);
            if (instance == null)
            {
                instance = new qqyqap(definition, typeArguments, declaringType);
                qqyqbe.diosiz(definition, declaringType, typeArguments, instance);
            }
            return instance;
        }

        /// <summary>
        /// The flat argument list holds the containing type's arguments first, then the
        /// definition's own ones. With outerCount 2, the outer arguments are read from offset 0 and
        /// the own arguments from offset 2. The containing type is constructed first, recursively,
        /// so every level of nesting gets its own constructed declaring type. An empty list
        /// short-circuits to definition.ylvdin() without building anything.
        /// </summary>
        public static qqyqap ConstructGenericInstance(qqypyi definition, qqyqba typeArguments)
        {
            if (typeArguments.exsekf == 0)
            {
                return definition.ylvdin();
            }
            qqypyi containingType = definition.ylvdiq();
            if (containingType == null)
            {
                return GetGenericInstance(definition, null, typeArguments);
            }
            int outerCount = containingType.ylvdjs().exsekf;
            qqyqba ownArguments = qqyqba.kpfqyw(definition.ylvdjq().exsekf, typeArguments, outerCount);
            qqyqba outerArguments = qqyqba.kpfqyw(outerCount, typeArguments, 0);
            qqyqap declaringType = ConstructGenericInstance(containingType, outerArguments);
            return GetGenericInstance(definition, declaringType, ownArguments);
        }

        /// <summary>
        /// Lookup-or-create through qqyqbe, keyed only on the element type.
        /// </summary>
        public static qqyqaw GetPointerType(qqyqaz elementType)
        {
            qqyqaw pointerType = qqyqbe.diosje(elementType);
            if (pointerType == null)
            {
                pointerType = new qqyqaw(elementType);
                qqyqbe.diosjf(elementType, pointerType);
            }
            return pointerType;
        }

        /// <summary>
        /// Same lookup-or-create pattern as GetPointerType, using the by-reference pair of qqyqbe
        /// calls.
        /// </summary>
        public static qqyqat GetByReferenceType(qqyqaz elementType)
        {
            qqyqat referenceType = qqyqbe.diosjg(elementType);
            if (referenceType == null)
            {
                referenceType = new qqyqat(elementType);
                qqyqbe.diosjh(elementType, referenceType);
            }
            return referenceType;
        }

        /// <summary>
        /// The required/optional flag is part of the key, so the two modifier flavours over one
        /// element are distinct instances.
        /// </summary>
        public static qqyqav GetModifiedType(qqyqaz elementType, bool isRequired)
        {
            qqyqav modifiedType = qqyqbe.diosjc(elementType, isRequired);
            if (modifiedType == null)
            {
                modifiedType = new qqyqav(elementType, isRequired);
                qqyqbe.diosjd(elementType, isRequired, modifiedType);
            }
            return modifiedType;
        }

        /// <summary>
        /// Delegates to GetSpecialType with the qqypwj value that qqytdz.bvtfwh(43) returns.
        /// </summary>
        public static qqypyi GetDefaultSpecialType()
        {
            return GetSpecialType((qqypwj)qqytdz.bvtfwh(43));
        }

        /// <summary>
        /// When the freshly built map reports gqcbvh, the type is returned as the same object and
        /// no walk happens.
        /// </summary>
        private static qqyqaz Substitute(qqyqaz type, qqyqba typeArguments, qqyqba methodArguments, bool keepOwnedMethodParameters)
        {
            qqypyh map = new qqypyh(typeArguments, methodArguments, keepOwnedMethodParameters);
            if (map.gqcbvh)
            {
                return type;
            }
            return SubstituteCore(type, map);
        }

        /// <summary>
        /// Only class-level arguments take part here: method arguments are null and owned method
        /// parameters are not kept.
        /// </summary>
        public static qqyqap SubstituteTypeArguments(qqyqap type, qqyqba typeArguments)
        {
            qqypyh map = new qqypyh(typeArguments, (qqyqba)null, false);
            if (map.gqcbvh)
            {
                return type;
            }
            return SubstituteGenericInstance(type, map);
        }

        private static qqyqaz Substitute(qqyqaz type, qqyqba typeArguments, qqyqba methodArguments)
        {
            return Substitute(type, typeArguments, methodArguments, false);
        }

        /// <summary>
        /// Copy-on-write. The scan runs until the first item whose substitution is a different
        /// object. Earlier items are copied as they are, and every later item is substituted. For
        /// [int, T, string] with T mapped to bool, index 1 triggers the copy and the result is
        /// [int, bool, string]. When nothing changes, the original list object comes back, which
        /// SubstituteGenericInstance detects by reference.
        /// </summary>
        public static qqyqba SubstituteAll(qqyqba types, qqypyh map)
        {
            if (types == null || types.exsekf == 0 || map == null || map.gqcbvh)
            {
                return types;
            }
            qqyqaz[] items = types.exsekg;
            for (int index = 0; index < items.Length; index++)
            {
                qqyqaz item = items[index];
                qqyqaz substituted = SubstituteCore(item, map);
                if ((object)item == (object)substituted)
                {
                    continue;
                }
                qqyqaz[] result = new qqyqaz[items.Length];
                Array.Copy(items, result, index);
                result[index] = substituted;
                for (index++; index < items.Length; index++)
                {
                    result[index] = SubstituteCore(items[index], map);
                }
                return qqyqba.kpfqyx(result);
            }
            return types;
        }

        /// <summary>
        /// The empty-list check avoids building a map. A map is still built when both argument
        /// lists are null, and the overload above then decides through gqcbvh.
        /// </summary>
        public static qqyqba SubstituteAll(qqyqba types, qqyqba typeArguments, qqyqba methodArguments)
        {
            if (types == null || types.exsekf == 0)
            {
                return types;
            }
            return SubstituteAll(types, new qqypyh(typeArguments, methodArguments, false));
        }

        public static qqyqba SubstituteAll(qqyqba types, qqyqba typeArguments)
        {
            return SubstituteAll(types, typeArguments, null);
        }

        /// <summary>
        /// uxmjmm is treated as the full flattened argument list. After substitution it is handed
        /// to ConstructGenericInstance, which splits it again so declaring types are rebuilt as
        /// well. An unchanged list (same object) returns the original instance.
        /// </summary>
        private static qqyqap SubstituteGenericInstance(qqyqap type, qqypyh map)
        {
            qqyqba arguments = type.uxmjmm;
            if (arguments.exsekf <= 0)
            {
                return type;
            }
            qqyqba substituted = SubstituteAll(arguments, map);
            if ((object)arguments == (object)substituted)
            {
                return type;
            }
            return ConstructGenericInstance(type.uxmjmi, substituted);
        }

        /// <summary>
        /// Each wrapper kind recurses into its element and compares the result by reference. Only a
        /// changed element causes a new wrapper, built through the same lookup-or-create helpers
        /// with the original rank, SZ flag or igvwpc flag. The four kinds xpkigt to xpkigw, and any
        /// unknown kind, pass through untouched.
        /// </summary>
        private static qqyqaz SubstituteCore(qqyqaz type, qqypyh map)
        {
            qqyqaz element;
            qqyqaz substituted;
            switch (type.xjnlhy)
            {
                case qqyqbb.xpkigs:
                    return SubstituteGenericInstance((qqyqap)type, map);
                case qqyqbb.xpkigt:
                case qqyqbb.xpkigu:
                case qqyqbb.xpkigv:
                case qqyqbb.xpkigw:
                    return type;
                case qqyqbb.xpkigx:
                    {
                        qqyqar arrayType = (qqyqar)type;
                        element = arrayType.pasfsk;
                        substituted = SubstituteCore(element, map);
                        if ((object)substituted == (object)element)
                        {
                            return type;
                        }
                        // Rank and the SZ flag are copied from the source array, so substitution
                        // never changes array shape.
                        return GetArrayType(substituted, arrayType.pasfsi, arrayType.pasfsj);
                    }
                case qqyqbb.xpkigy:
                    element = ((qqyqaw)type).ggarhm;
                    substituted = SubstituteCore(element, map);
                    if ((object)substituted != (object)element)
                    {
                        return GetPointerType(substituted);
                    }
                    return type;
                case qqyqbb.xpkigz:
                    {
                        qqyqav modifiedType = (qqyqav)type;
                        element = modifiedType.igvwpd;
                        substituted = SubstituteCore(element, map);
                        if ((object)substituted == (object)element)
                        {
                            return type;
                        }
                        return GetModifiedType(substituted, modifiedType.igvwpc);
                    }
                case qqyqbb.xpkiha:
                    element = ((qqyqat)type).woahmy;
                    substituted = SubstituteCore(element, map);
                    if ((object)substituted != (object)element)
                    {
                        return GetByReferenceType(substituted);
                    }
                    return type;
                case qqyqbb.xpkihb:
                    {
                        qqypzd parameter = ((qqyqbd)type).umqrgy;
                        int position = parameter.jgixtr();
                        // Parameters for which jgixtn() is true are resolved from pefgmh, and all
                        // others from pefgmg. In both tables a position past the end leaves the
                        // parameter itself in place.
                        if (parameter.jgixtn())
                        {
                            // With pefgmi set, a parameter whose pxlqzw is non-null is kept rather
                            // than replaced.
                            if (map.pefgmi && parameter.pxlqzw != null)
                            {
                                return type;
                            }
                            if (position < map.pefgmh.Length)
                            {
                                return map.pefgmh[position];
                            }
                            return type;
                        }
                        if (position >= map.pefgmg.Length)
                        {
                            return type;
                        }
                        return map.pefgmg[position];
                    }
                default:
                    return type;
            }
        }

        /// <summary>
        /// The Equals test runs before the map is built, so identical types match even when no
        /// arguments are supplied. After that, a map reporting gqcbvh cannot bind anything, so the
        /// result is false.
        /// </summary>
        public static bool Matches(qqyqaz type, qqyqaz pattern, qqyqba typeArguments, qqyqba methodArguments, bool keepOwnedMethodParameters)
        {
            if (type.Equals(pattern))
            {
                return true;
            }
            qqypyh map = new qqypyh(typeArguments, methodArguments, keepOwnedMethodParameters);
            if (map.gqcbvh)
            {
                return false;
            }
            return MatchesCore(type, pattern, map);
        }

        /// <summary>
        /// Checks run cheapest first: the same list object, Equals, then null or length mismatch,
        /// then the empty case. Only then is a map built, and this path always keeps owned method
        /// parameters. Elements are compared pairwise, and the first failure ends the loop.
        /// </summary>
        public static bool MatchesAll(qqyqba types, qqyqba patterns, qqyqba typeArguments, qqyqba methodArguments)
        {
            if ((object)types == (object)patterns)
            {
                return true;
            }
            if (types != null && types.Equals(patterns))
            {
                return true;
            }
            if (types == null || patterns == null || types.exsekf != patterns.exsekf)
            {
                return false;
            }
            if (types.exsekf == 0)
            {
                return true;
            }
            qqypyh map = new qqypyh(typeArguments, methodArguments, true);
            if (map.gqcbvh)
            {
                return false;
            }
            for (int index = 0; index < types.exsekf; index++)
            {
                if (!MatchesCore(types[index], patterns[index], map))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Wrapper kinds only check their shape here and then break out of the switch. The loop
        /// then steps both sides into their element type. For a pattern T[]* against int[]*, the
        /// pointer kinds agree, then the array rank and SZ flag agree, and finally T is checked
        /// against the map entry. Generic instances need the identical definition object and
        /// recurse per argument. A pattern parameter matches only when the type is the very object
        /// the map holds at its position.
        /// </summary>
        private static bool MatchesCore(qqyqaz type, qqyqaz pattern, qqypyh map)
        {
            while (true)
            {
                if ((object)type == (object)pattern || type.Equals(pattern))
                {
                    return true;
                }
                switch (pattern.xjnlhy)
                {
                    case qqyqbb.xpkigs:
                        {
                            qqyqap instance = type as qqyqap;
                            if (instance == null)
                            {
                                return false;
                            }
                            qqyqap patternInstance = (qqyqap)pattern;
                            if ((object)patternInstance.uxmjmi != (object)instance.uxmjmi)
                            {
                                return false;
                            }
                            for (int index = 0; index < patternInstance.uxmjmm.exsekf; index++)
                            {
                                if (!MatchesCore(instance.uxmjmm[index], patternInstance.uxmjmm[index], map))
                                {
                                    return false;
                                }
                            }
                            return true;
                        }
                    case qqyqbb.xpkigx:
                        {
                            qqyqar patternArray = (qqyqar)pattern;
                            qqyqar arrayType = type as qqyqar;
                            if (arrayType == null || arrayType.pasfsi != patternArray.pasfsi || arrayType.pasfsj != patternArray.pasfsj)
                            {
                                return false;
                            }
                            break;
                        }
                    case qqyqbb.xpkigy:
                    case qqyqbb.xpkiha:
                        // Pointers and by-references carry no extra shape, so equal kinds are
                        // enough before descending.
                        if (type.xjnlhy != pattern.xjnlhy)
                        {
                            return false;
                        }
                        break;
                    case qqyqbb.xpkigz:
                        {
                            qqyqav modifiedType = type as qqyqav;
                            if (modifiedType == null || modifiedType.igvwpc != ((qqyqav)pattern).igvwpc)
                            {
                                return false;
                            }
                            break;
                        }
                    case qqyqbb.xpkihb:
                        {
                            qqypzd parameter = ((qqyqbd)pattern).umqrgy;
                            int position = parameter.jgixtr();
                            if (parameter.jgixtn())
                            {
                                // Mirrors the keep rule in SubstituteCore: a kept parameter cannot
                                // stand for any other type, so the match fails.
                                if (map.pefgmi && parameter.pxlqzw != null)
                                {
                                    return false;
                                }
                                if (position < map.pefgmh.Length)
                                {
                                    return (object)type == (object)map.pefgmh[position];
                                }
                                return false;
                            }
                            if (position < map.pefgmg.Length)
                            {
                                return (object)type == (object)map.pefgmg[position];
                            }
                            return false;
                        }
                    default:
                        return false;
                }
                // Iterating here instead of recursing keeps deep wrapper chains from adding stack
                // frames.
                pattern = pattern.xjnlis;
                type = type.xjnlis;
            }
        }

        /// <summary>
        /// The whole type is compared first, so a generic instance equal to target is found
        /// directly. Otherwise only its arguments are searched and its definition is not. Wrapper
        /// kinds step down through xjnlis, and every other kind ends the search with false.
        /// </summary>
        public static bool ContainsType(qqyqaz type, qqyqaz target)
        {
            while (true)
            {
                if ((object)type == (object)target || type.Equals(target))
                {
                    return true;
                }
                switch (type.xjnlhy)
                {
                    case qqyqbb.xpkigs:
                        {
                            qqyqap instance = (qqyqap)type;
                            for (int index = 0; index < instance.uxmjmm.exsekf; index++)
                            {
                                if (ContainsType(instance.uxmjmm[index], target))
                                {
                                    return true;
                                }
                            }
                            return false;
                        }
                    case qqyqbb.xpkigx:
                    case qqyqbb.xpkigy:
                    case qqyqbb.xpkigz:
                    case qqyqbb.xpkiha:
                        type = type.xjnlis;
                        break;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// A null or empty typeParameters list makes any type parameter count as a hit. Otherwise
        /// the parameter's umqrhi ordinal selects one entry, and the parameter matches only if it
        /// is that very object. Unlike ContainsType, no equality test runs at each level.
        /// </summary>
        public static bool ContainsTypeParameter(qqyqaz type, qqyqba typeParameters)
        {
            while (true)
            {
                switch (type.xjnlhy)
                {
                    case qqyqbb.xpkigs:
                        {
                            qqyqap instance = (qqyqap)type;
                            for (int index = 0; index < instance.uxmjmm.exsekf; index++)
                            {
                                if (ContainsTypeParameter(instance.uxmjmm[index], typeParameters))
                                {
                                    return true;
                                }
                            }
                            return false;
                        }
                    case qqyqbb.xpkigx:
                    case qqyqbb.xpkigy:
                    case qqyqbb.xpkigz:
                    case qqyqbb.xpkiha:
                        type = type.xjnlis;
                        break;
                    case qqyqbb.xpkihb:
                        {
                            if (typeParameters == null || typeParameters.exsekf <= 0)
                            {
                                return true;
                            }
                            int ordinal = ((qqyqbd)type).umqrhi;
                            if (ordinal < typeParameters.exsekf)
                            {
                                return (object)type == (object)typeParameters[ordinal];
                            }
                            return false;
                        }
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// All special-type lookups in this class go through here to qqyqax.xeumlq.
        /// </summary>
        public static qqypyi GetSpecialType(qqypwj specialType)
        {
            return qqyqax.xeumlq(specialType);
        }

        /// <summary>
        /// Null maps are accepted here and treated like a map that reports gqcbvh.
        /// </summary>
        public static qqyqap SubstituteInstance(qqyqap type, qqypyh map)
        {
            if (map == null || map.gqcbvh)
            {
                return type;
            }
            return SubstituteGenericInstance(type, map);
        }

        /// <summary>
        /// Public entry for callers holding a ready map. It skips the walk for null or gqcbvh maps.
        /// </summary>
        public static qqyqaz Substitute(qqyqaz type, qqypyh map)
        {
            if (map == null || map.gqcbvh)
            {
                return type;
            }
            return SubstituteCore(type, map);
        }

        public static qqyqaz SubstituteInContext(qqyqaz type, qqyqap context)
        {
            return SubstituteInContext(type, context, null);
        }

        /// <summary>
        /// The context's full uxmjmm list serves as type arguments. A null context leaves only the
        /// method arguments.
        /// </summary>
        public static qqyqaz SubstituteInContext(qqyqaz type, qqyqap context, qqyqba methodArguments)
        {
            return Substitute(type, context != null ? context.uxmjmm : null, methodArguments);
        }

        /// <summary>
        /// A context that is not a qqyqap supplies no type arguments, so only method parameters can
        /// be substituted.
        /// </summary>
        public static qqyqaz SubstituteInTypeContext(qqyqaz type, qqyqaz context, qqyqba methodArguments)
        {
            qqyqap instance = context as qqyqap;
            qqyqba typeArguments = instance != null ? instance.uxmjmm : null;
            return Substitute(type, typeArguments, methodArguments);
        }

        public static qqyqba SubstituteAllInContext(qqyqba types, qqyqap context, qqyqba methodArguments)
        {
            return SubstituteAll(types, context != null ? context.uxmjmm : null, methodArguments);
        }

        public static qqyqba SubstituteAllInContext(qqyqba types, qqyqap context)
        {
            return SubstituteAllInContext(types, context, null);
        }

        /// <summary>
        /// Takes type arguments from the context the same way as SubstituteInTypeContext. Owned
        /// method parameters are not kept.
        /// </summary>
        private static bool MatchesInContext(qqyqaz type, qqyqaz pattern, qqyqaz context, qqyqba methodArguments)
        {
            qqyqap instance = context as qqyqap;
            qqyqba typeArguments = instance != null ? instance.uxmjmm : null;
            return Matches(type, pattern, typeArguments, methodArguments, false);
        }

        public static bool MatchesInContext(qqyqaz type, qqyqaz pattern, qqyqaz context)
        {
            return MatchesInContext(type, pattern, context, null);
        }

        /// <summary>
        /// Always asks for method-flavoured parameters. The cache is keyed by ordinal alone.
        /// </summary>
        public static qqyqbd GetIndexedTypeParameter(int ordinal)
        {
            return indexedTypeParameters.GetOrCreate(ordinal, true);
        }

        public static qqyqbd CreateTypeParameter(qqypzd parameter)
        {
            return new qqyqbd(parameter);
        }

        /// <summary>
        /// A type that passes qqypyg.nkegsp for the scope is returned as is. For a generic
        /// instance, the loop first tries to rebuild it with usable arguments when xjnlim or xjnlif
        /// is set. Failing that, it climbs uxmjmj until a base passes the check. Running out of
        /// bases falls back to the ylvdin() of the special type from qqytdz.bvtfwh(26).
        /// </summary>
        internal static qqyqaz GetAccessibleType(qqypyi scope, qqyqaz type)
        {
            if (qqypyg.nkegsp(type, scope))
            {
                return type;
            }
            qqyqap instance = type as qqyqap;
            if (instance != null)
            {
                while (true)
                {
                    qqyqaz accessibleInstance;
                    if ((instance.xjnlim || instance.xjnlif) && TryGetAccessibleInstance(scope, instance, out accessibleInstance))
                    {
                        return accessibleInstance;
                    }
                    qqyqap baseType = instance.uxmjmj;
                    if (baseType == null)
                    {
                        return GetSpecialType((qqypwj)qqytdz.bvtfwh(26)).ylvdin();
                    }
                    if (qqypyg.nkegsp(baseType, scope))
                    {
                        return baseType;
                    }
                    instance = baseType;
                }
            }
            // A type that is neither an instance nor an array falls back to the special type from
            // bvtfwh(34). An array whose element cannot be replaced falls back to the one from
            // bvtfwh(33).
            qqyqar arrayType = type as qqyqar;
            if (arrayType == null)
            {
                return GetSpecialType((qqypwj)qqytdz.bvtfwh(34)).ylvdin();
            }
            qqyqaz accessibleArray;
            if (TryGetAccessibleArray(scope, arrayType, out accessibleArray))
            {
                return accessibleArray;
            }
            return GetSpecialType((qqypwj)qqytdz.bvtfwh(33)).ylvdin();
        }

        /// <summary>
        /// The open form from definition.ylvdin() must pass the scope check before any argument is
        /// examined. Each argument in uxmjml is kept if usable. Otherwise it is replaced
        /// recursively through GetAccessibleType, but only when the argument's xjnlhz is set and
        /// the matching open parameter's umqrha is set. Any other argument abandons the attempt.
        /// The rebuilt instance keeps the original uxmjmh declaring type and must still pass
        /// qqyqao.chunfo with the bvtfwh(7) value.
        /// </summary>
        private static bool TryGetAccessibleInstance(qqypyi scope, qqyqap instance, out qqyqaz result)
        {
            result = null;
            qqypyi definition = instance.uxmjmi;
            qqyqap openType = definition.ylvdin();
            if (!qqypyg.nkegsp(openType, scope))
            {
                return false;
            }
            qqyqba arguments = instance.uxmjml;
            qqyqba parameters = openType.uxmjml;
            qqyqaz[] accessibleArguments = new qqyqaz[arguments.exsekf];
            for (int index = 0; index < accessibleArguments.Length; index++)
            {
                qqyqaz argument = arguments[index];
                if (qqypyg.nkegsp(argument, scope))
                {
                    accessibleArguments[index] = argument;
                }
                else
                {
                    if (!argument.xjnlhz || !((qqyqbd)parameters[index]).umqrha)
                    {
                        return false;
                    }
                    accessibleArguments[index] = GetAccessibleType(scope, argument);
                }
            }
            qqyqba newArguments = qqyqba.kpfqyx(accessibleArguments);
            qqyqaz candidate = GetGenericInstance(definition, instance.uxmjmh, newArguments);
            if (!qqyqao.chunfo(candidate, (qqyqan)qqytdz.bvtfwh(7)))
            {
                return false;
            }
            result = candidate;
            return true;
        }

        /// <summary>
        /// Only elements with xjnlhz set are replaced. The element goes through GetAccessibleType,
        /// while rank and SZ flag are kept, so the result is always an array of the same shape.
        /// </summary>
        private static bool TryGetAccessibleArray(qqypyi scope, qqyqar arrayType, out qqyqaz result)
        {
            qqyqaz elementType = arrayType.pasfsk;
            if (!elementType.xjnlhz)
            {
                result = null;
                return false;
            }
            qqyqaz accessibleElement = GetAccessibleType(scope, elementType);
            result = GetArrayType(accessibleElement, arrayType.pasfsi, arrayType.pasfsj);
            return true;
        }

        /// <summary>
        /// The first call for a pair reads every InternalsVisibleToAttribute on source and parses
        /// each name into an AssemblyName. It succeeds if any of them passes
        /// AssemblyName.ReferenceMatchesDefinition against target's name. A SecurityException is
        /// cached as false. Any other exception propagates, and nothing is cached.
        /// </summary>
        internal static bool HasInternalsVisibleTo(Assembly source, Assembly target)
        {
            (Assembly, Assembly) key = (source, target);
            bool visible;
            if (internalsVisibleToCache.TryGetValue(key, out visible))
            {
                return visible;
            }
            try
            {
                AssemblyName targetName = target.GetName();
                visible = source.GetCustomAttributes()
                    .OfType<InternalsVisibleToAttribute>()
                    .Select(attribute => new AssemblyName(attribute.AssemblyName))
                    .Any(name => AssemblyName.ReferenceMatchesDefinition(name, targetName));
            }
            catch (SecurityException)
            {
                visible = false;
            }
            internalsVisibleToCache[key] = visible;
            return visible;
        }

        /// <summary>
        /// Hands out one shared qqyqbd per ordinal. The list stays dense from 0 upward.
        /// </summary>
        private sealed class TypeParameterCache
        {
            private readonly List<qqyqbd> typeParameters;

            public TypeParameterCache()
            {
                typeParameters = new List<qqyqbd>();
            }

            /// <summary>
            /// An existing ordinal returns the stored entry whatever isMethodParameter says.
            /// Otherwise every missing ordinal up to the requested one is created in turn, and the
            /// last one created is returned. With Count 2 and ordinal 4, entries 2, 3 and 4 are
            /// added and entry 4 is returned.
            /// </summary>
            public qqyqbd GetOrCreate(int ordinal, bool isMethodParameter)
            {
                if (ordinal < typeParameters.Count)
                {
                    return typeParameters[ordinal];
                }
                qqyqbd typeParameter = null;
                for (int next = typeParameters.Count; next <= ordinal; next++)
                {
                    // Each new parameter gets caxlif with the bvtfwh(0) value, the method flag,
                    // and the same ordinal through both jgixtq and jgixts.
                    qqypzd parameter = new qqypzd();
                    parameter.caxlif((qqypyu)qqytdz.bvtfwh(0));
                    parameter.jgixto(isMethodParameter);
                    parameter.jgixtq(next);
                    parameter.jgixts(next);
                    typeParameter = CreateTypeParameter(parameter);
                    typeParameters.Add(typeParameter);
                }
                return typeParameter;
            }
        }
    }
}

/*
 * Turns reflected CLR types, fields, events and method parameters into symbols in a scope tree of
 * namespaces, types and methods, reusing symbols that already exist and building the missing ones.
 * uefhvg is the common entry: it splits off by-ref types and hands the rest to uefhuy. uefhuy
 * walks the path made by uefhvc, from namespace segments down through declaring types and generic
 * methods, reusing symbols found by uefhvd and creating the rest with uefhvb or uefhvh. uefhvh
 * fills in a new type symbol's kind, access, type parameters, base type and interfaces, and
 * converts the types those refer to in turn. Two static sets stop repeated work (yuapks for the
 * special-method scan in uefhwb, yuapkt for the name registration in uefhuj), and three Type
 * properties resolve a type by name once and cache it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace AlleNo.Extensions
{
    internal static partial class fkglpk
    {
        /// <summary>
        /// Types already scanned by uefhwb, always stored as generic definitions; a failed Add ends
        /// the scan early, which also stops the recursion through generic constraints from looping.
        /// </summary>
        private static readonly HashSet<Type> yuapks;

        /// <summary>
        /// (type, name) pairs that uefhuj checks before doing any work; cegjpk compares both the
        /// type and the name, so one type can appear under several names.
        /// </summary>
        private static readonly HashSet<fkglpk.cegjpk> yuapkt;

        /// <summary>
        /// Marker value that uefhvk compares each cache field against; while a cache still holds
        /// this exact reference, the type has not been looked up yet.
        /// </summary>
        private static readonly Type yuapku;

        /// <summary>
        /// Cache for gwpmws, filled lazily by uefhvk.
        /// </summary>
        private static Type yuapkv;

        /// <summary>
        /// Cache for gwpmwt, filled lazily by uefhvk.
        /// </summary>
        private static Type yuapkw;

        /// <summary>
        /// Cache for gwpmwu, filled lazily by uefhvk.
        /// </summary>
        private static Type yuapkx;

        /// <summary>
        /// Registers a type under a name: it builds the type's hierarchy list with uefhum and then
        /// runs the special-method scan over each related type through uefhwa. uefhvh calls it with
        /// null related types, and uefhvr passes typeof(Missing) as its only related type.
        /// </summary>
        internal static void uefhuj(string name, IEnumerable<Type> relatedTypes, Type type)
        {
            // Every construction of a generic type shares one key, so registering a closed
            // construction and its open definition counts as the same entry.
            if (type.IsGenericType)
            {
                type = type.GetGenericTypeDefinition();
            }
            // When given the fixed name from fmodpk(614170), the name is replaced by what
            // fkglpj.jricww finds for the type, and falls back to that same fixed name when jricww
            // returns null.
            if (name == fkgozf.fmodpk(614170))
            {
                string resolvedName = fkglpj.jricww(type);
                if (resolvedName == null)
                {
                    resolvedName = fkgozf.fmodpk(614170);
                }
                name = resolvedName;
            }
            fkglpk.cegjpk item = new fkglpk.cegjpk(type, name);
            // A pair already in yuapkt is skipped entirely, including its related types.
            if (fkglpk.yuapkt.Contains(item))
            {
                return;
            }
            uefhum(item);
            // relatedTypes is optional; each related type goes through uefhwa, which walks its
            // base chain.
            if (relatedTypes != null)
            {
                foreach (Type relatedType in relatedTypes)
                {
                    uefhwa(relatedType);
                }
            }
        }

        /// <summary>
        /// Looks up memberName on the symbol behind source through resolver.ebmpbf, and returns
        /// resolver.ebmpbh() on success or null when nothing is found. The lookup flags are ORed
        /// from four independent parts. For example, with firstOption true, secondOption false and
        /// a name matching neither fixed string, all four parts are 0 and the flag value is 0.
        /// </summary>
        internal static fkglun uefhuk(string memberName, fkglsy source, fkglry scope, int count, fkglra resolver, bool firstOption, bool secondOption)
        {
            fkglug symbol = source.wujjdq;
            // A fkglty symbol is replaced by the special symbol that fkglsg.spntlh returns for a
            // fixed code, so the lookup runs on that symbol instead.
            if (symbol is fkglty)
            {
                symbol = fkglsg.spntlh((fkglpq)fkgozg.fmodpn(37));
            }
            // A fkglua wrapper is unwrapped through ugcyfr before the lookup, so members are
            // searched on the wrapped symbol.
            fkglua wrapper = symbol as fkglua;
            if (wrapper != null)
            {
                symbol = wrapper.ugcyfr();
            }
            bool found = resolver.ebmpbf(symbol, source, scope, fkglpk.uefhup(memberName), count,
                (fkglqz)((firstOption ? 0 : fkgozg.fmodpn(1166))
                    | ((memberName == fkgozf.fmodpk(614179)) ? fkgozg.fmodpn(7) : 0)
                    | ((memberName == fkgozf.fmodpk(614184)) ? fkgozg.fmodpn(5) : 0)
                    | (secondOption ? fkgozg.fmodpn(2234) : 0)));
            if (!found)
            {
                return null;
            }
            return resolver.ebmpbh();
        }

        /// <summary>
        /// Sends each parameter type through uefhwa, so the special methods of the parameter types
        /// and their base classes are registered as well.
        /// </summary>
        private static void uefhul(MethodBase method)
        {
            foreach (ParameterInfo parameterInfo in method.GetParameters())
            {
                uefhwa(parameterInfo.ParameterType);
            }
        }

        /// <summary>
        /// The name and the type list built by uefhuo go on to uefhun together.
        /// </summary>
        private static void uefhum(fkglpk.cegjpk key)
        {
            List<Type> types = fkglpk.uefhuo(key.jnyifg);
            fkglpk.uefhun(key.Name, types);
        }

        /// <summary>
        /// Lists the type followed by its ancestors, creating a symbol for each ancestor through
        /// uefhuy on the way. For class B : A the result is [B, A, object]; a struct S gives [S,
        /// ValueType, object]. An interface gets itself, every interface returned by GetInterfaces,
        /// and then object, because interfaces have no base type. Classes get no interfaces here.
        /// </summary>
        private static List<Type> uefhuo(Type type)
        {
            List<Type> list;
            if (type.IsInterface)
            {
                Type[] interfaces = type.GetInterfaces();
                list = new List<Type>(interfaces.Length + fkgozg.fmodpn(5)) { type };
                Type[] array = type.GetInterfaces();
                for (int i = 0; i < array.Length; i++)
                {
                    Type interfaceType = array[i];
                    fkglpk.uefhuy(interfaceType);
                    list.Add(interfaceType);
                }
                Type objectType = typeof(object);
                fkglpk.uefhuy(objectType);
                list.Add(objectType);
            }
            else
            {
                list = new List<Type>() { type };
                for (Type baseType = type.BaseType; baseType != null; baseType = baseType.BaseType)
                {
                    fkglpk.uefhuy(baseType);
                    list.Add(baseType);
                }
            }
            // When the type's symbol reports jpnboy, the CLR types of the entries in its
            // wuacro.dnsxxv list are added after the ancestors.
            fkglug symbol = fkglpk.uefhvg(type);
            if (symbol.jpnboy)
            {
                fkglug[] members = ((fkgltw)symbol).wuacro.dnsxxv;
                for (int j = 0; j < members.Length; j++)
                {
                    fkglug member = members[j];
                    list.Add(member.xcsnrj);
                }
            }
            return list;
        }

        /// <summary>
        /// A null name becomes an empty string before it is added to fkglpl.
        /// </summary>
        private static fkglpm uefhup(string name)
        {
            string s = name ?? "";
            return fkglpl.Add(s);
        }

        /// <summary>
        /// For a generic type, only the part of the CLR name before the first occurrence of the
        /// character fkgozg.fmodpn(298) is used, so symbol lookups by name match a type however
        /// many type parameters it has. Non-generic names, and generic names without that
        /// character, are used whole.
        /// </summary>
        private static fkglpm uefhuq(Type type)
        {
            string name = type.Name;
            if (type.IsGenericType)
            {
                int arityIndex = name.IndexOf((char)fkgozg.fmodpn(298));
                if (arityIndex >= 0)
                {
                    return fkglpl.Add(name, arityIndex);
                }
            }
            return fkglpl.Add(name);
        }

        /// <summary>
        /// Builds the type-parameter list of a generic method symbol; a non-generic method gets
        /// fkgluh.asebwp.
        /// </summary>
        private static fkgluh uefhur(MethodInfo method, fkglrv owner)
        {
            if (!method.IsGenericMethod)
            {
                return fkgluh.asebwp;
            }
            // Every parameter symbol is found or created in the first loop before any constraint
            // is converted in the second, so a constraint that names another parameter of the same
            // method, as in T : U, can resolve to a symbol that already exists.
            Type[] genericArguments = method.GetGenericArguments();
            fkglug[] parameters = new fkglug[genericArguments.Length];
            for (int i = 0; i < genericArguments.Length; i++)
            {
                Type argument = genericArguments[i];
                parameters[i] = fkglpk.uefhuw(owner, argument);
            }
            for (int i = 0; i < genericArguments.Length; i++)
            {
                Type argument = genericArguments[i];
                ((fkgluk)parameters[i]).enbgmz.ukrfqe(fkgluh.dwdtvw(fkglpk.uefhvf(argument.GetGenericParameterConstraints())));
            }
            return fkgluh.dwdtvw(parameters);
        }

        /// <summary>
        /// Builds the type-parameter list of a type symbol from the open definition's generic
        /// arguments. CLR nested types repeat the parameters of the types enclosing them, so
        /// positions below inheritedCount are skipped. For Outer&lt;T&gt;.Inner&lt;U&gt; with a
        /// count of 1, T at position 0 is dropped and only U at position 1 is kept.
        /// </summary>
        private static fkgluh uefhus(Type type, fkglrp owner)
        {
            if (!type.IsGenericType)
            {
                return fkgluh.asebwp;
            }
            Type genericTypeDefinition = type.GetGenericTypeDefinition();
            List<fkglug> list = new List<fkglug>();
            Type[] genericArguments = genericTypeDefinition.GetGenericArguments();
            int inheritedCount = owner.yiawph() ? owner.yiawpi().yiawqk().dnsxxu : 0;
            for (int i = 0; i < genericArguments.Length; i++)
            {
                Type argument = genericArguments[i];
                if (argument.GenericParameterPosition < inheritedCount)
                {
                    continue;
                }
                fkglug symbol;
                if (argument.IsGenericParameter && argument.DeclaringType == genericTypeDefinition)
                {
                    symbol = fkglpk.uefhut(owner, argument);
                }
                else
                {
                    // Arguments that are not this definition's own parameters are converted
                    // through uefhvg.
                    symbol = fkglpk.uefhvg(argument);
                }
                // Only symbols whose enbgna is this owner are kept, so a parameter that resolves
                // to a symbol owned elsewhere is left out of the list.
                if (!ReferenceEquals(((fkgluk)symbol).enbgna, owner))
                {
                    continue;
                }
                list.Add(symbol);
            }
            return fkgluh.dwdtvw(list.ToArray());
        }

        /// <summary>
        /// Looks for an existing type-parameter symbol with the same trimmed name in owner and then
        /// in each enclosing scope reached through nbgwli. Among several same-name entries chained
        /// by mbqppu, it takes the one whose CLR type matches by uefhuu. If none matches, a new
        /// parameter is created on owner itself.
        /// </summary>
        private static fkgluk uefhut(fkglrp owner, Type type)
        {
            for (fkglrp scope = owner; scope != null; scope = scope.nbgwli as fkglrp)
            {
                fkglsk parameter = fkglsi.otaymk(fkglpk.uefhuq(type), scope, (fkglsh)fkgozg.fmodpn(7)) as fkglsk;
                while (parameter != null)
                {
                    if (fkglpk.uefhuu(parameter.ukrfpx().xcsnrj, type))
                    {
                        return parameter.ukrfpx();
                    }
                    parameter = parameter.mbqppu((fkglsh)fkgozg.fmodpn(7)) as fkglsk;
                }
            }
            return fkglpk.uefhux(owner, null, type, true);
        }

        /// <summary>
        /// Two types match when they are identical or when uefhuv maps them to the same type.
        /// </summary>
        private static bool uefhuu(Type left, Type right)
        {
            if (left == right)
            {
                return true;
            }
            Type leftDefinition = fkglpk.uefhuv(left);
            Type rightDefinition = fkglpk.uefhuv(right);
            return leftDefinition == rightDefinition;
        }

        /// <summary>
        /// Finds a method type parameter by walking the method symbol's member nodes from nbgwkz
        /// through nbgwlj and checking each fkglsk node. If none matches, a new one is created for
        /// the method.
        /// </summary>
        private static fkgluk uefhuw(fkglrv owner, Type type)
        {
            for (fkglse node = owner.nbgwkz; node != null; node = node.nbgwlj)
            {
                fkglsk parameter = node as fkglsk;
                if (parameter != null)
                {
                    fkgluk symbol = parameter.ukrfpx();
                    if (fkglpk.uefhuu(symbol.xcsnrj, type))
                    {
                        return symbol;
                    }
                }
            }
            return fkglpk.uefhux(null, owner, type, false);
        }

        /// <summary>
        /// Creates a type-parameter symbol for a type (forType true, through qtclbi) or for a
        /// method (through qtclbh), passing GenericParameterPosition for both position arguments.
        /// It then copies variance and constraint flags from GenericParameterAttributes.
        /// </summary>
        private static fkgluk uefhux(fkglrp ownerType, fkglrv ownerMethod, Type type, bool forType)
        {
            fkglsk parameter = forType
                ? fkglsj.qtclbi(fkglpk.uefhuq(type), ownerType, type.GenericParameterPosition, type.GenericParameterPosition)
                : fkglsj.qtclbh(fkglpk.uefhuq(type), ownerMethod, type.GenericParameterPosition, type.GenericParameterPosition);
            // Covariance sets nbgwlr; the bit tested next sets nbgwls.
            if ((type.GenericParameterAttributes & GenericParameterAttributes.Covariant) != 0)
            {
                parameter.nbgwlr = true;
            }
            if (((int)type.GenericParameterAttributes & fkgozg.fmodpn(5)) != 0)
            {
                parameter.nbgwls = true;
            }
            // Each attribute bit that is set adds one flag to the constraint set; bits that are
            // clear add nothing, so an unconstrained parameter ends with 0.
            fkglsd constraints = 0;
            if (((int)type.GenericParameterAttributes & fkgozg.fmodpn(34)) != 0)
            {
                constraints |= (fkglsd)1;
            }
            if (((int)type.GenericParameterAttributes & fkgozg.fmodpn(7)) != 0)
            {
                constraints |= (fkglsd)fkgozg.fmodpn(5);
            }
            if (((int)type.GenericParameterAttributes & fkgozg.fmodpn(9)) != 0)
            {
                constraints |= (fkglsd)fkgozg.fmodpn(7);
            }
            parameter.ukrfqg(constraints);
            // The symbol returned is built by fkgluj.kkjsbv from the parameter before its access
            // is set through mbqppw.
            fkgluk result = fkgluj.kkjsbv(parameter);
            parameter.mbqppw((fkglsb)fkgozg.fmodpn(8));
            return result;
        }

        /// <summary>
        /// Resolves a non-by-ref type to a symbol by walking its path from uefhvc. String items
        /// step into namespaces, Type items step into type symbols found or created in the current
        /// scope, and a MethodInfo item hands the following parameter to uefhuz. Null comes back
        /// only if the path ends without reaching the requested type.
        /// </summary>
        private static fkglug uefhuy(Type type)
        {
            List<object> path = fkglpk.uefhvc(type);
            fkglrw scope = fkglrx.nbgwky;
            for (int index = 0; index < path.Count; index++)
            {
                object item = path[index];
                Type itemType = item as Type;
                if (itemType != null)
                {
                    // Types for which fkglpj.jricwp holds become a kkjsau symbol built from their
                    // first generic argument, and the walk ends there.
                    if (fkglpj.jricwp(itemType))
                    {
                        return fkgluj.kkjsau(fkglpk.uefhvg(itemType.GetGenericArguments()[0]));
                    }
                    // The found symbol counts only if uefhvd finds one bound to this very CLR type
                    // in the same-name chain; name matches alone are not enough.
                    fkglrp typeSymbol = fkglpk.uefhvd(fkglsi.otaymk(fkglpk.uefhuq(itemType), scope, (fkglsh)fkgozg.fmodpn(5)), itemType);
                    if (typeSymbol == null)
                    {
                        // Generic parameters, arrays and pointers get their own symbols from
                        // uefhvb; every other missing type gets a new type symbol.
                        fkglug special = fkglpk.uefhvb(scope, itemType);
                        if (special != null)
                        {
                            return special;
                        }
                        typeSymbol = fkglpk.uefhvh(scope, itemType);
                    }
                    // For the requested type itself, uefhva adds its generic arguments. For a
                    // declaring type on the way, the new type symbol becomes the scope for the
                    // next item.
                    if (itemType == type)
                    {
                        return fkglpk.uefhva(type, typeSymbol);
                    }
                    scope = typeSymbol;
                    continue;
                }
                MethodInfo methodInfo = item as MethodInfo;
                if (methodInfo != null)
                {
                    // uefhvc always puts the generic parameter right after its declaring method,
                    // so the next item is consumed here and the walk ends.
                    return fkglpk.uefhuz(methodInfo, path[++index] as Type, scope as fkglrp);
                }
                scope = fkglpk.uefhve(scope, item as string);
            }
            return null;
        }

        /// <summary>
        /// Finds the method symbol matching the reflected method in owner, or builds one with
        /// uefhvp, and then resolves the generic parameter type inside that method.
        /// </summary>
        private static fkgluk uefhuz(MethodInfo method, Type type, fkglrp owner)
        {
            fkglrv existing = fkglpk.uefhvs(method, owner);
            fkglrv methodSymbol = existing ?? fkglpk.uefhvp(method, owner, (fkglrc)fkgozg.fmodpn(24));
            return fkglpk.uefhuw(methodSymbol, type);
        }

        /// <summary>
        /// A generic type gets a constructed symbol from the definition symbol and one converted
        /// symbol per argument. For an open definition, the arguments are its own parameters. A
        /// non-generic type gets typeSymbol.yiawpf().
        /// </summary>
        private static fkglug uefhva(Type type, fkglrp typeSymbol)
        {
            if (type.IsGenericType)
            {
                List<fkglug> list = new List<fkglug>();
                Type[] genericArguments = type.GetGenericArguments();
                for (int i = 0; i < genericArguments.Length; i++)
                {
                    Type argument = genericArguments[i];
                    list.Add(fkglpk.uefhvg(argument));
                }
                fkgluh arguments = fkgluh.dwdtvw(list.ToArray());
                return fkgluj.kkjsas(typeSymbol, arguments);
            }
            return typeSymbol.yiawpf();
        }

        /// <summary>
        /// Builds the symbols that are not named members of a scope, and returns null for ordinary
        /// types so that the caller creates a type symbol.
        /// </summary>
        private static fkglug uefhvb(fkglrw scope, Type type)
        {
            if (type.IsGenericParameter)
            {
                // The scope is passed only when it is a type symbol; a namespace scope passes
                // null.
                return fkglpk.uefhut(scope as fkglrp, type);
            }
            if (type.IsArray)
            {
                // The last argument tells a single-dimension zero-based array apart from other
                // arrays: int[] gives rank 1 and true, while int[,] gives rank 2 and false,
                // because MakeArrayType() always builds the single-dimension form.
                return fkgluj.kkjsaq(fkglpk.uefhvg(type.GetElementType()), type.GetArrayRank(), type.GetElementType().MakeArrayType() == type);
            }
            if (type.IsPointer)
            {
                return fkgluj.kkjsat(fkglpk.uefhvg(type.GetElementType()));
            }
            return null;
        }

        /// <summary>
        /// Builds the lookup path for a type, outermost first. A type N nested in C becomes [C, N],
        /// and a generic parameter T of method M declared on C becomes [C, M, T]. Namespace
        /// segments, split at the character fkgozg.fmodpn(44), go in front of the whole path.
        /// </summary>
        private static List<object> uefhvc(Type type)
        {
            // By-ref types are resolved through their element type; uefhvg adds the by-ref wrapper
            // itself.
            if (type.IsByRef)
            {
                type = type.GetElementType();
            }
            List<object> list = new List<object>();
            for (Type current = type; current != null; current = current.DeclaringType)
            {
                list.Add(current);
                // For a method generic parameter, the matching generic methods of its declaring
                // type are placed after the parameter. After the reverse they stand before it,
                // which lets uefhuy resolve the method before the parameter.
                if (current.IsGenericParameter && current.DeclaringMethod != null)
                {
                    fkglpk.cegjpn filter = new fkglpk.cegjpn();
                    filter.gtnnne = current.DeclaringMethod;
                    IEnumerable<MethodInfo> runtimeMethods = current.DeclaringType.GetRuntimeMethods();
                    Func<MethodInfo, bool> predicate;
                    // The filter delegate is created from uwjrul on first use and then kept in
                    // gtnnnf.
                    if ((predicate = filter.gtnnnf) == null)
                    {
                        filter.gtnnnf = (predicate = filter.uwjrul);
                    }
                    foreach (MethodInfo method in runtimeMethods.Where(predicate))
                    {
                        if (method.IsGenericMethod)
                        {
                            list.Add(method);
                        }
                    }
                }
            }
            list.Reverse();
            if (type.Namespace != null)
            {
                list.InsertRange(0, type.Namespace.Split((char)fkgozg.fmodpn(44)));
            }
            return list;
        }

        /// <summary>
        /// Follows the nbgwlk chain from node and returns the first type symbol whose stored CLR
        /// type is equivalent to the type, comparing against the generic definition for generic
        /// types; null when none matches.
        /// </summary>
        private static fkglrp uefhvd(fkglse node, Type type)
        {
            while (node != null)
            {
                fkglrp typeSymbol = node as fkglrp;
                if (typeSymbol != null)
                {
                    if (typeSymbol.nbgwiy.IsEquivalentTo(type.IsGenericType ? type.GetGenericTypeDefinition() : type))
                    {
                        return typeSymbol;
                    }
                }
                node = node.nbgwlk;
            }
            return null;
        }

        /// <summary>
        /// Returns the namespace symbol with this name in scope, or creates one with fkglsj.qtclba.
        /// When scope is not a namespace, null is passed to qtclba as the parent.
        /// </summary>
        private static fkglrx uefhve(fkglrw scope, string name)
        {
            fkglpm symbolName = fkglpk.uefhup(name);
            fkglrx namespaceSymbol = fkglsi.otaymk(symbolName, scope, (fkglsh)fkgozg.fmodpn(0)) as fkglrx;
            if (namespaceSymbol == null)
            {
                namespaceSymbol = fkglsj.qtclba(symbolName, scope as fkglrx);
            }
            return namespaceSymbol;
        }

        /// <summary>
        /// Converts each type in order with uefhvg; an empty input returns the shared empty array
        /// and allocates nothing.
        /// </summary>
        internal static fkglug[] uefhvf(Type[] types)
        {
            int count = types.Length;
            if (count == 0)
            {
                return Array.Empty<fkglug>();
            }
            fkglug[] array = new fkglug[count];
            for (int i = 0; i < types.Length; i++)
            {
                Type type = types[i];
                array[i] = fkglpk.uefhvg(type);
            }
            return array;
        }

        /// <summary>
        /// By-ref types are wrapped with false as the second argument of kkjsav; uefhvv uses true
        /// instead for out-only parameters.
        /// </summary>
        internal static fkglug uefhvg(Type type)
        {
            if (type.IsByRef)
            {
                return fkgluj.kkjsav(fkglpk.uefhuy(type.GetElementType()), false);
            }
            return fkglpk.uefhuy(type);
        }

        /// <summary>
        /// Creates and fills a type symbol in scope. Its stored CLR type is the generic definition,
        /// so uefhvd later finds it for any construction.
        /// </summary>
        private static fkglrp uefhvh(fkglrw scope, Type type)
        {
            fkglrp typeSymbol = fkglsj.qtclbb(fkglpk.uefhuq(type), scope);
            typeSymbol.nbgwiy = type.IsGenericType ? type.GetGenericTypeDefinition() : type;
            typeSymbol.nbgwiz = type.Assembly;
            fkglsc kind;
            if (type.IsInterface)
            {
                kind = (fkglsc)fkgozg.fmodpn(6);
            }
            else if (type.IsEnum)
            {
                kind = (fkglsc)fkgozg.fmodpn(4);
                // An enum records its underlying type as a converted symbol.
                typeSymbol.yiawqo((fkgltw)fkglpk.uefhvg(Enum.GetUnderlyingType(type)));
            }
            else if (type.IsValueType)
            {
                kind = (fkglsc)fkgozg.fmodpn(7);
            }
            else
            {
                kind = (fkglsc)fkgozg.fmodpn(0);
                // A class whose base has either of two fixed full names, and which is not itself
                // the type named by the first, gets a different kind from an ordinary class.
                if (type.BaseType != null
                    && (type.BaseType.FullName == fkgozf.fmodpk(614223) || type.BaseType.FullName == fkgozf.fmodpk(614246))
                    && type.FullName != fkgozf.fmodpk(614223))
                {
                    kind = (fkglsc)fkgozg.fmodpn(5);
                }
            }
            typeSymbol.yiawpl(kind);
            // The type-parameter list is set to fkgluh.asebwp here and replaced after access is
            // set, except for generic parameters, which keep it.
            typeSymbol.yiawqj(fkgluh.asebwp);
            fkglsb access;
            // A non-public top-level type gets the same access value as a nested internal type.
            // The final else covers nested public types, since those are neither IsPublic nor any
            // of the nested non-public cases.
            if (type.IsPublic)
            {
                access = (fkglsb)fkgozg.fmodpn(8);
            }
            else if (type.IsNested)
            {
                if (type.IsNestedAssembly)
                {
                    access = (fkglsb)fkgozg.fmodpn(6);
                }
                else if (type.IsNestedFamORAssem)
                {
                    access = (fkglsb)fkgozg.fmodpn(4);
                }
                else if (type.IsNestedPrivate)
                {
                    access = (fkglsb)fkgozg.fmodpn(0);
                }
                else if (type.IsNestedFamily)
                {
                    access = (fkglsb)fkgozg.fmodpn(7);
                }
                else if (type.IsNestedFamANDAssem)
                {
                    access = (fkglsb)fkgozg.fmodpn(5);
                }
                else
                {
                    access = (fkglsb)fkgozg.fmodpn(8);
                }
            }
            else
            {
                access = (fkglsb)fkgozg.fmodpn(6);
            }
            typeSymbol.mbqppw(access);
            if (!type.IsGenericParameter)
            {
                typeSymbol.yiawqj(fkglpk.uefhus(type, typeSymbol));
            }
            if (type.IsGenericType)
            {
                Type definition = type.GetGenericTypeDefinition();
                Type[] genericArguments = definition.GetGenericArguments();
                // Constraints go to the last dnsxxu arguments of the definition, which match the
                // parameters kept by uefhus. With definition arguments [T, U] and one stored
                // parameter, the index is 2 - 1 + 0 = 1, which picks U.
                for (int i = 0; i < typeSymbol.yiawqi().dnsxxu; i++)
                {
                    Type argument = genericArguments[genericArguments.Length - typeSymbol.yiawqi().dnsxxu + i];
                    fkgluk parameter = typeSymbol.yiawqi()[i] as fkgluk;
                    if (parameter != null)
                    {
                        parameter.enbgmz.ukrfqe(fkgluh.dwdtvw(fkglpk.uefhvf(argument.GetGenericParameterConstraints())));
                    }
                }
            }
            typeSymbol.yiawpv(type.IsAbstract);
            string fullName = type.FullName;
            if (type.IsGenericType)
            {
                fullName = type.GetGenericTypeDefinition().FullName;
            }
            // Types with no full name skip the special-type lookup; a result other than
            // fkglpq.ijayym is recorded through fkglue.cmyrtn.
            if (fullName != null)
            {
                fkglpq specialType = fkgluf.owbmki(fullName);
                if (specialType != fkglpq.ijayym)
                {
                    fkglue.cmyrtn(typeSymbol, specialType);
                }
            }
            typeSymbol.yiawqb(type.IsSealed);
            if (type.BaseType != null)
            {
                Type baseType = type.BaseType;
                if (type.IsGenericType)
                {
                    // The base type is read from the generic definition, matching how every type
                    // symbol is stored.
                    baseType = type.GetGenericTypeDefinition().BaseType;
                }
                typeSymbol.yiawqm((fkgltw)fkglpk.uefhvg(baseType));
            }
            typeSymbol.yiawqu(null);
            fkglpk.uefhvi(typeSymbol, type);
            // Records whether a public parameterless instance constructor exists; GetConstructor
            // with Type.EmptyTypes searches only public instance constructors.
            typeSymbol.yiawqf(type.GetConstructor(Type.EmptyTypes) != null);
            // Only when yiawpn() holds is the type also registered under two fixed names through
            // uefhuj.
            if (!typeSymbol.yiawpn())
            {
                return typeSymbol;
            }
            fkglpk.uefhuj(fkgozf.fmodpk(614262), null, type);
            fkglpk.uefhuj(fkgozf.fmodpk(614268), null, type);
            return typeSymbol;
        }

        /// <summary>
        /// Interfaces are read from the generic definition, like the base type, and the list given
        /// to yiawqq is then read back through yiawqp and passed to yiawqs.
        /// </summary>
        private static void uefhvi(fkglrp typeSymbol, Type type)
        {
            if (type.IsGenericType)
            {
                type = type.GetGenericTypeDefinition();
            }
            Type[] interfaces = type.GetInterfaces();
            typeSymbol.yiawqq(fkgluh.dwdtvw(fkglpk.uefhvf(interfaces)));
            typeSymbol.yiawqs(typeSymbol.yiawqp());
        }

        /// <summary>
        /// Returns the existing field symbol with this name in owner, or creates one. A new symbol
        /// gets its access mapped from the field's visibility, its static and read-only flags, and
        /// its converted field type.
        /// </summary>
        private static fkglrr uefhvj(FieldInfo field, fkglrp owner)
        {
            fkglrr fieldSymbol = fkglsi.otaymk(fkglpk.uefhup(field.Name), owner, (fkglsh)fkgozg.fmodpn(9)) as fkglrr;
            if (fieldSymbol != null)
            {
                return fieldSymbol;
            }
            fieldSymbol = fkglsj.qtclbc(fkglpk.uefhup(field.Name), owner);
            fieldSymbol.nbgwjz = field;
            fieldSymbol.nbgwjr = field.IsStatic;
            fkglsb access;
            if (field.IsPublic)
            {
                access = (fkglsb)fkgozg.fmodpn(8);
            }
            else if (field.IsPrivate)
            {
                access = (fkglsb)fkgozg.fmodpn(0);
            }
            else if (field.IsFamily)
            {
                access = (fkglsb)fkgozg.fmodpn(7);
            }
            else if (field.IsAssembly)
            {
                access = (fkglsb)fkgozg.fmodpn(6);
            }
            else if (field.IsFamilyOrAssembly)
            {
                access = (fkglsb)fkgozg.fmodpn(4);
            }
            else
            {
                // Reached for family-and-assembly fields and any access not tested above.
                access = (fkglsb)fkgozg.fmodpn(5);
            }
            fieldSymbol.mbqppw(access);
            fieldSymbol.nbgwjx = field.IsInitOnly;
            // nbgwjy starts false for a field; uefhvl may later set it to false again for an
            // event's backing field.
            fieldSymbol.nbgwjy = false;
            fieldSymbol.drtyal(fkglpk.uefhvg(field.FieldType));
            return fieldSymbol;
        }

        internal static Type gwpmws
        {
            get
            {
                return fkglpk.uefhvk(ref fkglpk.yuapkv, fkgozf.fmodpk(614021));
            }
        }

        internal static Type gwpmwt
        {
            get
            {
                return fkglpk.uefhvk(ref fkglpk.yuapkw, fkgozf.fmodpk(613949));
            }
        }

        private static Type gwpmwu
        {
            get
            {
                return fkglpk.uefhvk(ref fkglpk.yuapkx, fkgozf.fmodpk(613874));
            }
        }

        /// <summary>
        /// Resolves a type by name only while the cache still holds the yuapku marker.
        /// CompareExchange lets only the first writer replace the marker, so callers racing here
        /// all end up returning the same cached value. A lookup that fails stores null, which is
        /// then returned on later calls without another lookup as long as yuapku itself is not
        /// null.
        /// </summary>
        private static Type uefhvk(ref Type cache, string typeName)
        {
            Type current = cache;
            Type unresolved = fkglpk.yuapku;
            if (ReferenceEquals(current, unresolved))
            {
                Interlocked.CompareExchange(ref cache, Type.GetType(typeName, false), fkglpk.yuapku);
            }
            return cache;
        }

        /// <summary>
        /// Creates an event symbol, unless one with this name already exists in owner, together
        /// with symbols for its add and remove accessors. When both accessors exist, nbgwjs and the
        /// access are taken from the remove accessor, because it is processed second.
        /// </summary>
        private static void uefhvl(EventInfo eventInfo, fkglrp owner, fkglrr backingField)
        {
            fkglrq eventSymbol = fkglsi.otaymk(fkglpk.uefhup(eventInfo.Name), owner, (fkglsh)fkgozg.fmodpn(354)) as fkglrq;
            if (eventSymbol != null)
            {
                return;
            }
            eventSymbol = fkglsj.qtclbg(fkglpk.uefhup(eventInfo.Name), owner);
            eventSymbol.nbgwjq = eventInfo;
            fkglsb access = (fkglsb)fkgozg.fmodpn(0);
            if (eventInfo.AddMethod != null)
            {
                eventSymbol.nbgwju = fkglpk.uefhvp(eventInfo.AddMethod, owner, (fkglrc)fkgozg.fmodpn(7));
                eventSymbol.nbgwju.rpdgni(eventSymbol);
                eventSymbol.nbgwjs = eventSymbol.nbgwju.mbqpqe();
                access = eventSymbol.nbgwju.mbqppv();
            }
            if (eventInfo.RemoveMethod != null)
            {
                eventSymbol.nbgwjv = fkglpk.uefhvp(eventInfo.RemoveMethod, owner, (fkglrc)fkgozg.fmodpn(7));
                eventSymbol.nbgwjv.rpdgni(eventSymbol);
                eventSymbol.nbgwjs = eventSymbol.nbgwjv.mbqpqe();
                access = eventSymbol.nbgwjv.mbqppv();
            }
            eventSymbol.nbgwjr = false;
            eventSymbol.nbgwjt = fkglpk.uefhvg(eventInfo.EventHandlerType);
            eventSymbol.mbqppw(access);
            Type tokenType = fkglpk.gwpmws;
            // When both cached types resolve, and the add accessor's nbgwkn type and the remove
            // accessor's first parameter type are both gwpmws, gpgjvm is cleared.
            if (tokenType != null && fkglpk.gwpmwt != null
                && eventSymbol.nbgwju.nbgwkn.xcsnrj == tokenType
                && eventSymbol.nbgwjv.jgjwii[0].xcsnrj == tokenType)
            {
                eventSymbol.gpgjvm = false;
            }
            // The backing field, if there is one, is checked against the handler type. nbgwjy is
            // cleared when the field type is the same symbol as the handler type, or when it is
            // gwpmwu constructed over the handler type, e.g. a handler H with a field of type
            // gwpmwu<H>.
            fkglug fieldType = (backingField != null) ? backingField.drtyam() : null;
            if (fieldType == null)
            {
                return;
            }
            if (ReferenceEquals(fieldType, eventSymbol.nbgwjt))
            {
                backingField.nbgwjy = false;
                return;
            }
            Type clrType = fieldType.xcsnrj;
            if (!clrType.IsConstructedGenericType)
            {
                return;
            }
            if (clrType.GetGenericTypeDefinition() != fkglpk.gwpmwu)
            {
                return;
            }
            if (clrType.GenericTypeArguments[0] == eventSymbol.nbgwjt.xcsnrj)
            {
                backingField.nbgwjy = false;
            }
        }

        /// <summary>
        /// Finds the runtime properties of owner's CLR type whose name equals name.olwjle and
        /// converts each one in owner through uefhvn.
        /// </summary>
        internal static void uefhvm(fkglrp owner, fkglpm name)
        {
            fkglpk.cegjpo filter = new fkglpk.cegjpo();
            filter.bexcqf = name;
            fkgltw ownerSymbol = owner.yiawpf();
            Type type = ownerSymbol.xcsnrj;
            IEnumerable<PropertyInfo> properties = type.GetRuntimeProperties().Where(filter.dqfybj);
            foreach (PropertyInfo property in properties)
            {
                fkglpk.uefhvn(property, owner);
            }
        }

        /// <summary>
        /// Fills parameter information for a method symbol in index order: a ParamArray attribute
        /// on the last parameter sets nbgwkd, and each parameter name is appended to jgjwih so that
        /// list positions match parameter indexes.
        /// </summary>
        private static void uefhvq(fkglru methodSymbol, ParameterInfo[] parameters)
        {
            if (parameters.Length == 0)
            {
                return;
            }
            Attribute paramArray = CustomAttributeExtensions.GetCustomAttribute(parameters[parameters.Length - 1], typeof(ParamArrayAttribute), false);
            if (paramArray != null)
            {
                methodSymbol.nbgwkd = true;
            }
            for (int i = 0; i < parameters.Length; i++)
            {
                fkglpk.uefhvr(methodSymbol, parameters, i);
                methodSymbol.jgjwih.Add(fkglpk.uefhup(parameters[i].Name));
            }
        }

        /// <summary>
        /// Records one parameter's optional marks, marshaling value and default constant. DateTime
        /// and decimal constant attributes take priority and return early, so the plain default
        /// value is read only for parameters with neither attribute.
        /// </summary>
        private static void uefhvr(fkglru methodSymbol, ParameterInfo[] parameters, int index)
        {
            ParameterInfo parameterInfo = parameters[index];
            // Parameters carrying this attribute bit that are not by-ref are marked through
            // ykjyan, and typeof(Missing) is registered under a fixed name.
            if (((int)parameterInfo.Attributes & fkgozg.fmodpn(34)) != 0 && !parameterInfo.ParameterType.IsByRef)
            {
                methodSymbol.ykjyan(index);
                string name = fkgozf.fmodpk(613569);
                Type[] relatedTypes = new Type[1];
                relatedTypes[0] = typeof(Missing);
                fkglpk.uefhuj(name, relatedTypes, typeof(Missing));
            }
            if (((int)parameterInfo.Attributes & fkgozg.fmodpn(2248)) != 0)
            {
                MarshalAsAttribute marshalAs = parameterInfo.GetCustomAttribute<MarshalAsAttribute>(false);
                if (marshalAs != null)
                {
                    methodSymbol.ykjyau(index, marshalAs.Value);
                }
            }
            DateTimeConstantAttribute dateTimeConstant = parameterInfo.GetCustomAttribute<DateTimeConstantAttribute>(false);
            if (dateTimeConstant != null)
            {
                // The DateTime constant is stored as its tick count through the same builder as
                // Int64 values.
                DateTime value = (DateTime)dateTimeConstant.Value;
                fkglqa dateValue = fkglqa.jnqaar(value.Ticks);
                fkglug dateType = fkglsg.spntlh((fkglpq)fkgozg.fmodpn(687));
                methodSymbol.ykjyaq(index, dateType, dateValue);
                return;
            }
            DecimalConstantAttribute decimalConstant = parameterInfo.GetCustomAttribute<DecimalConstantAttribute>();
            if (decimalConstant != null)
            {
                fkglqa decimalValue = fkglqa.jnqaan(decimalConstant.Value);
                fkglug decimalType = fkglsg.spntlh((fkglpq)fkgozg.fmodpn(8));
                methodSymbol.ykjyaq(index, decimalType, decimalValue);
                return;
            }
            // Without the attribute bit checked here, or for by-ref parameters, no default
            // constant is recorded.
            if (((int)parameterInfo.Attributes & fkgozg.fmodpn(959)) == 0 || parameterInfo.ParameterType.IsByRef)
            {
                return;
            }
            // The initial constant and its type stay in place when DefaultValue is null or its
            // type code has no case below. For example, an int default of 5 takes the Int32 case
            // and becomes jnqaal(5).
            fkglqa constant = default(fkglqa);
            fkglug constantType = fkglsg.spntlh((fkglpq)fkgozg.fmodpn(30));
            if (parameterInfo.DefaultValue != null)
            {
                object defaultValue = parameterInfo.DefaultValue;
                switch (Type.GetTypeCode(defaultValue.GetType()))
                {
                    case TypeCode.Boolean:
                        constant = fkglqa.jnqaak((bool)defaultValue);
                        constantType = fkglsg.spntlh((fkglpq)fkgozg.fmodpn(9));
                        break;
                    case TypeCode.Char:
                        constant = fkglqa.jnqaal((char)defaultValue);
                        constantType = fkglsg.spntlh((fkglpq)fkgozg.fmodpn(20));
                        break;
                    case TypeCode.SByte:
                        constant = fkglqa.jnqaal((sbyte)defaultValue);
                        constantType = fkglsg.spntlh((fkglpq)fkgozg.fmodpn(26));
                        break;
                    case TypeCode.Byte:
                        constant = fkglqa.jnqaal((byte)defaultValue);
                        constantType = fkglsg.spntlh((fkglpq)fkgozg.fmodpn(1));
                        break;
                    case TypeCode.Int16:
                        constant = fkglqa.jnqaal((short)defaultValue);
                        constantType = fkglsg.spntlh((fkglpq)fkgozg.fmodpn(0));
                        break;
                    case TypeCode.UInt16:
                        constant = fkglqa.jnqaal((ushort)defaultValue);
                        constantType = fkglsg.spntlh((fkglpq)fkgozg.fmodpn(22));
                        break;
                    case TypeCode.Int32:
                        constant = fkglqa.jnqaal((int)defaultValue);
                        constantType = fkglsg.spntlh((fkglpq)fkgozg.fmodpn(5));
                        break;
                    case TypeCode.UInt32:
                        constant = fkglqa.jnqaam((uint)defaultValue);
                        constantType = fkglsg.spntlh((fkglpq)fkgozg.fmodpn(25));
                        break;
                    case TypeCode.Int64:
                        constant = fkglqa.jnqaar((long)defaultValue);
                        constantType = fkglsg.spntlh((fkglpq)fkgozg.fmodpn(6));
                        break;
                    case TypeCode.UInt64:
                        constant = fkglqa.jnqaas((ulong)defaultValue);
                        constantType = fkglsg.spntlh((fkglpq)fkgozg.fmodpn(32));
                        break;
                    case TypeCode.Single:
                        constant = fkglqa.jnqaap((float)defaultValue);
                        constantType = fkglsg.spntlh((fkglpq)fkgozg.fmodpn(7));
                        break;
                    case TypeCode.Double:
                        constant = fkglqa.jnqaaq((double)defaultValue);
                        constantType = fkglsg.spntlh((fkglpq)fkgozg.fmodpn(4));
                        break;
                    case TypeCode.String:
                        constant = fkglqa.jnqaao((string)defaultValue);
                        constantType = fkglsg.spntlh((fkglpq)fkgozg.fmodpn(34));
                        break;
                }
            }
            methodSymbol.ykjyaq(index, constantType, constant);
        }

        /// <summary>
        /// Finds the member symbol in owner whose nbgwkw matches the reflected member through
        /// fkglpj.jricwq, following the same-name chain through mbqppu; null when none matches.
        /// </summary>
        private static fkglrv uefhvs(MemberInfo member, fkglrp owner)
        {
            fkglrv memberSymbol = fkglsi.otaymk(fkglpk.uefhup(member.Name), owner, (fkglsh)fkgozg.fmodpn(28)) as fkglrv;
            while (memberSymbol != null)
            {
                if (fkglpj.jricwq(memberSymbol.nbgwkw, member))
                {
                    return memberSymbol;
                }
                memberSymbol = memberSymbol.mbqppu((fkglsh)fkgozg.fmodpn(28)) as fkglrv;
            }
            return null;
        }

        private static uint uefhvt(ParameterInfo[] parameters)
        {
            return 0U;
        }

        /// <summary>
        /// Builds the parameter type list of a method. When the calling convention has the bit
        /// fkgozg.fmodpn(5), one extra trailing slot holds fkgltx.Instance, so two parameters give
        /// an array of length 3.
        /// </summary>
        private static fkgluh uefhvu(MemberInfo member, ParameterInfo[] parameters)
        {
            MethodBase methodBase = member as MethodBase;
            bool isVarArgs = methodBase != null && ((int)methodBase.CallingConvention & fkgozg.fmodpn(5)) != 0;
            fkglug[] array = new fkglug[isVarArgs ? parameters.Length + 1 : parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                array[i] = fkglpk.uefhvv(parameters[i], member);
            }
            if (isVarArgs)
            {
                array[array.Length - 1] = fkgltx.Instance;
            }
            return fkgluh.dwdtvw(array);
        }

        /// <summary>
        /// A parameter typed by a generic parameter of this same method resolves inside the method
        /// symbol found by uefhvy; all other types go through uefhvg.
        /// </summary>
        private static fkglug uefhvv(ParameterInfo parameter, MemberInfo member)
        {
            Type type = parameter.ParameterType;
            fkglug symbol;
            if (type.IsGenericParameter && type.DeclaringMethod != null && type.DeclaringMethod == member)
            {
                symbol = fkglpk.uefhuw(fkglpk.uefhvy(member), type);
            }
            else
            {
                symbol = fkglpk.uefhvg(type);
            }
            fkgluc reference = symbol as fkgluc;
            // A by-ref symbol for a parameter that is out and not in is rebuilt from its element
            // with true; ref and in parameters keep the false set by uefhvg.
            if (reference != null && parameter.IsOut && !parameter.IsIn)
            {
                symbol = fkgluj.kkjsav(reference.tnlyut, true);
            }
            return symbol;
        }

        /// <summary>
        /// True only when the last parameter carries ParamArrayAttribute; an empty list gives
        /// false.
        /// </summary>
        private static bool uefhvw(ParameterInfo[] parameters)
        {
            if (parameters.Length == 0)
            {
                return false;
            }
            ParameterInfo last = parameters[parameters.Length - 1];
            object[] attributes = last.GetCustomAttributes(false);
            for (int i = 0; i < attributes.Length; i++)
            {
                if (attributes[i] is ParamArrayAttribute)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the base member a method overrides, paired with the symbol of the type declaring
        /// it. The result is null for non-virtual methods, for methods not marked hide-by-sig, and
        /// for methods that are their own base definition, i.e. that start a new slot. For B.M
        /// overriding A.M, the pair is A.M's symbol and A's yiawpf().
        /// </summary>
        private static fkglun uefhvx(MethodInfo method)
        {
            if (!method.IsVirtual)
            {
                return null;
            }
            if (!method.IsHideBySig)
            {
                return null;
            }
            MethodInfo baseDefinition = method.GetRuntimeBaseDefinition();
            if (baseDefinition == method)
            {
                return null;
            }
            fkglrp declaringType = ((fkgltw)fkglpk.uefhvg(baseDefinition.DeclaringType)).wuacrh;
            fkglrv baseMember = fkglpk.uefhvy(baseDefinition);
            return new fkglun((fkglse)baseMember, declaringType.yiawpf());
        }

        /// <summary>
        /// Locates the member symbol through the symbol of the member's own declaring type, walking
        /// the same-name chain until fkglpj.jricwq matches; null when the chain runs out.
        /// </summary>
        private static fkglrv uefhvy(MemberInfo member)
        {
            fkglug declaringSymbol = fkglpk.uefhvg(member.DeclaringType);
            fkglrp declaringType = ((fkgltw)declaringSymbol).wuacrh;
            fkglrv memberSymbol = fkglsg.spntli(fkglpk.uefhup(member.Name), declaringType, (fkglsh)fkgozg.fmodpn(28)) as fkglrv;
            while (memberSymbol != null && !fkglpj.jricwq(memberSymbol.nbgwkw, member))
            {
                memberSymbol = memberSymbol.mbqppu((fkglsh)fkgozg.fmodpn(28)) as fkglrv;
            }
            return memberSymbol;
        }

        /// <summary>
        /// True when fkglsg.spntli finds a symbol of the given kind with this name in owner.
        /// </summary>
        internal static bool uefhvz(fkglrp owner, string name, fkglsh kind)
        {
            return fkglsg.spntli(fkglpk.uefhup(name), owner, kind) != null;
        }

        /// <summary>
        /// Runs uefhwb on the type and on each class above it, stopping before the root whose
        /// BaseType is null. For class B : A, that covers B and A but not object. An interface is
        /// handled on its own first, because its BaseType is null and the loop does not run for it.
        /// </summary>
        internal static void uefhwa(Type type)
        {
            if (type.IsInterface)
            {
                fkglpk.uefhwb(type);
            }
            Type current = type;
            while (current.BaseType != null)
            {
                fkglpk.uefhwb(current);
                current = current.BaseType;
            }
        }

        /// <summary>
        /// Scans a type once for public static special-name non-generic methods declared on it, and
        /// builds a method symbol for those whose name is one of two fixed strings, using a kind
        /// chosen by the name. For a generic parameter, the scan moves on to the types in its
        /// constraints.
        /// </summary>
        private static void uefhwb(Type type)
        {
            if (type.IsGenericType)
            {
                type = type.GetGenericTypeDefinition();
            }
            if (!fkglpk.yuapks.Add(type))
            {
                return;
            }
            fkglug symbol = fkglpk.uefhvg(type);
            // Symbols that are not fkgltw are followed through the xcsnrm chain to the innermost
            // symbol before they are tested.
            if (!(symbol is fkgltw))
            {
                fkglug next;
                while ((next = symbol.xcsnrm) != null)
                {
                    symbol = next;
                }
            }
            fkgluk parameter = symbol as fkgluk;
            if (parameter != null)
            {
                fkglug[] constraints = parameter.enbgnk.dnsxxv;
                for (int i = 0; i < constraints.Length; i++)
                {
                    fkglug constraint = constraints[i];
                    fkglpk.uefhwa(constraint.xcsnrj);
                }
                return;
            }
            fkglrp owner = ((fkgltw)symbol).wuacrh;
            foreach (MethodInfo method in type.GetRuntimeMethods())
            {
                if (method.IsPublic && method.IsStatic && method.DeclaringType == type && method.IsSpecialName && !method.IsGenericMethod)
                {
                    string name = method.Name;
                    fkglrc kind;
                    if (name == fkgozf.fmodpk(613575))
                    {
                        kind = (fkglrc)fkgozg.fmodpn(8);
                    }
                    else if (name == fkgozf.fmodpk(613587))
                    {
                        kind = (fkglrc)fkgozg.fmodpn(4);
                    }
                    else
                    {
                        continue;
                    }
                    fkglpk.uefhvp(method, owner, kind);
                }
            }
        }

        /// <summary>
        /// True only for static special-name methods whose name is one of 26 fixed strings.
        /// </summary>
        private static bool uefhwc(MethodInfo method)
        {
            if (!method.IsSpecialName || !method.IsStatic)
            {
                return false;
            }
            string name = method.Name;
            return name == fkgozf.fmodpk(613599)
                || name == fkgozf.fmodpk(613611)
                || name == fkgozf.fmodpk(613623)
                || name == fkgozf.fmodpk(613379)
                || name == fkgozf.fmodpk(613392)
                || name == fkgozf.fmodpk(613404)
                || name == fkgozf.fmodpk(613416)
                || name == fkgozf.fmodpk(613429)
                || name == fkgozf.fmodpk(613440)
                || name == fkgozf.fmodpk(613454)
                || name == fkgozf.fmodpk(613466)
                || name == fkgozf.fmodpk(613483)
                || name == fkgozf.fmodpk(613500)
                || name == fkgozf.fmodpk(611218)
                || name == fkgozf.fmodpk(611230)
                || name == fkgozf.fmodpk(611244)
                || name == fkgozf.fmodpk(611258)
                || name == fkgozf.fmodpk(611275)
                || name == fkgozf.fmodpk(611286)
                || name == fkgozf.fmodpk(611300)
                || name == fkgozf.fmodpk(611319)
                || name == fkgozf.fmodpk(611074)
                || name == fkgozf.fmodpk(611092)
                || name == fkgozf.fmodpk(611100)
                || name == fkgozf.fmodpk(611111)
                || name == fkgozf.fmodpk(611122);
        }

        /// <summary>
        /// Key for yuapkt: a type and a name that are equal only when both parts are equal. The
        /// hash XORs the two part hashes.
        /// </summary>
        [fkgloh]
        private struct cegjpk : IEquatable<fkglpk.cegjpk>
        {
            private readonly Type type;

            private readonly string name;

            internal Type jnyifg
            {
                get
                {
                    return this.type;
                }
            }

            internal string Name
            {
                get
                {
                    return this.name;
                }
            }

            public cegjpk(Type type, string name)
            {
                this.type = type;
                this.name = name;
            }

            public bool Equals(fkglpk.cegjpk other)
            {
                if (this.jnyifg.Equals(other.jnyifg))
                {
                    return this.Name.Equals(other.Name);
                }
                return false;
            }

            public override int GetHashCode()
            {
                return this.jnyifg.GetHashCode() ^ this.Name.GetHashCode();
            }
        }

        /// <summary>
        /// Holds the name string read by cegjpm.
        /// </summary>
        private sealed class cegjpl
        {
            public string fhpqel;
        }

        /// <summary>
        /// Predicate that matches members declared on binagw whose name equals binagx.fhpqel.
        /// </summary>
        private sealed class cegjpm
        {
            internal bool tpgvob(MemberInfo member)
            {
                if (member.DeclaringType == this.binagw)
                {
                    return member.Name == this.binagx.fhpqel;
                }
                return false;
            }

            public Type binagw;

            public fkglpk.cegjpl binagx;
        }

        /// <summary>
        /// Predicate that matches methods with the same metadata definition as gtnnne; gtnnnf keeps
        /// the delegate made from uwjrul once uefhvc has created it.
        /// </summary>
        private sealed class cegjpn
        {
            internal bool uwjrul(MethodInfo method)
            {
                return fkglpj.HasSameMetadataDefinitionAs(method, this.gtnnne);
            }

            public MethodBase gtnnne;

            public Func<MethodInfo, bool> gtnnnf;
        }

        /// <summary>
        /// Predicate that matches properties named bexcqf.olwjle; uefhvm uses it.
        /// </summary>
        private sealed class cegjpo
        {
            internal bool dqfybj(PropertyInfo property)
            {
                return property.Name == this.bexcqf.olwjle;
            }

            public fkglpm bexcqf;
        }

        /// <summary>
        /// Predicate that matches methods named mtmmho.olwjle that are declared on mtmmhp.
        /// </summary>
        private sealed class cegjpp
        {
            internal bool dmtimv(MethodInfo method)
            {
                if (method.Name == this.mtmmho.olwjle)
                {
                    return method.DeclaringType == this.mtmmhp;
                }
                return false;
            }

            public fkglpm mtmmho;

            public Type mtmmhp;
        }
    }
}

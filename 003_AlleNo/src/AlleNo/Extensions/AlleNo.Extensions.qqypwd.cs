/*
 * Mirrors CLR types and their members, read through reflection, into imported type, method, field
 * and event objects, plus the signature objects that describe their types. A request through
 * tkeoqj names a member on a type. tkeoqo expands the type's hierarchy, tkeoqn imports the
 * matching members of each hierarchy type, and parameter and related types then go to tkeosa,
 * which imports selected public static special-name methods along their base chains. Types become
 * signatures through tkeorg, and tkeorh fills a new imported type with its kind, visibility,
 * generic parameters and constraints, base type and interfaces, sometimes re-entering tkeoqj. Two
 * static sets, orspmd for (type, member name) pairs and orspmc for types, record work already
 * done, so each pair and each type is handled once and recursion stops. A few types looked up by
 * name are resolved lazily and cached through tkeork.
 */
namespace AlleNo.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Provide reflection-related helper methods.
    /// </summary>
    internal static partial class qqypwd
    {
        /// <summary>
        /// Types already passed through tkeosb, stored as generic type definitions; a type is added
        /// before its methods and constraints are visited, so a constraint that leads back to the
        /// same type ends the recursion instead of looping.
        /// </summary>
        private static readonly HashSet<Type> orspmc;

        /// <summary>
        /// Keys of (type, member name) pairs already imported. tkeoqj reads it to skip repeated
        /// requests, and tkeoqn adds one entry per hierarchy type before importing that type's
        /// members, so a re-entrant request for the same pair returns at once.
        /// </summary>
        private static readonly HashSet<hdgbni> orspmd;

        /// <summary>
        /// Sentinel compared by reference in tkeork: a cache slot that still holds this value has
        /// not been resolved yet.
        /// </summary>
        private static readonly Type orspme;

        /// <summary>
        /// Cache slot for fwvrie; resolution through tkeork happens only while it still holds the
        /// orspme sentinel.
        /// </summary>
        private static Type orspmf;

        /// <summary>
        /// Cache slot for fwvrif, resolved the same way as orspmf.
        /// </summary>
        private static Type orspmg;

        /// <summary>
        /// Cache slot for fwvrig, resolved the same way; tkeorl compares a field type's generic
        /// definition against it.
        /// </summary>
        private static Type orspmh;

        /// <summary>
        /// Entry point for importing a named member of a type. It normalizes the type and the name,
        /// skips pairs already in orspmd, and otherwise imports the member across the type's
        /// hierarchy before handling relatedTypes.
        /// </summary>
        internal static void tkeoqj(string memberName, IEnumerable<Type> relatedTypes, Type type)
        {
            // Generic types are reduced to their definition, so requests for List<int> and
            // List<string> share one List<> key and import the same members once.
            if (type.IsGenericType)
            {
                type = type.GetGenericTypeDefinition();
            }

            // This particular name is replaced by a name computed from the type by qqypwc.gayprx.
            // When that gives null, the original string is kept, so the key still gets a non-null
            // name.
            if (memberName == global::qqytdy.bvtfwe(594479))
            {
                string resolvedName = qqypwc.gayprx(type);
                if (resolvedName == null)
                {
                    resolvedName = global::qqytdy.bvtfwe(594479);
                }

                memberName = resolvedName;
            }

            // The key uses the possibly replaced name, the same name tkeoqn records, so this
            // lookup and the later adds agree.
            var key = new hdgbni(type, memberName);
            // A hit returns before relatedTypes are visited, so related types passed with a
            // repeated request are not processed again through this path.
            if (orspmd.Contains(key))
            {
                return;
            }

            // tkeoqm imports the member across the whole hierarchy; the orspmd entries are added
            // inside tkeoqn as each hierarchy type is visited.
            tkeoqm(key);

            // Null means no related types; each given type goes through tkeosa, which imports
            // special static methods along its base chain.
            if (relatedTypes != null)
            {
                foreach (var relatedType in relatedTypes)
                {
                    tkeosa(relatedType);
                }
            }
        }

        /// <summary>
        /// Resolves a member named memberName against the receiver type held by the context,
        /// delegating the search to resolver. The receiver is normalized first, and the lookup
        /// options are assembled from the two booleans and from two special member names. The
        /// result is read from resolver only after eswkej reports success; otherwise null is
        /// returned.
        /// </summary>
        internal static qqyqbg tkeoqk(string memberName, qqypzr context, qqypyr scope, int argumentCount, qqypxt resolver, bool firstOption, bool secondOption)
        {
            qqyqaz receiverType = context.sycmsn;
            if (receiverType is qqyqar)
            {
                // A qqyqar receiver is replaced, before any lookup, by the type that qqypyz.spfwmk
                // returns for a constant kind.
                receiverType = qqypyz.spfwmk((qqypwj)(uint)global::qqytdz.bvtfwh(33));
            }

            // This test runs on the possibly replaced receiver; a qqyqat is unwrapped through
            // qksowb so the lookup runs on the inner type.
            if (receiverType is qqyqat wrappedType)
            {
                receiverType = wrappedType.qksowb();
            }

            // Each of the four terms contributes either a specific flag constant or a fallback
            // constant, and the terms are OR-ed together; two of them depend on whether memberName
            // equals one of two fixed strings.
            var options = (qqypxs)(uint)((firstOption ? global::qqytdz.bvtfwh(1) : global::qqytdz.bvtfwh(1157))
                | ((memberName == global::qqytdy.bvtfwe(594470)) ? global::qqytdz.bvtfwh(7) : global::qqytdz.bvtfwh(1))
                | ((memberName == global::qqytdy.bvtfwe(594493)) ? global::qqytdz.bvtfwh(5) : global::qqytdz.bvtfwh(1))
                | (secondOption ? global::qqytdz.bvtfwh(2224) : global::qqytdz.bvtfwh(1)));

            // The name is interned through tkeoqp, which turns null into an empty string, so a
            // null memberName still yields a usable key.
            if (!resolver.eswkej(receiverType, context, scope, tkeoqp(memberName), argumentCount, options))
            {
                return null;
            }

            // eswkel is read only after eswkej succeeded, so it returns what that call found.
            return resolver.eswkel();
        }

        /// <summary>
        /// Sends every parameter type of a method or constructor to tkeosa, so the special static
        /// methods of those types are imported along with the member.
        /// </summary>
        private static void tkeoql(MethodBase method)
        {
            foreach (var parameter in method.GetParameters())
            {
                tkeosa(parameter.ParameterType);
            }
        }

        private static void tkeoqm(hdgbni key)
        {
            // tkeoqo gives the type itself followed by its ancestors or interfaces, plus any extra
            // types taken from its signature.
            var types = tkeoqo(key.fqxfam);
            tkeoqn(key.Name, types);
        }

        /// <summary>
        /// Imports the members called memberName from the types in the list, stepping through the
        /// list by decreasing index.
        /// </summary>
        private static void tkeoqn(string memberName, List<Type> types)
        {
            for (int index = types.Count - global::qqytdz.bvtfwh(0); index >= global::qqytdz.bvtfwh(1); index -= global::qqytdz.bvtfwh(0))
            {
                Type type = types[index];
                // Each list entry is normalized to its generic definition, so the orspmd key
                // matches the one tkeoqj builds.
                if (type.IsGenericType)
                {
                    type = type.GetGenericTypeDefinition();
                }

                // Add returns false for a pair already recorded. That skips types reached through
                // earlier requests or through re-entrant calls made while importing, and because
                // the pair is marked before import, recursion stops.
                if (!orspmd.Add(new hdgbni(type, memberName)))
                {
                    continue;
                }

                // Members declared on this type pass only when their name matches; members
                // declared elsewhere are kept or dropped by a constant result rather than by their
                // name.
                var members = type.GetMembers((BindingFlags)global::qqytdz.bvtfwh(365))
                    .Where(member => member.DeclaringType == type ? member.Name == memberName : global::qqytdz.bvtfwh(1) != 0)
                    .GetEnumerator();
                // A type with no surviving members is skipped before its signature is computed.
                if (!members.MoveNext())
                {
                    continue;
                }

                List<EventInfo> events = null;
                // Only a qqyqap signature carries the imported type (uxmjmi) that the members are
                // attached to; any other signature leaves this type's members unimported.
                var signature = tkeorg(type);
                if (!(signature is qqyqap typeSignature))
                {
                    continue;
                }

                qqypyi importedType = typeSignature.uxmjmi;
                // Holds the field returned for the most recent FieldInfo in enumeration order.
                // Every event of this type is later checked against that single field as its
                // possible backing field.
                qqypyk lastField = null;

                do
                {
                    MemberInfo member = members.Current;
                    if (member is MethodInfo method)
                    {
                        string name = member.Name;
                        qqypxv methodKind;
                        // Three fixed names select special method kinds; any other method name
                        // gets the ordinary kind.
                        if (name == global::qqytdy.bvtfwe(594483))
                        {
                            methodKind = (qqypxv)global::qqytdz.bvtfwh(9);
                        }
                        else if (name == global::qqytdy.bvtfwe(594442))
                        {
                            methodKind = (qqypxv)global::qqytdz.bvtfwh(8);
                        }
                        else if (name == global::qqytdy.bvtfwe(594438))
                        {
                            methodKind = (qqypxv)global::qqytdz.bvtfwh(4);
                        }
                        else
                        {
                            methodKind = (qqypxv)global::qqytdz.bvtfwh(20);
                        }

                        // The method is imported first, and its parameter types are sent to tkeosa
                        // afterwards.
                        tkeorp(method, importedType, methodKind);
                        tkeoql(method);
                    }
                    else if (member is ConstructorInfo constructor)
                    {
                        // Constructors are imported with one fixed kind, and their parameter types
                        // are handled the same way as those of methods.
                        tkeorp(constructor, importedType, (qqypxv)global::qqytdz.bvtfwh(0));
                        tkeoql(constructor);
                    }
                    else if (member is PropertyInfo property)
                    {
                        // Properties are handed to tkeorn together with the imported type.
                        tkeorn(property, importedType);
                    }
                    else if (member is FieldInfo field)
                    {
                        // Each field overwrites lastField, so after the loop it refers to
                        // whichever field was enumerated last.
                        lastField = tkeorj(field, importedType);
                    }
                    else if (member is EventInfo eventInfo)
                    {
                        // Events are buffered rather than imported at once, because tkeorl needs
                        // lastField as it stands after every member has been seen.
                        events = events ?? new List<EventInfo>();
                        events.Add(eventInfo);
                    }
                }
                while (members.MoveNext());

                if (events != null)
                {
                    foreach (var eventInfo in events)
                    {
                        // All events of the type receive the same lastField, which is null when
                        // the type had no field among the members.
                        tkeorl(eventInfo, importedType, lastField);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the ordered list of types whose members a lookup has to cover. For a class such
        /// as C : B the list is [C, B, object], following BaseType until null. For an interface it
        /// is the interface, the interfaces reported by GetInterfaces, and then object. Added
        /// ancestors are also passed through tkeoqy, and extra types from the signature are
        /// appended at the end.
        /// </summary>
        private static List<Type> tkeoqo(Type type)
        {
            List<Type> types;
            if (type.IsInterface)
            {
                var interfaces = type.GetInterfaces();
                // The capacity is only a size hint; the interfaces are read again below.
                types = new List<Type>(interfaces.Length + global::qqytdz.bvtfwh(5)) { type };

                var allInterfaces = type.GetInterfaces();
                for (int index = global::qqytdz.bvtfwh(1); index < allInterfaces.Length; index += global::qqytdz.bvtfwh(0))
                {
                    var interfaceType = allInterfaces[index];
                    tkeoqy(interfaceType);
                    types.Add(interfaceType);
                }

                // object is appended explicitly, because an interface's BaseType is null and the
                // base-chain walk would never reach it.
                var objectType = typeof(object);
                types.Add(objectType);
                tkeoqy(objectType);
            }
            else
            {
                types = new List<Type>() { type };
                // The chain ends once BaseType is null, which for a class happens after object.
                for (var baseType = type.BaseType; baseType != null; baseType = baseType.BaseType)
                {
                    tkeoqy(baseType);
                    types.Add(baseType);
                }
            }

            // When xjnlhx is set, the signature is treated as qqyqap, and the xjnlip types of
            // entries in uxmjmp.exsekg are added after the hierarchy.
            var signature = tkeorg(type);
            if (signature.xjnlhx)
            {
                var extraTypes = ((qqyqap)signature).uxmjmp.exsekg;
                for (int index = global::qqytdz.bvtfwh(1); index < extraTypes.Length; index += global::qqytdz.bvtfwh(0))
                {
                    var extraType = extraTypes[index];
                    types.Add(extraType.xjnlip);
                }
            }

            return types;
        }

        /// <summary>
        /// Interns a name through qqypwe.Add after mapping null to an empty string, so null and
        /// empty names yield the same entry.
        /// </summary>
        private static qqypwf tkeoqp(string text)
        {
            var value = text;
            if (text == null)
            {
                value = "";
            }

            return qqypwe.Add(value);
        }

        /// <summary>
        /// Interns a type's name. For a generic type, the position of a marker character found by
        /// IndexOf is passed to qqypwe.Add together with the name. Non-generic types, and generic
        /// ones whose position fails the test, are interned by their full name.
        /// </summary>
        private static qqypwf tkeoqq(Type type)
        {
            string name = type.Name;
            int index = default;
            if (type.IsGenericType)
            {
                index = name.IndexOf((char)global::qqytdz.bvtfwh(292));
                if (index >= global::qqytdz.bvtfwh(1))
                {
                    return qqypwe.Add(name, index);
                }
            }

            return qqypwe.Add(name);
        }

        /// <summary>
        /// Produces the generic parameter list of a method. Each generic argument is resolved to a
        /// type parameter through tkeoqw in the method's scope, and a non-generic method gets the
        /// shared jycutp list.
        /// </summary>
        private static qqyqba tkeoqr(MethodInfo method, qqypyo importedMethod)
        {
            if (method.IsGenericMethod)
            {
                var arguments = method.GetGenericArguments();
                var parameters = new qqyqaz[arguments.Length];
                // This first pass fills the slots before any constraint is attached.
                for (int index = global::qqytdz.bvtfwh(1); index < arguments.Length; index += global::qqytdz.bvtfwh(0))
                {
                    var argument = arguments[index];
                    parameters[index] = tkeoqw(importedMethod, argument);
                }

                // check constraint of a generic method.
                for (int index = global::qqytdz.bvtfwh(1); index < arguments.Length; index += global::qqytdz.bvtfwh(0))
                {
                    // Constraints come from GetGenericParameterConstraints, mapped through tkeorf,
                    // and are stored on the umqrgy of the parameter already created for the same
                    // index.
                    var argument = arguments[index];
                    ((qqyqbd)parameters[index]).umqrgy.jgixtt(qqyqba.kpfqyx(tkeorf(argument.GetGenericParameterConstraints())));
                }

                return qqyqba.kpfqyx(parameters);
            }
            else
            {
                return qqyqba.jycutp;
            }
        }

        /// <summary>
        /// Make a resulting signature of a member with generic type parameters.
        /// </summary>
        private static qqyqba tkeoqs(Type type, qqypyi importedType)
        {
            // Example: for a nested Outer<T>.Inner<U>, reflection gives Inner's definition the
            // arguments [T, U]. If the containing imported type reports one parameter,
            // inheritedCount is 1, and only U, at position 1, is turned into a parameter here.
            if (type.IsGenericType)
            {
                var definition = type.GetGenericTypeDefinition();
                var parameters = new List<qqyqaz>();
                var arguments = definition.GetGenericArguments();
                // inheritedCount is the parameter count of the containing imported type when
                // ylvdip holds, and a constant otherwise.
                int inheritedCount = importedType.ylvdip() ? importedType.ylvdiq().ylvdjs().exsekf : global::qqytdz.bvtfwh(1);
                for (int index = global::qqytdz.bvtfwh(1); index < arguments.Length; index += global::qqytdz.bvtfwh(0))
                {
                    var argument = arguments[index];
                    // Parameters at positions below inheritedCount belong to the containing type
                    // and are skipped.
                    if (argument.GenericParameterPosition < inheritedCount)
                    {
                        continue;
                    }

                    qqyqaz parameter;
                    // A parameter declared on this definition is found or created in the imported
                    // type's scope by tkeoqt; anything else goes through the general mapping in
                    // tkeorg.
                    if (argument.IsGenericParameter && argument.DeclaringType == definition)
                    {
                        parameter = tkeoqt(importedType, argument);
                    }
                    else
                    {
                        parameter = tkeorg(argument);
                    }

                    // Only parameters whose owner umqrgz is this imported type, by reference, are
                    // kept; parameters owned by another scope are left out.
                    if ((object)((qqyqbd)parameter).umqrgz == importedType)
                    {
                        parameters.Add(parameter);
                    }
                }

                return qqyqba.kpfqyx(parameters.ToArray());
            }
            else
            {
                return qqyqba.jycutp;
            }
        }

        /// <summary>
        /// Return the type parameter with the specified name and position
        /// in the scope the given signature scope. Chain up to the scope
        /// that contains the declared type parameter.
        /// </summary>
        private static qqyqbd tkeoqt(qqypyi importedType, Type parameterType)
        {
            // Scopes are searched outward through pxlqzw. A scope may hold several same-named
            // entries, which are linked through caxlid.
            qqypyi scope = importedType;
            while (scope != null)
            {
                qqypzd parameter = qqypzb.reemug(tkeoqq(parameterType), scope, (qqypza)(long)global::qqytdz.bvtfwh(7)) as qqypzd;
                while (parameter != null)
                {
                    // An entry matches when tkeoqu says its xjnlip stands for the same reflection
                    // type as parameterType.
                    var matches = tkeoqu(parameter.jgixtm().xjnlip, parameterType);

                    if (matches)
                    {
                        return parameter.jgixtm();
                    }

                    var next = parameter.caxlid((qqypza)(long)global::qqytdz.bvtfwh(7)) as qqypzd;
                    parameter = next;
                }

                // The cast to qqypyi ends the search as soon as the enclosing scope is not an
                // imported type.
                scope = scope.pxlqzw as qqypyi;
            }

            // No existing parameter was found, so a new one is created for importedType through
            // tkeoqx, with no method.
            return tkeoqx(importedType, null, parameterType, global::qqytdz.bvtfwh(0) != 0);
        }

        /// <summary>
        /// Compares two reflection types. Identical references give an immediate constant result;
        /// otherwise the results of tkeoqv for both types are compared.
        /// </summary>
        private static bool tkeoqu(Type first, Type second)
        {
            if (first == second)
            {
                return global::qqytdz.bvtfwh(0) != 0;
            }

            var firstDefinition = tkeoqv(first);
            var secondDefinition = tkeoqv(second);
            return firstDefinition == secondDefinition;
        }

        private static qqyqbd tkeoqw(qqypyo importedMethod, Type parameterType)
        {
            // Walks the method's scope chain through pxlqzx, inspecting only qqypzd entries, and
            // returns the first whose signature matches parameterType.
            qqypyx scope = importedMethod.pxlqzn;
            while (scope != null)
            {
                if (scope is qqypzd parameter)
                {
                    qqyqbd signature = parameter.jgixtm();
                    if (tkeoqu(signature.xjnlip, parameterType))
                    {
                        return signature;
                    }
                }

                scope = scope.pxlqzx;
            }

            // No match was found, so a parameter is created on the method itself through tkeoqx.
            return tkeoqx(null, importedMethod, parameterType, global::qqytdz.bvtfwh(1) != 0);
        }

        /// <summary>
        /// Creates a type parameter from a reflection generic parameter, on a type or on a method
        /// depending on declaredOnType. GenericParameterPosition is passed for both position
        /// arguments, and the parameter is returned wrapped by qqyqbc.iwimix.
        /// </summary>
        private static qqyqbd tkeoqx(qqypyi importedType, qqypyo importedMethod, Type parameterType, bool declaredOnType)
        {
            qqypzd parameter;
            if (declaredOnType)
            {
                parameter = qqypzc.xkjkrq(tkeoqq(parameterType), importedType, parameterType.GenericParameterPosition, parameterType.GenericParameterPosition);
            }
            else
            {
                parameter = qqypzc.xkjkrp(tkeoqq(parameterType), importedMethod, parameterType.GenericParameterPosition, parameterType.GenericParameterPosition);
            }

            // Bits of GenericParameterAttributes are tested with masks. Two of them set boolean
            // flags on the parameter, and three more are combined into constraintFlags below.
            if (((int)parameterType.GenericParameterAttributes & global::qqytdz.bvtfwh(0)) != 0)
            {
                parameter.pxlraf = global::qqytdz.bvtfwh(0) != 0;
            }

            if (((int)parameterType.GenericParameterAttributes & global::qqytdz.bvtfwh(5)) != 0)
            {
                parameter.pxlrag = global::qqytdz.bvtfwh(0) != 0;
            }

            // constraintFlags starts from a base value and gains one bit for each tested attribute
            // bit that is set.
            var constraintFlags = (qqypyw)global::qqytdz.bvtfwh(1);
            if (((int)parameterType.GenericParameterAttributes & global::qqytdz.bvtfwh(30)) != 0)
            {
                constraintFlags = (qqypyw)((int)constraintFlags | global::qqytdz.bvtfwh(0));
            }

            if (((int)parameterType.GenericParameterAttributes & global::qqytdz.bvtfwh(7)) != 0)
            {
                constraintFlags = (qqypyw)((int)constraintFlags | global::qqytdz.bvtfwh(5));
            }

            if (((int)parameterType.GenericParameterAttributes & global::qqytdz.bvtfwh(9)) != 0)
            {
                constraintFlags = (qqypyw)((int)constraintFlags | global::qqytdz.bvtfwh(7));
            }

            parameter.jgixtv(constraintFlags);
            // The visibility is set to one fixed value, whatever the visibility of the declaring
            // member.
            parameter.caxlif((qqypyu)global::qqytdz.bvtfwh(8));
            return qqyqbc.iwimix(parameter);
        }

        /// <summary>
        /// Resolves a method's generic parameter. tkeors looks the method up among the imported
        /// type's methods, the method is imported with the ordinary kind only when it is absent,
        /// and parameterType is then searched in that method's scope.
        /// </summary>
        private static qqyqbd tkeoqz(MethodInfo method, Type parameterType, qqypyi importedType)
        {
            var importedMethod = tkeors(method, importedType);
            importedMethod = importedMethod ?? tkeorp(method, importedType, (qqypxv)global::qqytdz.bvtfwh(20));
            return tkeoqw(importedMethod, parameterType);
        }

        /// <summary>
        /// Builds the signature of a type as seen through importedType. A non-generic type yields
        /// ylvdin, and a generic one yields a constructed signature over the signatures of its
        /// arguments. Example: List&lt;int&gt; gives importedType with the list [int]; for an open
        /// definition, the arguments are the definition's own parameters.
        /// </summary>
        private static qqyqaz tkeora(Type type, qqypyi importedType)
        {
            if (!(type.IsGenericType))
            {
                return importedType.ylvdin();
            }
            else
            {
                var arguments = new List<qqyqaz>();

                var genericArguments = type.GetGenericArguments();

                for (int index = global::qqytdz.bvtfwh(1); index < genericArguments.Length; index += global::qqytdz.bvtfwh(0))
                {
                    Type argument = genericArguments[index];
                    arguments.Add(tkeorg(argument));
                }

                var argumentList = qqyqba.kpfqyx(arguments.ToArray());
                var constructed = qqyqbc.iwimhu(importedType, argumentList);
                return constructed;
            }
        }

        /// <summary>
        /// Handles the shapes that are not named types: generic parameters, arrays and pointers.
        /// Any other type returns null.
        /// </summary>
        private static qqyqaz tkeorb(qqypyp scope, Type type)
        {
            if (type.IsGenericParameter)
            {
                // The scope becomes null when it is not an imported type; tkeoqt then skips its
                // search and creates a parameter directly.
                var importedType = scope as qqypyi;
                return tkeoqt(importedType, type);
            }

            if (type.IsArray)
            {
                // The last argument separates single-dimension vectors from multidimensional
                // arrays of rank 1: int[] equals typeof(int).MakeArrayType(), while int[*] does
                // not.
                return qqyqbc.iwimhs(tkeorg(type.GetElementType()), type.GetArrayRank(), type.GetElementType().MakeArrayType() == type);
            }

            if (type.IsPointer)
            {
                return qqyqbc.iwimhv(tkeorg(type.GetElementType()));
            }

            return null;
        }

        /// <summary>
        /// Builds a path from the outermost container inward. The loop collects the type and then
        /// each DeclaringType outward, adding the generic method that declares a method type
        /// parameter right after that parameter, and the list is then reversed. Example: a nested
        /// Outer.Inner collects [Inner, Outer], reversed to [Outer, Inner]; T of a generic method M
        /// in class C collects [T, M, C] and ends as [C, M, T].
        /// </summary>
        private static List<object> tkeorc(Type type)
        {
            // A by-ref type is reduced to its element, so ref int and int yield the same path.
            if (type.IsByRef)
            {
                type = type.GetElementType();
            }

            var path = new List<object>();

            var current = type;
            while (current != null)
            {
                path.Add(current);

                if (current.IsGenericParameter)
                {
                    if (current.DeclaringMethod != null)
                    {
                        MethodBase declaringMethod = current.DeclaringMethod;

                        // Matching uses metadata definition identity, not reference equality, to
                        // find the declaring method among DeclaringType's runtime methods; only
                        // generic methods are added.
                        var methods = current.DeclaringType.GetRuntimeMethods().Where(method => qqypwc.HasSameMetadataDefinitionAs(method, declaringMethod));
                        foreach (var method in methods)
                        {
                            if (method.IsGenericMethod)
                            {
                                path.Add((object)method);
                            }
                        }
                    }
                }

                current = current.DeclaringType;
            }

            path.Reverse();

            // The namespace is split on one separator character, and the pieces are inserted into
            // the path; a type without a namespace gets no such entries.
            if (type.Namespace != null)
            {
                var separators = new char[global::qqytdz.bvtfwh(0)];
                separators[global::qqytdz.bvtfwh(1)] = (char)global::qqytdz.bvtfwh(40);
                path.InsertRange(global::qqytdz.bvtfwh(1), type.Namespace.Split(separators));
            }

            return path;
        }

        /// <summary>
        /// Finds the imported type for a reflection type by walking scopes outward through pxlqzy.
        /// Each qqypyi's pxlqxm is compared with IsEquivalentTo against the type reduced to its
        /// generic definition, and the result is null when no scope matches.
        /// </summary>
        private static qqypyi tkeord(qqypyx scope, Type type)
        {
            while (scope != null)
            {
                if (scope is qqypyi importedType)
                {
                    var matches = importedType.pxlqxm.IsEquivalentTo((type.IsGenericType ? type.GetGenericTypeDefinition() : type));
                    if (matches)
                    {
                        return importedType;
                    }
                }

                scope = scope.pxlqzy;
            }

            return null;
        }

        /// <summary>
        /// Find-or-create: looks up name in the scope with a lookup flag. When nothing of type
        /// qqypyq is found, it creates one through qqypzc.xkjkri, passing the scope cast to qqypyq,
        /// which is null if the scope is not one.
        /// </summary>
        private static qqypyq tkeore(qqypyp scope, string name)
        {
            var key = tkeoqp(name);

            var result = qqypzb.reemug(key, scope, (qqypza)(long)global::qqytdz.bvtfwh(0)) as qqypyq;
            if ((result == null))
            {
                result = qqypzc.xkjkri(key, scope as qqypyq);
            }

            return result;
        }

        /// <summary>
        /// Maps each type through tkeorg in order. An empty input returns the shared Array.Empty
        /// instance, so no array is allocated.
        /// </summary>
        internal static qqyqaz[] tkeorf(Type[] types)
        {
            int count = types.Length;
            qqyqaz[] signatures;
            if (!(count == 0))
            {
                signatures = new qqyqaz[count];
                for (int index = global::qqytdz.bvtfwh(1); index < types.Length; index += global::qqytdz.bvtfwh(0))
                {
                    var type = types[index];
                    signatures[index] = tkeorg(type);
                }

                return signatures;
            }
            else
            {
                return Array.Empty<qqyqaz>();
            }
        }

        /// <summary>
        /// create a chain of signature representing the receiveing type.
        /// </summary>
        internal static qqyqaz tkeorg(Type type)
        {
            // Example: int maps straight through tkeoqy, while ref int maps int through tkeoqy and
            // wraps it with iwimhx. tkeorv later rebuilds such a wrapper with the other flag for
            // out-only parameters.
            if (!(type.IsByRef))
            {
                return tkeoqy(type);
            }
            else
            {
                return qqyqbc.iwimhx(tkeoqy(type.GetElementType()), global::qqytdz.bvtfwh(1) != 0);
            }
        }

        /// <summary>
        /// Creates and fills an imported type for a reflection type in the given scope. The order
        /// of steps matters: the kind and an empty parameter list are set before tkeoqs runs,
        /// constraints are copied only after the parameters exist, and the recursive tkeoqj
        /// requests at the end run only once the type is filled in.
        /// </summary>
        private static qqypyi tkeorh(qqypyp scope, Type type)
        {
            qqypyi importedType = qqypzc.xkjkrj(tkeoqq(type), scope);

            Type definition;
            if ((!(type.IsGenericType)))
            {
                definition = type;
            }
            else
            {
                definition = type.GetGenericTypeDefinition();
            }

            // pxlqxm always holds the generic definition, which is what tkeord compares against.
            importedType.pxlqxm = definition;
            importedType.pxlqxn = type.Assembly;

            qqypyv kind;
            // Categories are tested in order. The enum test must come before IsValueType, since
            // every enum is also a value type, and an enum additionally records the signature of
            // its underlying type, for example int for a plain enum.
            if (type.IsInterface)
            {
                kind = (qqypyv)global::qqytdz.bvtfwh(6);
            }
            else if (type.IsEnum)
            {
                kind = (qqypyv)global::qqytdz.bvtfwh(4);
                importedType.ylvdjw((qqyqap)tkeorg(System.Enum.GetUnderlyingType(type)));
            }
            else if (type.IsValueType)
            {
                kind = (qqypyv)global::qqytdz.bvtfwh(7);
            }
            else if (type.BaseType != null
                && ((type.BaseType.FullName == global::qqytdy.bvtfwe(594450)) || (type.BaseType.FullName == global::qqytdy.bvtfwe(594555)))
                && (type.FullName != global::qqytdy.bvtfwe(594450)))
            {
                // A class whose base type has one of two fixed full names gets its own kind,
                // except the type whose own full name is the first of them.
                kind = (qqypyv)global::qqytdz.bvtfwh(5);
            }
            else
            {
                kind = (qqypyv)global::qqytdz.bvtfwh(0);
            }

            importedType.ylvdit(kind);

            // An empty parameter list is stored first. tkeoqs below reads importedType while this
            // value is in place, and generic parameter types keep it.
            importedType.ylvdjr(qqyqba.jycutp);

            qqypyu visibility;

            // Top-level non-public types get one fixed value, and nested types map each nesting
            // accessibility to its own value. A nested type matching none of them, such as a
            // nested public one, gets the same value as a public type.
            if (type.IsPublic)
            {
                visibility = (qqypyu)global::qqytdz.bvtfwh(8);
            }
            else
            {
                if (type.IsNested)
                {
                    if (type.IsNestedAssembly)
                    {
                        visibility = (qqypyu)global::qqytdz.bvtfwh(6);
                    }
                    else
                    {
                        if (type.IsNestedFamORAssem)
                        {
                            visibility = (qqypyu)global::qqytdz.bvtfwh(4);
                        }
                        else
                        {
                            if (type.IsNestedPrivate)
                            {
                                visibility = (qqypyu)global::qqytdz.bvtfwh(0);
                            }
                            else
                            {
                                if (type.IsNestedFamily)
                                {
                                    visibility = (qqypyu)global::qqytdz.bvtfwh(7);
                                }
                                else
                                {
                                    if (type.IsNestedFamANDAssem)
                                    {
                                        visibility = (qqypyu)global::qqytdz.bvtfwh(5);
                                    }
                                    else
                                    {
                                        visibility = (qqypyu)global::qqytdz.bvtfwh(8);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    visibility = (qqypyu)global::qqytdz.bvtfwh(6);
                }
            }

            importedType.caxlif(visibility);

            if ((!(type.IsGenericParameter)))
            {
                importedType.ylvdjr(tkeoqs(type, importedType));
            }

            // copy constraints of a generic type.
            if (type.IsGenericType)
            {
                // The type's own parameters are the last ones in the definition's argument list,
                // so index maps to arguments[Length - count + index]. With three arguments and one
                // own parameter, index 0 reads arguments[2].
                var genericDefinition = type.GetGenericTypeDefinition();
                var arguments = genericDefinition.GetGenericArguments();
                for (int index = global::qqytdz.bvtfwh(1); index < importedType.ylvdjq().exsekf; index += global::qqytdz.bvtfwh(0))
                {
                    var argument = arguments[arguments.Length - importedType.ylvdjq().exsekf + index];
                    if (importedType.ylvdjq()[index] is qqyqbd parameter)
                    {
                        parameter.umqrgy.jgixtt(qqyqba.kpfqyx(tkeorf(argument.GetGenericParameterConstraints())));
                    }
                }
            }

            importedType.ylvdjd(type.IsAbstract);

            var fullName = type.FullName;
            if (type.IsGenericType)
            {
                fullName = type.GetGenericTypeDefinition().FullName;
            }

            if (fullName != null)
            {
                // lidmax returns dcuyxu for names it does not recognise; any other result
                // registers this imported type with qqyqax under that kind.
                var primitiveKind = qqyqay.lidmax(fullName);
                if (primitiveKind != qqypwj.dcuyxu)
                {
                    qqyqax.xeumlp(importedType, primitiveKind);
                }
            }

            importedType.ylvdjj(type.IsSealed);

            if (type.BaseType != null)
            {
                // The base type is read from the generic definition. For class D<T> : B<T>
                // imported from D<int>, the base signature is B<T> over D's own parameter, not
                // B<int>.
                var baseType = (type.IsGenericType ? type.GetGenericTypeDefinition() : type).BaseType;

                importedType.ylvdju((qqyqap)tkeorg(baseType));
            }

            importedType.ylvdkc(null);

            // GetConstructor with Type.EmptyTypes finds only a public instance parameterless
            // constructor, so a type whose parameterless constructor is non-public records false.
            importedType.ylvdjn(type.GetConstructor(System.Type.EmptyTypes) != null);
            tkeori(importedType, type);

            // When ylvdiv holds, two fixed member names are requested for this type through
            // tkeoqj, re-entering the import; orspmd keeps a repeated request from running twice.
            if (importedType.ylvdiv())
            {
                tkeoqj(global::qqytdy.bvtfwe(594507), null, type);
                tkeoqj(global::qqytdy.bvtfwe(594497), null, type);
            }

            return importedType;
        }

        /// <summary>
        /// Records the interfaces of the generic definition as signatures. ylvdjx is then read
        /// after ylvdjy has been set, and its result is handed to ylvdka.
        /// </summary>
        private static void tkeori(qqypyi importedType, Type type)
        {
            if (type.IsGenericType)
            {
                type = type.GetGenericTypeDefinition();
            }

            var interfaces = type.GetInterfaces();
            importedType.ylvdjy(qqyqba.kpfqyx(tkeorf(interfaces)));
            importedType.ylvdka(importedType.ylvdjx());
        }

        /// <summary>
        /// Find-or-create for a field. An existing entry with that name is returned unchanged, so
        /// its flags are not refreshed. A new one records the FieldInfo, its static and init-only
        /// state, its visibility and its field type.
        /// </summary>
        private static qqypyk tkeorj(FieldInfo field, qqypyi importedType)
        {
            qqypyk importedField = qqypzb.reemug(tkeoqp(field.Name), importedType, (qqypza)(long)global::qqytdz.bvtfwh(9)) as qqypyk;
            if (importedField != null)
            {
                return importedField;
            }

            importedField = qqypzc.xkjkrk(tkeoqp(field.Name), importedType);

            // set accessor flags.
            importedField.pxlqyn = field;
            importedField.pxlqyf = field.IsStatic;

            qqypyu visibility;
            if (field.IsPublic)
            {
                visibility = (qqypyu)global::qqytdz.bvtfwh(8);
            }
            else
            {
                // Accessibility is tested in a fixed order; a field matching none of the listed
                // kinds, the family-and-assembly case, gets the final value.
                if (field.IsPrivate)
                {
                    visibility = (qqypyu)global::qqytdz.bvtfwh(0);
                }
                else
                {
                    if (field.IsFamily)
                    {
                        visibility = (qqypyu)global::qqytdz.bvtfwh(7);
                    }
                    else
                    {
                        if (field.IsAssembly)
                        {
                            visibility = (qqypyu)global::qqytdz.bvtfwh(6);
                        }
                        else
                        {
                            if (field.IsFamilyOrAssembly)
                            {
                                visibility = (qqypyu)global::qqytdz.bvtfwh(4);
                            }
                            else
                            {
                                visibility = (qqypyu)global::qqytdz.bvtfwh(5);
                            }
                        }
                    }
                }
            }

            importedField.caxlif(visibility);

            importedField.pxlqyl = field.IsInitOnly;
            importedField.qjsnuo(tkeorg(field.FieldType));
            // pxlqym starts at a constant value; tkeorl may change it later when this field is
            // found to back an event.
            importedField.pxlqym = global::qqytdz.bvtfwh(1) != 0;
            return importedField;
        }

        /// <summary>
        /// Lazily resolved types, each looked up by name once through tkeork and cached in orspmf,
        /// orspmg and orspmh respectively.
        /// </summary>
        internal static Type fwvrie => tkeork(ref orspmf, global::qqytdy.bvtfwe(594520));

        internal static Type fwvrif => tkeork(ref orspmg, global::qqytdy.bvtfwe(594688));

        private static Type fwvrig => tkeork(ref orspmh, global::qqytdy.bvtfwe(594935));

        /// <summary>
        /// Resolves a type by name only while the slot still holds the orspme sentinel.
        /// CompareExchange stores the result only if the slot is still the sentinel, so when
        /// threads race, each may call Type.GetType, but the first stored result stays. A null
        /// result is stored too and, unless it equals the sentinel, is returned on later calls
        /// without another lookup.
        /// </summary>
        private static Type tkeork(ref Type cachedType, string typeName)
        {
            var current = cachedType;
            var unresolved = orspme;
            if ((object)current == (object)unresolved)
            {
                System.Threading.Interlocked.CompareExchange(ref cachedType, Type.GetType(typeName, global::qqytdz.bvtfwh(1) != 0), orspme);
            }

            return cachedType;
        }

        /// <summary>
        /// Find-or-create for an event. An existing entry returns at once, skipping every
        /// backing-field check. A new one gets its accessors imported, its handler type and
        /// visibility, a flag tied to fwvrie, and possibly a mark on backingField.
        /// </summary>
        private static void tkeorl(EventInfo eventInfo, qqypyi importedType, qqypyk backingField)
        {
            qqypyj importedEvent = qqypzb.reemug(tkeoqp(eventInfo.Name), importedType, (qqypza)(long)global::qqytdz.bvtfwh(347)) as qqypyj;
            if (importedEvent != null)
            {
                return;
            }

            importedEvent = qqypzc.xkjkro(tkeoqp(eventInfo.Name), importedType);

            importedEvent.pxlqye = eventInfo;
            qqypyu visibility = (qqypyu)global::qqytdz.bvtfwh(0);

            if (eventInfo.AddMethod != null)
            {
                // Each accessor is imported as a method with a fixed kind and linked back to the
                // event through ggyauv; it then supplies the event's pxlqyg and visibility.
                importedEvent.pxlqyi = tkeorp(eventInfo.AddMethod, importedType, (qqypxv)global::qqytdz.bvtfwh(7));
                importedEvent.pxlqyi.ggyauv(importedEvent);
                importedEvent.pxlqyg = importedEvent.pxlqyi.caxlin();
                visibility = importedEvent.pxlqyi.caxlie();
            }

            if (eventInfo.RemoveMethod != null)
            {
                // When both accessors exist, the remove accessor runs second, and its pxlqyg and
                // visibility replace those taken from the add accessor.
                importedEvent.pxlqyj = tkeorp(eventInfo.RemoveMethod, importedType, (qqypxv)global::qqytdz.bvtfwh(7));
                importedEvent.pxlqyj.ggyauv(importedEvent);
                importedEvent.pxlqyg = importedEvent.pxlqyj.caxlin();
                visibility = importedEvent.pxlqyj.caxlie();
            }

            importedEvent.pxlqyf = global::qqytdz.bvtfwh(1) != 0;
            importedEvent.pxlqyh = tkeorg(eventInfo.EventHandlerType);
            importedEvent.caxlif(visibility);

            // lmwass is set only when both lazily resolved types are found, and the add accessor's
            // pxlqzb and one parameter of the remove accessor both have the type fwvrie.
            var tokenType = fwvrie;
            if (tokenType != null)
            {
                if (fwvrif != null)
                {
                    if (importedEvent.pxlqyi.pxlqzb.xjnlip == tokenType)
                    {
                        if (importedEvent.pxlqyj.tyrjxm[global::qqytdz.bvtfwh(1)].xjnlip == tokenType)
                        {
                            importedEvent.lmwass = global::qqytdz.bvtfwh(0) != 0;
                        }
                    }
                }
            }

            // The candidate backing field is the last field of the type seen by tkeoqn; without
            // that field, or without a field type, nothing more is checked.
            qqyqaz fieldType = (backingField != null) ? backingField.qjsnup() : null;
            if (fieldType == null)
            {
                return;
            }

            // A field whose type signature is the very same object as the handler signature is
            // marked at once.
            if ((object)fieldType == (object)importedEvent.pxlqyh)
            {
                backingField.pxlqym = global::qqytdz.bvtfwh(0) != 0;
                return;
            }

            // Otherwise the field must have a constructed generic type whose definition is fwvrig
            // and whose type argument at a fixed index equals the handler's CLR type.
            var fieldClrType = fieldType.xjnlip;
            if (!fieldClrType.IsConstructedGenericType)
            {
                return;
            }

            if (fieldClrType.GetGenericTypeDefinition() != fwvrig)
            {
                return;
            }

            if (fieldClrType.GenericTypeArguments[global::qqytdz.bvtfwh(1)] == importedEvent.pxlqyh.xjnlip)
            {
                backingField.pxlqym = global::qqytdz.bvtfwh(0) != 0;
            }
        }

        /// <summary>
        /// Imports the methods named memberName from the type behind importedType. When the name is
        /// the special one from qqypwe.lqqgbv, it imports the public constructors instead.
        /// </summary>
        internal static void tkeoro(qqypyi importedType, qqypwf memberName)
        {
            Type clrType = importedType.ylvdin().xjnlip;
            qqypwf name = memberName;

            if ((object)name != (object)qqypwe.lqqgbv((qqypwi)global::qqytdz.bvtfwh(1)))
            {
                // Methods with the requested name are kept only when declared on clrType itself;
                // methods with other names are kept or dropped by a constant result.
                var methods = clrType.GetRuntimeMethods().Where(method => method.Name == name.jqgswh ? method.DeclaringType == clrType : global::qqytdz.bvtfwh(1) != 0);
                foreach (var method in methods)
                {
                    // One fixed method name selects a special kind; every other method gets the
                    // ordinary kind.
                    tkeorp(method, importedType, (qqypxv)((method.Name == global::qqytdy.bvtfwe(597133)) ? global::qqytdz.bvtfwh(9) : global::qqytdz.bvtfwh(20)));
                }

                return;
            }

            // GetConstructors without flags returns public instance constructors only.
            ConstructorInfo[] constructors = clrType.GetConstructors();
            for (int index = global::qqytdz.bvtfwh(1); index < constructors.Length; index += global::qqytdz.bvtfwh(0))
            {
                var constructor = constructors[index];
                tkeorp(constructor, importedType, (qqypxv)global::qqytdz.bvtfwh(0));
            }
        }

        /// <summary>
        /// Records parameter metadata: a ParamArrayAttribute on the last parameter sets pxlqyr, and
        /// each parameter's defaults and flags go through tkeorr before its interned name is
        /// appended to tyrjxl. An empty list returns before the last-parameter check, which would
        /// otherwise index outside the array.
        /// </summary>
        private static void tkeorq(qqypyn importedMethod, ParameterInfo[] parameters)
        {
            if (parameters.Length == 0)
            {
                return;
            }

            var paramArray = parameters[parameters.Length - global::qqytdz.bvtfwh(0)].GetCustomAttribute(typeof(ParamArrayAttribute), global::qqytdz.bvtfwh(1) != 0);
            if (paramArray != null)
            {
                importedMethod.pxlqyr = global::qqytdz.bvtfwh(0) != 0;
            }

            for (int index = global::qqytdz.bvtfwh(1); index < parameters.Length; index += global::qqytdz.bvtfwh(0))
            {
                tkeorr(importedMethod, parameters, index);
                // A parameter without a name is stored under the empty name, through tkeoqp.
                importedMethod.tyrjxl.Add(tkeoqp(parameters[index].Name));
            }
        }

        /// <summary>
        /// Fills in the default-value information for one index. A tagged non-by-ref parameter
        /// causes a member of System.Reflection.Missing to be imported, and marshalling is recorded
        /// when present. Then at most one constant is stored, taken from DateTimeConstantAttribute,
        /// DecimalConstantAttribute or ParameterInfo.DefaultValue, tested in that order.
        /// </summary>
        private static void tkeorr(qqypyn importedMethod, ParameterInfo[] parameters, int index)
        {
            ParameterInfo parameter = parameters[index];

            if (((int)parameter.Attributes & global::qqytdz.bvtfwh(30)) != 0)
            {
                if (!parameter.ParameterType.IsByRef)
                {
                    // wdvlsi marks the index, and Missing is requested through tkeoqj under a
                    // fixed name, with Missing itself as the related type.
                    importedMethod.wdvlsi(index);
                    var missingName = global::qqytdy.bvtfwe(597124);
                    var missingTypes = new Type[global::qqytdz.bvtfwh(0)];
                    missingTypes[global::qqytdz.bvtfwh(1)] = typeof(System.Reflection.Missing);
                    tkeoqj(missingName, missingTypes, typeof(System.Reflection.Missing));
                }
            }

            if (((int)parameter.Attributes & global::qqytdz.bvtfwh(2238)) != 0)
            {
                // The MarshalAsAttribute's Value, an UnmanagedType, is stored for this index.
                var marshalAs = parameter.GetCustomAttribute<System.Runtime.InteropServices.MarshalAsAttribute>(global::qqytdz.bvtfwh(1) != 0);
                if (marshalAs != null)
                {
                    importedMethod.wdvlsp(index, marshalAs.Value);
                }
            }

            // value initialization are complicated. just get what we need.
            // datetime constant attribute
            var dateTimeConstant = parameter.GetCustomAttribute<System.Runtime.CompilerServices.DateTimeConstantAttribute>(global::qqytdz.bvtfwh(1) != 0);
            if (dateTimeConstant != null)
            {
                // The DateTime is stored as its Ticks, a 64-bit integer, with a type from spfwmk;
                // returning here keeps DefaultValue from being read.
                var dateTime = (System.DateTime)dateTimeConstant.Value;
                var dateValue = qqypwt.guccgj(dateTime.Ticks);
                var dateType = qqypyz.spfwmk((qqypwj)(uint)global::qqytdz.bvtfwh(678));
                importedMethod.wdvlsl(index, dateType, dateValue);
                return;
            }

            // decimal constant attribute
            var decimalConstant = parameter.GetCustomAttribute<System.Runtime.CompilerServices.DecimalConstantAttribute>();
            if (decimalConstant != null)
            {
                // A decimal default is stored through its own constructor with a type from spfwmk,
                // and like the date case it returns before DefaultValue is read.
                var decimalValue = qqypwt.guccgf(decimalConstant.Value);
                var decimalType = qqypyz.spfwmk((qqypwj)(uint)global::qqytdz.bvtfwh(8));
                importedMethod.wdvlsl(index, decimalType, decimalValue);
                return;
            }

            // Without the tested attribute bit, and for any by-ref parameter, no default constant
            // is stored.
            if (((int)parameter.Attributes & global::qqytdz.bvtfwh(950)) == 0 || parameter.ParameterType.IsByRef)
            {
                return;
            }

            // The constant starts as default and its type as a type from spfwmk. A null
            // DefaultValue keeps both, and so does any value whose TypeCode the switch does not
            // list.
            var constant = default(qqypwt);
            qqyqaz constantType = qqypyz.spfwmk((qqypwj)(uint)global::qqytdz.bvtfwh(26));

            if (parameter.DefaultValue != null)
            {
                var value = parameter.DefaultValue;
                // GetTypeCode on a boxed enum reports its underlying integer code, so a default of
                // an int-based enum lands in the Int32 case and unboxes to int.
                switch (System.Type.GetTypeCode(value.GetType()))
                {
                    case System.TypeCode.Boolean:
                        constant = qqypwt.guccgc((bool)value);
                        constantType = qqypyz.spfwmk((qqypwj)(uint)global::qqytdz.bvtfwh(9));
                        break;

                    case System.TypeCode.Byte:
                        constant = qqypwt.guccgd((byte)value);
                        constantType = qqypyz.spfwmk((qqypwj)(uint)global::qqytdz.bvtfwh(1));
                        break;

                    case System.TypeCode.Char:
                        // Char values go through the same integer constructor as the small integer
                        // types.
                        constant = qqypwt.guccgd((char)value);
                        constantType = qqypyz.spfwmk((qqypwj)(uint)global::qqytdz.bvtfwh(16));
                        break;

                    case System.TypeCode.Double:
                        constant = qqypwt.guccgi((double)value);
                        constantType = qqypyz.spfwmk((qqypwj)(uint)global::qqytdz.bvtfwh(4));
                        break;

                    case System.TypeCode.Int16:
                        constant = qqypwt.guccgd((short)value);
                        constantType = qqypyz.spfwmk((qqypwj)(uint)global::qqytdz.bvtfwh(0));
                        break;

                    case System.TypeCode.Int32:
                        constant = qqypwt.guccgd((int)value);
                        constantType = qqypyz.spfwmk((qqypwj)(uint)global::qqytdz.bvtfwh(5));
                        break;

                    case System.TypeCode.Int64:
                        constant = qqypwt.guccgj((long)value);
                        constantType = qqypyz.spfwmk((qqypwj)(uint)global::qqytdz.bvtfwh(6));
                        break;

                    case System.TypeCode.SByte:
                        constant = qqypwt.guccgd((sbyte)value);
                        constantType = qqypyz.spfwmk((qqypwj)(uint)global::qqytdz.bvtfwh(22));
                        break;

                    case System.TypeCode.Single:
                        constant = qqypwt.guccgh((float)value);
                        constantType = qqypyz.spfwmk((qqypwj)(uint)global::qqytdz.bvtfwh(7));
                        break;

                    case System.TypeCode.UInt16:
                        constant = qqypwt.guccgd((ushort)value);
                        constantType = qqypyz.spfwmk((qqypwj)(uint)global::qqytdz.bvtfwh(18));
                        break;

                    case System.TypeCode.UInt32:
                        // Unsigned 32-bit and 64-bit values use their own constructors rather than
                        // the signed ones.
                        constant = qqypwt.guccge((uint)value);
                        constantType = qqypyz.spfwmk((qqypwj)(uint)global::qqytdz.bvtfwh(21));
                        break;

                    case System.TypeCode.UInt64:
                        constant = qqypwt.guccgk((ulong)value);
                        constantType = qqypyz.spfwmk((qqypwj)(uint)global::qqytdz.bvtfwh(28));
                        break;

                    case System.TypeCode.String:
                        constant = qqypwt.guccgg((string)value);
                        constantType = qqypyz.spfwmk((qqypwj)(uint)global::qqytdz.bvtfwh(30));
                        break;
                }
            }

            importedMethod.wdvlsl(index, constantType, constant);
        }

        /// <summary>
        /// Finds an already imported method that matches a reflection member. It looks up the name,
        /// then follows same-named entries through caxlid until qqypwc.gayprr matches pxlqzk
        /// against the member, and returns null when none matches.
        /// </summary>
        private static qqypyo tkeors(MemberInfo member, qqypyi importedType)
        {
            qqypyo importedMethod = qqypzb.reemug(tkeoqp(member.Name), importedType, (qqypza)(long)global::qqytdz.bvtfwh(24)) as qqypyo;
            while (importedMethod != null)
            {
                var matches = qqypwc.gayprr(importedMethod.pxlqzk, member);
                if (matches)
                {
                    return importedMethod;
                }

                importedMethod = importedMethod.caxlid((qqypza)(long)global::qqytdz.bvtfwh(24)) as qqypyo;
            }

            return null;
        }

        /// <summary>
        /// Returns a value built from a constant; the parameters are not read.
        /// </summary>
        private static uint tkeort(ParameterInfo[] parameters)
        {
            uint result = (uint)global::qqytdz.bvtfwh(1);
            return result;
        }

        /// <summary>
        /// Builds the parameter signature list of a method or constructor. When the masked
        /// CallingConvention value compares greater than a constant, the list gets one extra slot
        /// holding qqyqaq.Instance; members that are not MethodBase use a constant flag instead.
        /// Example: a method with two parameters and that convention yields three entries, the
        /// extra one being qqyqaq.Instance.
        /// </summary>
        private static qqyqba tkeoru(MemberInfo member, ParameterInfo[] parameters)
        {
            bool hasVarArgs;
            var method = member as MethodBase;
            int varArgsFlag;
            if (method != null)
            {
                varArgsFlag = ((uint)((int)method.CallingConvention & global::qqytdz.bvtfwh(5)) > (uint)global::qqytdz.bvtfwh(1)) ? 1 : 0;
            }
            else
            {
                varArgsFlag = global::qqytdz.bvtfwh(1);
            }

            hasVarArgs = varArgsFlag != 0;

            var signatures = new qqyqaz[hasVarArgs ? parameters.Length + global::qqytdz.bvtfwh(0) : parameters.Length];
            for (int index = global::qqytdz.bvtfwh(1); index < parameters.Length; index += global::qqytdz.bvtfwh(0))
            {
                // Each parameter is mapped by tkeorv against the member that owns it.
                signatures[index] = tkeorv(parameters[index], member);
            }

            if (hasVarArgs)
            {
                signatures[signatures.Length - global::qqytdz.bvtfwh(0)] = qqyqaq.Instance;
            }

            return qqyqba.kpfqyx(signatures);
        }

        /// <summary>
        /// Maps one parameter's type. A generic parameter declared by this very method is resolved
        /// in the imported method's scope through tkeory and tkeoqw, and anything else goes through
        /// tkeorg. Example: out int x has IsOut set and IsIn clear, so its by-ref signature is
        /// rebuilt with the other flag, while ref int and in int keep what tkeorg gave.
        /// </summary>
        private static qqyqaz tkeorv(ParameterInfo parameter, MemberInfo member)
        {
            var parameterType = parameter.ParameterType;

            qqyqaz signature;
            if (parameterType.IsGenericParameter
                && parameterType.DeclaringMethod != null
                && (MemberInfo)parameterType.DeclaringMethod == member)
            {
                signature = tkeoqw(tkeory(member), parameterType);
            }
            else
            {
                signature = tkeorg(parameterType);
            }

            if ((signature is qqyqav byRefSignature) && parameter.IsOut && !parameter.IsIn)
            {
                var elementType = byRefSignature.igvwpd;
                signature = qqyqbc.iwimhx(elementType, global::qqytdz.bvtfwh(0) != 0);
            }

            return signature;
        }

        /// <summary>
        /// Checks whether the last parameter carries ParamArrayAttribute. It returns one constant
        /// in that case, and the other for an empty list or for a last parameter without it.
        /// </summary>
        private static bool tkeorw(ParameterInfo[] parameters)
        {
            if (parameters.Length == 0)
            {
                return global::qqytdz.bvtfwh(1) != 0;
            }

            var lastParameter = parameters[parameters.Length - global::qqytdz.bvtfwh(0)];
            var attributes = lastParameter.GetCustomAttributes(global::qqytdz.bvtfwh(1) != 0);
            foreach (var attribute in attributes)
            {
                if (attribute is ParamArrayAttribute)
                {
                    return global::qqytdz.bvtfwh(0) != 0;
                }
            }

            return global::qqytdz.bvtfwh(1) != 0;
        }

        /// <summary>
        /// Finds the method that a virtual hide-by-sig method overrides. GetRuntimeBaseDefinition
        /// returns the method itself when the method introduces the slot, which gives null;
        /// otherwise the result pairs the imported base method with the imported type that declares
        /// it. Example: an override of ToString yields object.ToString with object's type.
        /// Non-virtual methods, and methods not marked hide-by-sig, also give null.
        /// </summary>
        private static qqyqbg tkeorx(MethodInfo method)
        {
            if (method.IsVirtual)
            {
                if (method.IsHideBySig)
                {
                    var baseDefinition = method.GetRuntimeBaseDefinition();
                    if (baseDefinition == method)
                    {
                        return null;
                    }

                    var baseType = ((qqyqap)tkeorg(baseDefinition.DeclaringType)).uxmjmi;
                    var baseMethod = tkeory(baseDefinition);
                    return new qqyqbg(baseMethod, baseType.ylvdin());
                }
            }

            return null;
        }

        /// <summary>
        /// Returns true when qqypyz.spfwml finds a member named name in importedType under the
        /// given lookup flags.
        /// </summary>
        internal static bool tkeorz(qqypyi importedType, string name, qqypza lookupFlags)
        {
            return qqypyz.spfwml(tkeoqp(name), importedType, lookupFlags) != null;
        }

        /// <summary>
        /// Walks a type's base chain and passes every entry except the last to tkeosb; for class C
        /// : B : object that means C and B, since object's BaseType is null. An interface is passed
        /// itself, and because its BaseType is null the loop adds nothing; the interfaces it
        /// inherits are not visited here.
        /// </summary>
        internal static void tkeosa(Type type)
        {
            if (type.IsInterface)
            {
                tkeosb(type);
            }

            var current = type;
            while (current.BaseType != null)
            {
                tkeosb(current);
                current = current.BaseType;
            }
        }

        /// <summary>
        /// Imports selected special static methods declared by a type, once per generic definition.
        /// A type already in orspmc returns at once, which also ends recursion through constraints.
        /// </summary>
        private static void tkeosb(Type type)
        {
            if (type.IsGenericType)
            {
                type = type.GetGenericTypeDefinition();
            }

            if (!(orspmc.Add(type)))
            {
                return;
            }

            var signature = tkeorg(type);
            // A signature other than qqyqap is followed through xjnlis down to the innermost
            // signature, the one whose xjnlis is null.
            if (!(signature is qqyqap))
            {
                for (qqyqaz inner; ((inner = signature.xjnlis) != null); signature = inner)
                {
                }
            }

            // A type parameter has no methods of its own, so its constraint types are sent through
            // tkeosa instead.
            if (signature is qqyqbd typeParameter)
            {
                var constraints = typeParameter.umqrhj.exsekg;
                for (int index = global::qqytdz.bvtfwh(1); index < constraints.Length; index += global::qqytdz.bvtfwh(0))
                {
                    var constraint = constraints[index];
                    tkeosa(constraint.xjnlip);
                }

                return;
            }

            var importedType = ((qqyqap)signature).uxmjmi;

            foreach (var method in type.GetRuntimeMethods())
            {
                // Only public static methods declared on this type itself qualify, and among them
                // only non-generic special-name ones.
                if (!method.IsPublic || !method.IsStatic || method.DeclaringType != type)
                {
                    continue;
                }

                if (!method.IsSpecialName)
                {
                    continue; //skip normal methods
                }

                if (method.IsGenericMethod)
                {
                    continue; //skip generic methods
                }

                var name = method.Name;
                qqypxv methodKind;
                // Two fixed names pick the method kinds; every other special-name method is
                // skipped.
                if (name == global::qqytdy.bvtfwe(597146))
                {
                    methodKind = (qqypxv)global::qqytdz.bvtfwh(8);
                }
                else if (name == global::qqytdy.bvtfwe(597142))
                {
                    methodKind = (qqypxv)global::qqytdz.bvtfwh(4);
                }
                else
                {
                    continue;
                }

                tkeorp(method, importedType, methodKind);
            }
        }

        /// <summary>
        /// Tests whether a static special-name method has one of a fixed set of names. The name's
        /// hash from qqyqca.mhdjkr picks a single candidate string, and an exact string comparison
        /// confirms it, so a hash collision cannot produce a match. Non-special methods, instance
        /// methods and unknown hashes all give the other constant result.
        /// </summary>
        private static bool tkeosc(MethodInfo method)
        {
            if (!(method.IsSpecialName))
            {
                return global::qqytdz.bvtfwh(1) != 0;
            }

            if (!(method.IsStatic))
            {
                return global::qqytdz.bvtfwh(1) != 0;
            }

            var name = method.Name;
            uint hash = qqyqca.mhdjkr(name);
            bool matches;
            if ((int)hash == global::qqytdz.bvtfwh(4270))
            {
                matches = name == global::qqytdy.bvtfwe(597281);
            }
            else if ((int)hash == global::qqytdz.bvtfwh(4271))
            {
                matches = name == global::qqytdy.bvtfwe(597359);
            }
            else if ((int)hash == global::qqytdz.bvtfwh(4272))
            {
                matches = name == global::qqytdy.bvtfwe(597425);
            }
            else if ((int)hash == global::qqytdz.bvtfwh(4273))
            {
                matches = name == global::qqytdy.bvtfwe(597447);
            }
            else if ((int)hash == global::qqytdz.bvtfwh(4274))
            {
                matches = name == global::qqytdy.bvtfwe(597218);
            }
            else if ((int)hash == global::qqytdz.bvtfwh(4275))
            {
                matches = name == global::qqytdy.bvtfwe(597194);
            }
            else if ((int)hash == global::qqytdz.bvtfwh(4276))
            {
                matches = name == global::qqytdy.bvtfwe(597562);
            }
            else if ((int)hash == global::qqytdz.bvtfwh(4277))
            {
                matches = name == global::qqytdy.bvtfwe(597335);
            }
            else if ((int)hash == global::qqytdz.bvtfwh(4278))
            {
                matches = name == global::qqytdy.bvtfwe(597374);
            }
            else if ((int)hash == global::qqytdz.bvtfwh(4279))
            {
                matches = name == global::qqytdy.bvtfwe(597267);
            }
            else if ((int)hash == global::qqytdz.bvtfwh(4280))
            {
                matches = name == global::qqytdy.bvtfwe(597246);
            }
            else if ((int)hash == global::qqytdz.bvtfwh(4281))
            {
                matches = name == global::qqytdy.bvtfwe(597253);
            }
            else if ((int)hash == global::qqytdz.bvtfwh(4282))
            {
                matches = name == global::qqytdy.bvtfwe(597537);
            }
            else if ((int)hash == global::qqytdz.bvtfwh(4283))
            {
                matches = name == global::qqytdy.bvtfwe(597483);
            }
            else if ((int)hash == global::qqytdz.bvtfwh(4284))
            {
                matches = name == global::qqytdy.bvtfwe(597309);
            }
            else if ((int)hash == global::qqytdz.bvtfwh(4285))
            {
                matches = name == global::qqytdy.bvtfwe(597256);
            }
            else if ((int)hash == global::qqytdz.bvtfwh(4286))
            {
                matches = name == global::qqytdy.bvtfwe(597391);
            }
            else if ((int)hash == global::qqytdz.bvtfwh(4287))
            {
                matches = name == global::qqytdy.bvtfwe(597313);
            }
            else if ((int)hash == global::qqytdz.bvtfwh(4288))
            {
                matches = name == global::qqytdy.bvtfwe(597559);
            }
            else if ((int)hash == global::qqytdz.bvtfwh(4289))
            {
                matches = name == global::qqytdy.bvtfwe(597190);
            }
            else if ((int)hash == global::qqytdz.bvtfwh(4290))
            {
                matches = name == global::qqytdy.bvtfwe(597205);
            }
            else if ((int)hash == global::qqytdz.bvtfwh(4291))
            {
                matches = name == global::qqytdy.bvtfwe(597450);
            }
            else if ((int)hash == global::qqytdz.bvtfwh(4292))
            {
                matches = name == global::qqytdy.bvtfwe(597545);
            }
            else if ((int)hash == global::qqytdz.bvtfwh(4293))
            {
                matches = name == global::qqytdy.bvtfwe(597406);
            }
            else if ((int)hash == global::qqytdz.bvtfwh(4294))
            {
                matches = name == global::qqytdy.bvtfwe(597497);
            }
            else if ((int)hash == global::qqytdz.bvtfwh(4295))
            {
                matches = name == global::qqytdy.bvtfwe(597411);
            }
            else
            {
                matches = false;
            }

            if (matches)
            {
                return global::qqytdz.bvtfwh(0) != 0;
            }

            return global::qqytdz.bvtfwh(1) != 0;
        }

        /// <summary>
        /// Key of orspmd, pairing a type with a member name. HashSet uses
        /// EqualityComparer&lt;hdgbni&gt;.Default, which picks this IEquatable implementation, so
        /// lookups call Equals(hdgbni) without boxing.
        /// </summary>
        [qqypva]
        private struct hdgbni : IEquatable<hdgbni>
        {
            private readonly Type pryasw;

            private readonly string pryasx;

            /// <summary> Gets the defining type. </summary>
            /// <returns> The type where this member is defined. </returns>
            internal Type fqxfam => this.pryasw;

            /// <summary> Gets the member name, excluding its signature. </summary>
            internal string Name => this.pryasx;

            /// <summary> Initializes a new instance of the <see cref="hdgbni" /> struct. </summary>
            public hdgbni(Type type, string name)
            {
                this.pryasw = type;
                this.pryasx = name;
            }

            /// <inheritdoc/>
            public bool Equals(hdgbni other)
            {
                // The types are compared first. The names are compared only when the types are
                // equal, and differing types give a constant result.
                if (this.fqxfam.Equals(other.fqxfam))
                {
                    return this.Name.Equals(other.Name);
                }

                return global::qqytdz.bvtfwh(1) != 0;
            }

            /// <inheritdoc/>
            public override int GetHashCode()
            {
                // XOR of the two hashes, so equal keys always give equal hashes. A key whose type
                // or name is null throws here, as it does in Equals.
                return this.fqxfam.GetHashCode() ^ this.Name.GetHashCode();
            }
        }
    }
}

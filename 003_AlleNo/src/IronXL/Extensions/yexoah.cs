/*
 * Builds compiler symbols from runtime reflection types and members, creating them on demand.
 * ImportType turns a Type into a symbol. It walks a path from GetTypePath through namespace
 * symbols and enclosing types, and for each step reuses a symbol found by name and arity or
 * creates one in CreateNamedType. Members are imported by name: spemkp loads every member of that
 * name across a type's base hierarchy through LoadMembers. spemmf and ImportConversions import
 * conversion operators for a type and its bases. The visitedMembers and visitedTypes sets keep a
 * name or type from being imported twice. Initialize, run by the constructor, must come before any
 * import because it sets these sets and the root namespace.
 */
namespace IronXL.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Threading;

    sealed partial class yexoah
    {
        /// <summary>
        /// Holds runtime types (generic definitions in place of constructed types) whose conversion
        /// operators ImportConversions has already handled. It returns early on a repeat, which
        /// also ends recursion when a type's items lead back to it.
        /// </summary>
        HashSet<Type> visitedTypes;
        /// <summary>
        /// Holds declaring-type and member-name pairs already scanned. spemkp returns at once for a
        /// known pair, and LoadMembers adds one pair for each level of the hierarchy it scans.
        /// </summary>
        HashSet<MemberKey> visitedMembers;
        /// <summary>
        /// symbolLookup.ltehdj is asked for an existing symbol before symbolFactory.qtlnxp makes a
        /// new one. ImportType, GetOrCreateNamespace, ImportField and ImportEvent all follow this
        /// pattern.
        /// </summary>
        readonly yexodz symbolLookup;
        readonly yexoea symbolFactory;
        readonly yexoai nameTable;
        readonly yexogs typeFactory;
        readonly yexodx symbolTable;
        readonly yexocu compilation;
        /// <summary>
        /// Every type path in ImportType starts from this root namespace symbol, which Initialize
        /// fetches from the symbol table.
        /// </summary>
        yexodk globalNamespace;
        readonly yexocc moduleSymbol;
        /// <summary>
        /// GetCachedType compares a cache field with this sentinel to decide whether the named type
        /// still has to be looked up.
        /// </summary>
        static readonly Type unresolvedType;
        /// <summary>
        /// These caches are filled by GetCachedType through the qgbubv, qgbubw and NullableType
        /// properties.
        /// </summary>
        static Type decimalType;
        static Type dateTimeType;
        static Type nullableType;

        /// <summary>
        /// Stores the collaborators and then runs Initialize, so the visited sets and root
        /// namespace exist before any import call reaches them.
        /// </summary>
        internal yexoah(yexodz lookup, yexoea factory, yexoai names, yexogs types, yexodx table, yexocu compilationContext, yexocc module)
        {
            symbolLookup = lookup;
        symbolFactory = factory; nameTable = names; typeFactory = types; symbolTable = table; compilation = compilationContext; moduleSymbol = module;
            // Initialize must run after the assignments above, because it reads symbolTable and,
            // through ImportType, uses symbolLookup, symbolFactory, typeFactory and moduleSymbol.
            Initialize();
        }

        /// <summary>
        /// Resets both visited sets, takes the root namespace from the symbol table, and imports
        /// System.Object first so that its symbol exists before any other type is imported.
        /// </summary>
        void Initialize()
        {
            visitedTypes = new HashSet<Type>();
        visitedMembers = new HashSet<MemberKey>();
        globalNamespace = symbolTable.zto();
            ImportType(typeof(object));
        }

        /// <summary>
        /// Loads every member called memberName on type and its base hierarchy. It then imports
        /// conversion operators for each parameter type of the loaded methods and constructors and
        /// for each given argument type. A generic type is first reduced to its definition, so
        /// List&lt;int&gt; and List&lt;string&gt; share one key.
        /// </summary>
        internal void spemkp(string memberName, IEnumerable<Type> argumentTypes, Type type)
        {
            if (type.IsGenericType)
            {
                type = type.GetGenericTypeDefinition();
            }
            // The name "<>" becomes ".ctor" when the type is string and ".cctor" for any other
            // type, before the key is built.
            if (memberName == "<>")
            {
                if (type == typeof(string))
                {
                    memberName = ".ctor";
                }
                else
                {
                    memberName = ".cctor";
                }
            }
            var key = new MemberKey(type, memberName);
            // The key is added inside LoadMembers, not here, so a repeat is caught only after an
            // earlier call has reached LoadMembers for the same type and name.
            if (visitedMembers.Contains(key))
            {
                return;
            }
            var members = ResolveMembers(key);
            if (members != null)
            {
                foreach (var member in members)
                {
                    switch (member)
                    {
                        // Only methods and constructors contribute parameter types to spemmf.
                        // Properties, fields and events that share the name fall through to the
                        // default case.
                        case MethodInfo method:
                            var methodParameters = method.GetParameters();
                        for (int i = 0; i < methodParameters.Length; i++)
                        {
                                var parameter = methodParameters[i];
                            spemmf(parameter.ParameterType);
                        }
                        break;
                        case ConstructorInfo constructor:
                            var constructorParameters = constructor.GetParameters();
                        for (int j = 0; j < constructorParameters.Length; j++)
                        {
                                var parameter = constructorParameters[j];
                            spemmf(parameter.ParameterType);
                        }
                        break;
                        default: break;
                    }
                }
            }
            // argumentTypes may be null; the "Main" requests made from CreateNamedType pass null.
            if (argumentTypes != null)
            {
                foreach (var argumentType in argumentTypes)
                {
                    spemmf(argumentType);
                }
            }
        }

        /// <summary>
        /// Resolves a call of the given name against the call's receiver type. It hands the
        /// receiver, scope, argument count and flags to resolver.vanukr and returns resolver.zpy()
        /// only when vanukr succeeds; otherwise it returns null.
        /// </summary>
        internal yexogy spemkq(string name, yexoew call, yexodl scope, int argumentCount, yexocf resolver, bool isStatic, bool includeSpecial)
        {
            yexogo receiverType = call.xxdtgz;
            // When pgfgpj holds for the receiver, the compilation's Void type is used in its
            // place. When pgfgpm holds, the receiver is rebuilt through pgfgpa().bhahqu.
            if (receiverType.pgfgpj())
            {
                receiverType = compilation.mrsurp().dfytqh(yexoan.Void);
            }
            if (receiverType.pgfgpm())
            {
                receiverType = receiverType.pgfgpa().bhahqu(compilation.mrsurp().dfytqh());
            }
            // Example: name ".ctor", isStatic false and includeSpecial false give Default |
            // Instance | Constructor. A static ".cctor" request gives Default | StaticConstructor.
            var flags = yexoce.Default
                | (isStatic ? default(yexoce) : yexoce.Instance)
                | (name == ".ctor" ? yexoce.Constructor : default(yexoce))
                | (name == ".cctor" ? yexoce.StaticConstructor : default(yexoce))
                | (includeSpecial ? yexoce.Special : default(yexoce));
            if (resolver.vanukr(compilation, receiverType, call, scope, GetName(name), argumentCount, flags))
            {
                return resolver.zpy();
            }
            return null;
        }

        /// <summary>
        /// Builds the hierarchy list with bases first, then loads the named members from each level
        /// of it.
        /// </summary>
        IEnumerable<MemberInfo> ResolveMembers(MemberKey key)
        {
            var hierarchy = GetTypeHierarchy(key.DeclaringType);
            return LoadMembers(key.MemberName, hierarchy);
        }

        /// <summary>
        /// Scans each type in the list and keeps only members declared directly on that level with
        /// the exact name. It turns them into symbols on that level's type symbol and returns every
        /// match concatenated in list order. Events are gathered separately with GetRuntimeEvents.
        /// </summary>
        IEnumerable<MemberInfo> LoadMembers(string memberName, List<Type> types)
        {
            IEnumerable<MemberInfo> result = System.Array.Empty<MemberInfo>();
            // A single holder is shared by the filters of every level, so all levels match the
            // same name.
            var holder = new NameHolder
            {
                Name = memberName
            };
            foreach (var type in types)
            {
                var filter = new MemberFilter
                {
                    DeclaringType = type,
                    Holder = holder
                };
                // A generic type is reduced to its definition, so both the reflection query and
                // the visited key refer to the open form.
                if (filter.DeclaringType.IsGenericType)
                {
                    filter.DeclaringType = filter.DeclaringType.GetGenericTypeDefinition();
                }
                var key = new MemberKey(filter.DeclaringType, filter.Holder.Name);
                // DeclaredOnly with Instance, Static, Public and NonPublic makes each level
                // contribute only what it declares itself, including private and static members.
                // Inherited members are picked up at the level that declares them.
                IEnumerable<MemberInfo> members = filter.DeclaringType.GetMembers(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).Where(filter.Matches);
                // GetRuntimeEvents also returns inherited events, but Matches requires the
                // declaring type to equal this level. Each event is therefore handled only at its
                // own level.
                var events = filter.DeclaringType.GetRuntimeEvents().Where(filter.Matches);
                // Events are imported only when GetMembers found at least one match at this level.
                if (members.Any())
                {
                    var symbol = spemll(filter.DeclaringType);
                    // A level whose symbol is not a yexogb is skipped by continue, and that also
                    // skips recording its key in visitedMembers.
                    if (!(symbol is yexogb))
                    {
                        continue;
                    }
                    var typeSymbol = (symbol as yexogb).pgfgqn();
                    // Every match shares memberName, so a field found here has the same name as a
                    // matching event. A field-like event's backing field appears that way through
                    // reflection, and ImportEvent receives it to check.
                    yexoda lastField = null;
                    foreach (var member in members)
                    {
                        switch (member)
                        {
                            case MethodInfo method:
                                // Each method is added to the type symbol through spemlu, with a
                                // kind picked from its name.
                                var kind = yexoch.Method;
                            if (member.Name == "toString")
                            {
                                kind = yexoch.StaticConstructor;
                            }
                            else if (member.Name == "hashCode")
                            {
                                kind = yexoch.Explicit;
                            }
                            else if (member.Name == "equals")
                            {
                                kind = yexoch.Implicit;
                            }
                            spemlu(member, typeSymbol, kind);
                            break;
                            case ConstructorInfo constructor:
                                spemlu(member, typeSymbol, yexoch.Constructor);
                            break;
                            case PropertyInfo property:
                                spemls(property, typeSymbol);
                            break;
                            case FieldInfo field:
                                lastField = ImportField(field, typeSymbol);
                            break;
                            default: break;
                        }
                    }
                    foreach (var eventInfo in events)
                    {
                        ImportEvent(eventInfo, typeSymbol, lastField);
                    }
                    // Concat is deferred, so the Where filters behind result run again whenever
                    // the caller enumerates it.
                    result = result.Concat(members);
                }
                // The key is recorded for every level scanned, so a later spemkp for the same name
                // on a base type returns at once.
                visitedMembers.Add(key);
            }
            return result;
        }

        /// <summary>
        /// Builds the list root-first and imports each base type on the way. Example: for class C :
        /// B : object the list is object, B, C. When pgfgpo holds for the type's symbol, the
        /// entries from pgfgov().jebunz are then also inserted at the front, ahead of object.
        /// </summary>
        List<Type> GetTypeHierarchy(Type type)
        {
            Type baseType;
            var result = new List<Type>();
            baseType = type.BaseType;
            result.Insert(0, type);
            while (baseType != null)
            {
                ImportType(baseType);
                result.Insert(0, baseType);
                baseType = baseType.BaseType;
            }
            var symbol = spemll(type);
            if (symbol.pgfgpo())
            {
                var related = symbol.pgfgov().jebunz(compilation.mrsurp());
                for (int i = 0; i < related.roapeu; i++)
                {
                    var item = related[i];
                    result.Insert(0, item.ryuqvz);
                }
            }
            return result;
        }

        /// <summary>
        /// A null name is passed as the empty string, so kuwypm never receives null.
        /// </summary>
        yexoaj GetName(string name)
        {
            return nameTable.kuwypm(name ?? "");
        }

        /// <summary>
        /// A generic type name is passed together with the index of its backtick. Example: for
        /// "List`1" that index is 4.
        /// </summary>
        yexoaj GetTypeName(Type type)
        {
            var name = type.Name;
            var fullName = name;
            if (!type.IsGenericType)
            {
                return nameTable.kuwypm(fullName);
            }
            return nameTable.kuwypm(fullName, fullName.IndexOf('`'));
        }

        /// <summary>
        /// For a generic method, finds or creates a symbol for each of its type parameters and then
        /// attaches each parameter's constraint types. A non-generic method gets the list from
        /// yexodx.ztn.
        /// </summary>
        yexogp CreateMethodTypeParameters(MethodInfo method, yexodf methodSymbol)
        {
            if (method.IsGenericMethod)
            {
                var arguments = method.GetGenericArguments();
                var parameters = new yexogo[arguments.Length];
                for (int i = 0; i < arguments.Length; i++)
                {
                    var argument = arguments[i];
                    parameters[i] = FindMethodTypeParameter(methodSymbol, argument);
                }
                // Constraints are attached in a second pass, after the first loop has given every
                // parameter of the method a symbol.
                for (int j = 0; j < arguments.Length; j++)
                {
                    var argument = arguments[j];
                    parameters[j].pgfgpb().ifvoed().pwcimp(symbolTable.cebqnv(spemlk(argument.GetGenericParameterConstraints())));
                }
                return symbolTable.cebqnv(parameters.Length, parameters);
            }
            return yexodx.ztn();
        }

        /// <summary>
        /// Returns the type parameter symbols declared at this nesting level only. Reflection lists
        /// a nested generic type's outer parameters first. Example: Outer&lt;T&gt;.Inner&lt;U&gt;
        /// reports T, U, and with one parameter held by the containing symbol, T at position 0 is
        /// skipped and only U is kept.
        /// </summary>
        yexogp GetTypeParameters(Type type, yexocx typeSymbol)
        {
            if (type.IsGenericType)
            {
                var definition = type.GetGenericTypeDefinition();
                var arguments = definition.GetGenericArguments();
                var parameters = new List<yexogo>();
                var inheritedCount = typeSymbol.ptkqcb() ? typeSymbol.ptkqcc().ptkqdm().roapeu : 0;
                for (int i = 0; i < arguments.Length; i++)
                {
                    var argument = arguments[i];
                    if (argument.GenericParameterPosition < inheritedCount)
                    {
                        continue;
                    }
                    yexogo parameter;
                    // Only a parameter declared by this definition is looked up as a type
                    // parameter. Any other argument is imported as an ordinary type.
                    if (argument.IsGenericParameter && argument.DeclaringType == definition)
                    {
                        parameter = FindTypeParameter(typeSymbol, argument);
                    }
                    else
                    {
                        parameter = spemll(argument);
                    }
                    // A parameter whose owner, as given by zux, is not this type symbol is left
                    // out as well.
                    if ((object)parameter.pgfgpb().zux() != typeSymbol)
                    {
                        continue;
                    }
                    parameters.Add(parameter);
                }
                return symbolTable.cebqnv(parameters.Count, parameters.ToArray());
            }
            else
            {
                return yexodx.ztn();
            }
        }

        /// <summary>
        /// Searches this type symbol and then each enclosing symbol reached through yeyipw. In each
        /// scope it follows the chain of same-named type parameter entries and returns the one that
        /// stands for the same runtime parameter. When no scope has one, a new parameter owned by
        /// typeSymbol is created.
        /// </summary>
        yexogt FindTypeParameter(yexocx typeSymbol, Type parameter)
        {
            var current = typeSymbol;
            while (current != null)
            {
                var candidate = symbolTable.cebqnv(GetTypeName(parameter), current, yexody.TypeParameter) as yexoed;
                while (candidate != null)
                {
                    if (IsSameTypeParameter(((yexogo)candidate.pwcimp()).ryuqvz, parameter))
                    {
                        return candidate.pwcimp();
                    }
                    // Moves to the next entry with the same name in the same scope.
                    var next = yexodx.cebqnv((yexods)candidate, (yexodl)current, yexody.TypeParameter) as yexoed;
                    candidate = next;
                }
                // The search climbs to the enclosing symbol only while yeyipw passes wxyvth;
                // otherwise it stops.
                current = current.yeyipw.wxyvth() ? yexodt.zsr((yexods)current.yeyipw) : null;
            }
            return CreateTypeParameter(typeSymbol, null, parameter, true);
        }

        /// <summary>
        /// Tries reference equality first, then compares the values spemla gives for the two types.
        /// </summary>
        bool IsSameTypeParameter(Type first, Type second)
        {
            if (first == second)
            {
                return true;
            }
            var firstKey = spemla(first);
            var secondKey = spemla(second);
            return firstKey == secondKey;
        }

        /// <summary>
        /// Walks the method symbol's chain from yeyipl through yeyipx, testing only entries that
        /// pass wxyvtn. It returns the first whose runtime type matches, or creates a new parameter
        /// owned by the method.
        /// </summary>
        yexogt FindMethodTypeParameter(yexodf methodSymbol, Type parameter)
        {
            for (var current = methodSymbol.yeyipl; current != null; current = current.yeyipx)
            {
                if (current.wxyvtn())
                {
                    if (IsSameTypeParameter(((yexogo)yexodt.zsy(current).pwcimp()).ryuqvz, parameter))
                    {
                        return yexodt.zsy(current).pwcimp();
                    }
                }
            }
            return CreateTypeParameter(null, methodSymbol, parameter, false);
        }

        /// <summary>
        /// Creates a type parameter owned by the type or the method, depending on ownedByType, and
        /// passes GenericParameterPosition for both position arguments. It then copies variance and
        /// the class, struct and new() flags. Example: reflection reports where T : struct as
        /// NotNullableValueTypeConstraint plus DefaultConstructorConstraint, so constraints become
        /// ValueType | Constructor.
        /// </summary>
        yexogt CreateTypeParameter(yexocx typeSymbol, yexodf methodSymbol, Type parameter, bool ownedByType)
        {
            yexoed symbol;
            if (ownedByType)
            {
                symbol = symbolFactory.qtlnxp(GetTypeName(parameter), typeSymbol, parameter.GenericParameterPosition, parameter.GenericParameterPosition);
            }
            else
            {
                symbol = symbolFactory.qtlnxp(GetTypeName(parameter), methodSymbol, parameter.GenericParameterPosition, parameter.GenericParameterPosition);
            }
            if ((parameter.GenericParameterAttributes & GenericParameterAttributes.Covariant) != 0)
            {
                symbol.yeyiqk = true;
            }
            if ((parameter.GenericParameterAttributes & GenericParameterAttributes.Contravariant) != 0)
            {
                symbol.yeyiql = true;
            }
            var constraints = yexodr.None;
            if ((parameter.GenericParameterAttributes & GenericParameterAttributes.ReferenceTypeConstraint) != 0)
            {
                constraints |= yexodr.ReferenceType;
            }
            if ((parameter.GenericParameterAttributes & GenericParameterAttributes.NotNullableValueTypeConstraint) != 0)
            {
                constraints |= yexodr.ValueType;
            }
            if ((parameter.GenericParameterAttributes & GenericParameterAttributes.DefaultConstructorConstraint) != 0)
            {
                constraints |= yexodr.Constructor;
            }
            // Constraint types such as where T : IDisposable are not set here;
            // CreateMethodTypeParameters and CreateNamedType attach them later.
            symbol.pwcimp(constraints);
            var result = typeFactory.fvevgm(symbol);
            symbol.wxyvtc(yexodp.Public);
            return result;
        }

        /// <summary>
        /// Walks the path from GetTypePath. Namespace parts become namespace symbols, each type on
        /// the path is reused by name and arity or created, and the walk stops at the element type,
        /// where generic arguments are applied. Example: List&lt;int&gt; gives "System",
        /// "Collections", "Generic", List&lt;int&gt;; three namespaces are resolved, List`1 is
        /// found or created, then constructed with int. A by-ref type is unwrapped first and
        /// wrapped again at the end.
        /// </summary>
        yexogo ImportType(Type type)
        {
            var path = GetTypePath(type);
            var elementType = type;
            yexogo result = null;
            var isByRef = elementType.IsByRef;
            if (isByRef)
            {
                elementType = elementType.GetElementType();
            }
            yexodj container = globalNamespace;
            for (int i = 0; i < path.Count; i++)
            {
                yexodj next;
                // A path entry is a namespace part string, a Type, or a generic MethodInfo.
                var item = path[i];
                if (item is Type)
                {
                    var pathType = item as Type;
                    var typeName = GetTypeName(pathType);
                    // The lookup goes by name alone; FindMatchingArity then picks the same-named
                    // symbol with the right number of type parameters.
                    next = yexodt.zsr(symbolLookup.ltehdj(typeName, (yexodl)container, yexody.NamedType));
                    if (next != null)
                    {
                        next = FindMatchingArity(next as yexocx, pathType);
                    }
                    if (next != null)
                    {
                        var existing = ((yexocx)next).yeyimq;
                        var expected = pathType.IsGenericType ? pathType.GetGenericTypeDefinition() : pathType;
                        // A symbol found under that name and arity but built for a different
                        // runtime type is not reused, and yexoab is thrown.
                        if (!existing.IsEquivalentTo(expected))
                        {
                            throw new yexoab();
                        }
                    }
                    // ImportSpecialType runs when nothing was found or when efhakr flags the type.
                    // If its result passes pgfgpc, the result's named type becomes the next
                    // container; otherwise the result ends the walk.
                    if (next == null || yexoaf.efhakr(pathType))
                    {
                        var special = ImportSpecialType(container, pathType);
                        if (special != null)
                        {
                            if (special.pgfgpc())
                            {
                                next = special.pgfgov().jebunz();
                            }
                            else
                            {
                                result = special;
                                break;
                            }
                        }
                        else
                        {
                            next = CreateNamedType(container, pathType);
                        }
                    }
                    // Only the last Type entry equals elementType. Earlier Type entries are
                    // enclosing types that serve only as containers for the next step.
                    if (pathType == elementType)
                    {
                        result = ConstructType(elementType, yexodt.zsr((yexods)next));
                        break;
                    }
                }
                else if (item is MethodInfo)
                {
                    // GetTypePath places a generic method parameter right after its method, so ++i
                    // reads it and the walk ends here.
                    result = ImportMethodTypeParameter(item as MethodInfo, path[++i] as Type, container as yexocx);
                    break;
                }
                else
                {
                    // A string entry is a namespace part and is found or created inside the
                    // current container.
                    next = GetOrCreateNamespace(container, item as string);
                }
                container = next;
            }
            if (isByRef)
            {
                // A by-ref type is wrapped with false here; GetParameterType wraps out parameters
                // with true.
                result = typeFactory.fvevez(result, false);
            }
            return result;
        }

        /// <summary>
        /// Finds the method symbol on the declaring type, importing the method through spemlu when
        /// it is absent, then finds or creates the type parameter on that method.
        /// </summary>
        yexogt ImportMethodTypeParameter(MethodInfo method, Type parameter, yexocx declaringType)
        {
            var methodSymbol = FindMethod(method, declaringType);
            if (methodSymbol == null)
            {
                methodSymbol = spemlu(method, declaringType, yexoch.Method);
            }
            return FindMethodTypeParameter(methodSymbol, parameter);
        }

        /// <summary>
        /// For a generic runtime type, imports each type argument and constructs the definition
        /// with them; a non-generic type returns the definition's own type from ptkqbs. For an open
        /// definition such as List&lt;T&gt; the arguments are its own parameters, so it is
        /// constructed over those.
        /// </summary>
        yexogo ConstructType(Type type, yexocx definition)
        {
            if (type.IsGenericType)
            {
                var arguments = new List<yexogo>();
                var genericArguments = type.GetGenericArguments();
                for (int i = 0; i < genericArguments.Length; i++)
                {
                    var argument = genericArguments[i];
                    arguments.Add(spemll(argument));
                }
                var argumentList = symbolTable.cebqnv(arguments.ToArray());
                var constructed = typeFactory.fvevev(definition, argumentList);
                return constructed;
            }
            return definition.ptkqbs();
        }

        /// <summary>
        /// Returns null when the type is none of the special cases, which tells ImportType to
        /// create a plain named type instead. Generic parameters are found on the container, and
        /// arrays and pointers are built over their imported element type. For types flagged by
        /// efhakr, the open form becomes a named type and any other form is wrapped around its
        /// first generic argument through fvevex.
        /// </summary>
        yexogo ImportSpecialType(yexodj container, Type type)
        {
            if (type.IsGenericParameter)
            {
                var owner = container as yexocx;
                return FindTypeParameter(owner, type);
            }
            if (type.IsArray)
            {
                // The last argument is true only when the type equals MakeArrayType of its
                // element. Example: int[] gives rank 1 and true, while int[,] gives rank 2 and
                // false.
                return typeFactory.fvevet(spemll(type.GetElementType()), type.GetArrayRank(), type.GetElementType().MakeArrayType() == type);
            }
            if (type.IsPointer)
            {
                return typeFactory.fvevew(spemll(type.GetElementType()));
            }
            if (!yexoaf.efhakr(type))
            {
                return null;
            }
            // In an open definition the first generic argument is the definition's own parameter,
            // so its DeclaringType is the type itself; in a form such as X<int>, int's declaring
            // type differs.
            if (type.GetGenericArguments()[0].DeclaringType == type)
            {
                var definition = yexodt.zsr(symbolLookup.ltehdj(GetTypeName(type), (yexodl)container, yexody.NamedType));
                if (definition != null)
                {
                    definition = FindMatchingArity(definition, type);
                    if (definition != null)
                    {
                        return definition.ptkqbs();
                    }
                }
                return CreateNamedType(container, type).ptkqbs();
            }
            return typeFactory.fvevex(spemll(type.GetGenericArguments()[0]));
        }

        /// <summary>
        /// Builds the list ImportType walks: namespace parts first, then the outermost enclosing
        /// type down to the type itself. Example: A.B.Outer.Inner gives "A", "B", Outer, Inner,
        /// since a nested type reports its outer type's namespace. Generic methods are placed just
        /// before their own generic parameter.
        /// </summary>
        static List<object> GetTypePath(Type type)
        {
            if (type.IsByRef)
            {
                type = type.GetElementType();
            }
            var path = new List<object>();
            for (var current = type; current != null; current = current.DeclaringType)
            {
                path.Add(current);
                if (current.IsGenericParameter && current.DeclaringMethod != null)
                {
                    var filter = new GenericMethodFilter();
                    filter.Method = current.DeclaringMethod;
                    // A method's generic parameter reports the method's class as DeclaringType, so
                    // candidate methods are taken from that class. The Predicate field caches the
                    // delegate bound to Matches.
                    var methods = current.DeclaringType.GetRuntimeMethods().Where(filter.Predicate ?? (filter.Predicate = filter.Matches));
                    foreach (var method in methods)
                    {
                        if (method.IsGenericMethod)
                        {
                            path.Add(method);
                        }
                    }
                }
            }
            // The loop collects entries from the innermost type outward, so the list is reversed
            // to put the outermost type first.
            path.Reverse();
            // Parts are inserted at positions 0, 1, 2 and so on, so they keep their order ahead of
            // the types.
            if (type.Namespace != null)
            {
                var parts = type.Namespace.Split('.');
                var position = 0;
                for (int i = 0; i < parts.Length; i++)
                {
                    path.Insert(position++, parts[i]);
                }
            }
            return path;
        }

        /// <summary>
        /// Follows the chain of same-named type symbols in the candidate's container. It returns
        /// the first whose ptkqdm count equals the runtime type's generic argument count, or null
        /// when none matches. Example: a runtime type with two generic arguments skips a same-named
        /// symbol with one parameter.
        /// </summary>
        yexocx FindMatchingArity(yexocx candidate, Type type)
        {
            var current = candidate;
            while (current != null)
            {
                if (current.ptkqdm().roapeu == type.GetGenericArguments().Length)
                {
                    return current;
                }
                current = yexodx.cebqnv((yexods)current, (yexodl)current.pkffpq, yexody.NamedType) as yexocx;
            }
            return null;
        }

        /// <summary>
        /// Finds the namespace symbol by name in the container or creates one. In both cases it
        /// then calls zsd with None, with the module's wxmplk value, and with Declared, in that
        /// order.
        /// </summary>
        yexodk GetOrCreateNamespace(yexodj container, string name)
        {
            var namespaceName = GetName(name);
            var result = yexodt.zso(symbolLookup.ltehdj(namespaceName, (yexodl)container, yexody.Namespace));
            if (result == null)
            {
                result = symbolFactory.qtlnxp(namespaceName, container as yexodk);
            }
            result.zsd(yexodo.None);
            result.zsd(moduleSymbol.wxmplk());
            result.zsd(yexodo.Declared);
            return result;
        }

        /// <summary>
        /// Imports each type in list order. A null list yields null and an empty list yields an
        /// empty array.
        /// </summary>
        internal yexogo[] spemlk(IList<Type> types)
        {
            if (types == null)
            {
                return null;
            }
            var result = new yexogo[types.Count];
            var index = 0;
            foreach (var type in types)
            {
                result[index++] = spemll(type);
            }
            return result;
        }

        internal yexogo spemll(Type type)
        {
            return ImportType(type);
        }

        /// <summary>
        /// Creates a named type symbol in the container and fills it from reflection. It sets kind,
        /// accessibility, type parameters and their constraints, abstract and sealed flags, base
        /// type, interfaces, and whether a public parameterless constructor exists. The generic
        /// definition and assembly are stored on the symbol.
        /// </summary>
        yexocx CreateNamedType(yexodj container, Type type)
        {
            var symbol = symbolFactory.qtlnxp(GetTypeName(type), container, moduleSymbol, typeFactory);
            // The stored definition is what the IsEquivalentTo check in ImportType compares
            // against when this symbol is found again later.
            symbol.yeyimq = type.IsGenericType ? type.GetGenericTypeDefinition() : type;
            symbol.yeyimr = type.Assembly;
            yexodq kind;
            if (type.IsInterface)
            {
                kind = yexodq.Interface;
            }
            else if (type.IsEnum)
            {
                kind = yexodq.Enum;
                // An enum also gets its underlying type imported and set; an enum with no explicit
                // base gets int.
                symbol.ptkqdq(spemll(Enum.GetUnderlyingType(type)).pgfgov());
            }
            else if (type.IsValueType)
            {
                kind = yexodq.Struct;
            }
            else if (type.BaseType != null
                && (type.BaseType.FullName == yexryt.qobowp(253380) || type.BaseType.FullName == yexryt.qobowp(253423))
                && type.FullName != yexryt.qobowp(253380))
            {
                kind = yexodq.Delegate;
            }
            else
            {
                kind = yexodq.Class;
            }
            symbol.ptkqcf(kind);
            symbol.ptkqdl(yexodx.ztn());
            {
                // A non-public top-level type becomes Internal, and a nested FamANDAssem type is
                // also mapped to Internal. A nested public type matches none of the nested tests
                // and reaches the final Public branch.
                yexodp accessibility;
                if (type.IsPublic)
                {
                    accessibility = yexodp.Public;
                }
                else if (!type.IsNested)
                {
                    accessibility = yexodp.Internal;
                }
                else if (type.IsNestedAssembly || type.IsNestedFamANDAssem)
                {
                    accessibility = yexodp.Internal;
                }
                else if (type.IsNestedFamORAssem)
                {
                    accessibility = yexodp.ProtectedInternal;
                }
                else if (type.IsNestedPrivate)
                {
                    accessibility = yexodp.Private;
                }
                else if (type.IsNestedFamily)
                {
                    accessibility = yexodp.Protected;
                }
                else
                {
                    accessibility = yexodp.Public;
                }
                symbol.wxyvtc(accessibility);
            }

            // A generic parameter gets no type parameters of its own.
            if (!type.IsGenericParameter)
            {
                symbol.ptkqdl(GetTypeParameters(type, symbol));
            }

            // The symbol's type parameters line up with the last entries of the definition's
            // arguments, since outer parameters come first. Example: Outer<T>.Inner<U> has
            // arguments T, U and one own parameter, so index 0 reads parameters[2 - 1 + 0], which
            // is U. Only entries passing pgfgpn receive constraint types.
            if (type.IsGenericType)
            {
                var definition = type.GetGenericTypeDefinition();
                var parameters = definition.GetGenericArguments();
                for (int i = 0; i < symbol.ptkqdk().roapeu; i++)
                {
                    var parameter = parameters[parameters.Length - symbol.ptkqdk().roapeu + i];
                    if (symbol.ptkqdk()[i].pgfgpn())
                    {
                        symbol.ptkqdk()[i].pgfgpb().ifvoed().pwcimp(symbolTable.cebqnv(spemlk(parameter.GetGenericParameterConstraints())));
                    }
                }
            }
            symbol.ptkqcp(false);
            var fullName = type.FullName;
            symbol.ptkqcr(type.IsAbstract);
            if (type.IsGenericType)
            {
                fullName = type.GetGenericTypeDefinition().FullName;
            }
            if (fullName != null && yexogn.ocnylr(fullName))
            {
                yexogm.geecbr(symbol, yexogn.zuq(fullName));
            }
            symbol.ptkqcw(false);
            symbol.ptkqcy(type.IsSealed);
            symbol.ptkqdb(false);
            symbol.ptkqdc(false);
            symbol.ptkqdg(false);
            symbol.ptkqbs();
            if (type.BaseType != null)
            {
                var baseType = (type.IsGenericType ? type.GetGenericTypeDefinition() : type).BaseType;
                // The base keeps the type arguments written on this type's definition, so a base
                // of Base<int> links to Base<T> constructed with int.
                symbol.ptkqdo(spemll(baseType).pgfgov());
            }
            symbol.ptkqdw(typeFactory);
            symbol.ptkqdy(null);
            // Interfaces are imported after the base type has been set.
            ImportInterfaces(symbol, type);
            // GetConstructors without flags returns only public instance constructors, so ptkqde
            // receives whether any of them takes no parameters. The predicate delegate is cached
            // in a static field on first use.
            symbol.ptkqde(type.GetConstructors().Any(ConstructorFilters.ParameterlessPredicate ?? (ConstructorFilters.ParameterlessPredicate = ConstructorFilters.Instance.IsParameterless)));
            if (symbol.ptkqch())
            {
                spemkp("Main", null, type);
                spemkp("Main", null, type);
            }
            return symbol;
        }

        /// <summary>
        /// Imports every interface the type's definition implements, including those from its
        /// bases, since ImplementedInterfaces lists them all. It sets them through ptkqds, then
        /// passes ptkqdr's value to ptkqdu.
        /// </summary>
        void ImportInterfaces(yexocx typeSymbol, Type type)
        {
            if (type.IsGenericType)
            {
                type = type.GetGenericTypeDefinition();
            }
            var interfaces = type.GetTypeInfo().ImplementedInterfaces.ToArray();
            typeSymbol.ptkqds(symbolTable.cebqnv(interfaces.Length, spemlk(interfaces)));
            typeSymbol.ptkqdu(typeSymbol.ptkqdr());
        }

        /// <summary>
        /// Returns the field symbol of the same name already on the owner when there is one.
        /// Otherwise it creates a symbol carrying the static flag, the FieldInfo, accessibility,
        /// the readonly flag and the imported field type.
        /// </summary>
        yexoda ImportField(FieldInfo field, yexocx owner)
        {
            var existing = symbolLookup.ltehdj(GetName(field.Name), (yexodl)owner, yexody.Field) as yexoda;
            if (existing != null)
            {
                return existing;
            }
            var symbol = symbolFactory.qtlnxp(GetName(field.Name), (yexodl)owner, (yexobe)null, 0);
            symbol.yeyinr = field.IsStatic;
            symbol.yeyiob = field;
            yexodp accessibility;
            // FamilyAndAssembly is mapped to Internal, and FamilyOrAssembly matches none of the
            // tests, so it reaches the final ProtectedInternal branch.
            if (field.IsPublic)
            {
                accessibility = yexodp.Public;
            }
            else if (field.IsPrivate)
            {
                accessibility = yexodp.Private;
            }
            else if (field.IsFamily)
            {
                accessibility = yexodp.Protected;
            }
            else if (field.IsAssembly || field.IsFamilyAndAssembly)
            {
                accessibility = yexodp.Internal;
            }
            else
            {
                accessibility = yexodp.ProtectedInternal;
            }
            symbol.wxyvtc(accessibility);
            symbol.yeyiny = field.IsInitOnly;
            symbol.vfqlyx(spemll(field.FieldType));
            symbol.yeyioa = true;
            // yeyinz starts false; ImportEvent sets it when this field turns out to back an event.
            symbol.yeyinz = false;
            return symbol;
        }

        /// <summary>
        /// Each property resolves its runtime type by name on first read and caches it.
        /// </summary>
        internal static Type qgbubv => GetCachedType(ref decimalType, "System.Decimal");
        internal static Type qgbubw => GetCachedType(ref dateTimeType, "System.DateTime");
        static Type NullableType => GetCachedType(ref nullableType, "System.Nullable`1");

        /// <summary>
        /// While the cache still holds the unresolvedType sentinel, the result of
        /// Type.GetType(name, false) is stored with CompareExchange, so concurrent callers replace
        /// the sentinel once. A failed lookup yields null, and the current cache value is returned.
        /// </summary>
        static Type GetCachedType(ref Type cache, string typeName)
        {
            var current = cache;
            var unresolved = unresolvedType;
            if ((object)current == unresolved)
            {
                Interlocked.CompareExchange(ref cache, Type.GetType(typeName, false), unresolvedType);
            }
            return cache;
        }

        /// <summary>
        /// Reuses an event symbol of the same name already on the owner when there is one.
        /// Otherwise it imports the add and remove accessors as EventAccessor methods, links each
        /// back to the event, and takes accessibility from the remove accessor if present, else the
        /// add accessor, else Private. It also marks the backing field when its type matches the
        /// handler type.
        /// </summary>
        yexocz ImportEvent(EventInfo eventInfo, yexocx owner, yexoda backingField)
        {
            var existing = symbolLookup.ltehdj(GetName(eventInfo.Name), (yexodl)owner, yexody.Event) as yexocz;
            if (existing != null)
            {
                return existing;
            }
            var symbol = symbolFactory.ztt(GetName(eventInfo.Name), (yexodl)owner, (yexobe)null);
            symbol.yeyinq = eventInfo;
            var accessibility = yexodp.Private;
            if (eventInfo.AddMethod != null)
            {
                symbol.yeyinu = spemlu(eventInfo.AddMethod, owner, yexoch.EventAccessor);
                symbol.yeyins = symbol.yeyinu.wxyvts();
                symbol.yeyinu.fohclf(symbol);
                accessibility = symbol.yeyinu.wxyvtc();
            }
            if (eventInfo.RemoveMethod != null)
            {
                symbol.yeyinv = spemlu(eventInfo.RemoveMethod, owner, yexoch.EventAccessor);
                // When both accessors exist, the remove accessor's value overwrites the one taken
                // from the add accessor, as it does for accessibility.
                symbol.yeyins = symbol.yeyinv.wxyvts();
                symbol.yeyinv.fohclf(symbol);
                accessibility = symbol.yeyinv.wxyvtc();
            }
            symbol.yeyinr = false;
            symbol.yeyint = spemll(eventInfo.EventHandlerType);
            symbol.wxyvtc(accessibility);
            // The event is flagged xhciqi only when both cached types resolve and both the add
            // accessor's yeyiot and the remove accessor's first parameter have the runtime type
            // from qgbubv.
            var firstSpecialType = qgbubv;
            if (firstSpecialType != null && qgbubw != null)
            {
                if (symbol.yeyinu.yeyiot.ryuqvz == firstSpecialType && ((yexode)symbol.yeyinv).hktdts[0].ryuqvz == firstSpecialType)
                {
                    symbol.xhciqi = true;
                }
            }
            // The field counts as the backing field when its type is the same symbol as the
            // handler type, or when it is Nullable<X> with X equal to the handler's runtime type.
            var fieldType = backingField != null ? backingField.vfqlyx() : null;
            if (fieldType != null)
            {
                if ((object)fieldType == symbol.yeyint)
                {
                    backingField.yeyinz = true;
                }
                else
                {
                    var runtimeType = fieldType.ryuqvz;
                    if (runtimeType.IsConstructedGenericType
                        && runtimeType.GetGenericTypeDefinition() == NullableType
                        && runtimeType.GenericTypeArguments[0] == symbol.yeyint.ryuqvz)
                    {
                        backingField.yeyinz = true;
                    }
                }
            }
            return symbol;
        }

        /// <summary>
        /// Imports through spemls every property of the type's runtime type whose name equals
        /// name's nugchg text. GetRuntimeProperties includes inherited properties, and
        /// PropertyFilter does not check the declaring type.
        /// </summary>
        internal void spemlr(yexocx typeSymbol, yexoaj name)
        {
            var filter = new PropertyFilter
            {
                Name = name
            };
            var symbol = typeSymbol.ptkqbs();
            var runtimeType = ((yexogo)symbol).ryuqvz;
            var properties = runtimeType.GetRuntimeProperties().Where(filter.Matches);
            foreach (var property in properties)
            {
                spemls(property, typeSymbol);
            }
        }

        /// <summary>
        /// Imports the methods of the given name declared directly on the type; ".cctor" gets the
        /// StaticConstructor kind. When the name is, by reference, the one kuwypm returns for
        /// yexoam.Constructor, public constructors are imported instead.
        /// </summary>
        internal void spemlt(yexocx typeSymbol, yexoaj name)
        {
            var filter = new MethodFilter
            {
                Name = name
            };
            filter.DeclaringType = ((yexogo)typeSymbol.ptkqbs()).ryuqvz;
            if ((object)filter.Name == yexoai.kuwypm(yexoam.Constructor))
            {
                // GetConstructors without flags returns only public instance constructors, so a
                // static constructor never comes through this branch.
                var constructors = filter.DeclaringType.GetConstructors().Where(filter.Matches);
                foreach (var constructor in constructors)
                {
                    spemlu(constructor, typeSymbol, yexoch.Constructor);
                }
                return;
            }
            foreach (var method in filter.DeclaringType.GetRuntimeMethods().Where(filter.Matches))
            {
                spemlu(method, typeSymbol, method.Name == ".cctor" ? yexoch.StaticConstructor : yexoch.Method);
            }
        }

        /// <summary>
        /// Marks the method as taking a params array when the last parameter carries
        /// ParamArrayAttribute. It then records default and marshalling data for each parameter by
        /// index and appends the parameter names to hktdts in order. An empty list returns before
        /// any of this.
        /// </summary>
        void ImportParameters(yexode methodSymbol, ParameterInfo[] parameters)
        {
            if (parameters.Length == 0)
            {
                return;
            }
            var attributes = parameters[parameters.Length - 1].GetCustomAttributes(false);
            if (attributes != null)
            {
                for (int i = 0; i < attributes.Length; i++)
                {
                    if (attributes[i] is ParamArrayAttribute)
                    {
                        methodSymbol.yeyioi = true;
                    }
                }
            }
            for (int i = 0; i < parameters.Length; i++)
            {
                ImportParameterDefault(methodSymbol, parameters, i);
                methodSymbol.hktdts.Add(GetName(parameters[i].Name));
            }
        }

        /// <summary>
        /// Records data for one parameter by index, in this order: the Out-without-by-ref case,
        /// MarshalAs, DateTimeConstant, DecimalConstant, then the HasDefault value. Each
        /// constant-attribute branch returns, so such a parameter never reaches the HasDefault
        /// branch.
        /// </summary>
        void ImportParameterDefault(yexode methodSymbol, ParameterInfo[] parameters, int index)
        {
            var parameter = parameters[index];
            // A parameter marked Out whose type is not by-ref is passed to zrt, and the
            // constructors of System.Reflection.Missing are loaded.
            if ((parameter.Attributes & ParameterAttributes.Out) != 0 && !parameter.ParameterType.IsByRef)
            {
                methodSymbol.zrt(index);
                spemkp(".ctor", new[] { typeof(Missing) }, typeof(Missing));
            }
            object[] attributes;
            if ((parameter.Attributes & ParameterAttributes.HasFieldMarshal) != 0)
            {
                attributes = parameter.GetCustomAttributes(typeof(MarshalAsAttribute), false).ToArray();
                if (attributes != null && attributes.Length != 0)
                {
                    var marshalAs = (MarshalAsAttribute)attributes[0];
                    methodSymbol.pqutmm(index, marshalAs.Value);
                }
            }
            attributes = parameter.GetCustomAttributes(typeof(DateTimeConstantAttribute), false).ToArray();
            if (attributes != null && attributes.Length != 0)
            {
                var dateTimeConstant = (DateTimeConstantAttribute)attributes[0];
                var dateTime = (DateTime)dateTimeConstant.Value;
                // The default date is stored as its Ticks count, a long.
                var ticks = yexoax.xvsyjj(dateTime.Ticks);
                yexogo dateTimeType = compilation.mrsurp().dfytqh(yexoan.DateTime);
                methodSymbol.pqutmm(index, dateTimeType, ticks);
                return;
            }
            attributes = parameter.GetCustomAttributes(typeof(DecimalConstantAttribute), false).ToArray();
            if (attributes != null && attributes.Length != 0)
            {
                var decimalConstant = (DecimalConstantAttribute)attributes[0];
                var decimalValue = yexoax.xvsyjj(decimalConstant.Value);
                yexogo decimalSymbol = compilation.mrsurp().dfytqi(yexoan.Decimal);
                methodSymbol.pqutmm(index, decimalSymbol, decimalValue);
                return;
            }
            // A by-ref parameter, or one without HasDefault, stops here and its DefaultValue is
            // never read.
            if ((parameter.Attributes & ParameterAttributes.HasDefault) == 0 || parameter.ParameterType.IsByRef)
            {
                return;
            }
            // A null default, such as string s = null, keeps the default yexoax value with the
            // Object type.
            var value = default(yexoax);
            yexogo valueType = compilation.mrsurp().dfytqh(yexoan.Object);
            if (parameter.DefaultValue != null)
            {
                var defaultValue = parameter.DefaultValue;
                Type defaultType = defaultValue.GetType();
                // byte, short, char, sbyte and ushort are widened to int for storage but keep
                // their own type symbol. Example: a default of (byte)200 is stored as int 200 with
                // the Byte type. A runtime type matching no branch keeps the default value and the
                // Object type.
                if (defaultType == typeof(byte))
                {
                    value = yexoax.xvsyjj((int)(byte)defaultValue);
                    valueType = compilation.mrsurp().dfytqh(yexoan.Byte);
                }
                else if (defaultType == typeof(short))
                {
                    value = yexoax.xvsyjj((int)(short)defaultValue);
                    valueType = compilation.mrsurp().dfytqh(yexoan.Int16);
                }
                else if (defaultType == typeof(int))
                {
                    value = yexoax.xvsyjj((int)defaultValue);
                    valueType = compilation.mrsurp().dfytqh(yexoan.Int32);
                }
                else if (defaultType == typeof(long))
                {
                    value = yexoax.xvsyjj((long)defaultValue);
                    valueType = compilation.mrsurp().dfytqh(yexoan.Int64);
                }
                else if (defaultType == typeof(float))
                {
                    value = yexoax.xvsyjj((float)defaultValue);
                    valueType = compilation.mrsurp().dfytqh(yexoan.Single);
                }
                else if (defaultType == typeof(double))
                {
                    value = yexoax.xvsyjj((double)defaultValue);
                    valueType = compilation.mrsurp().dfytqh(yexoan.Double);
                }
                else if (defaultType == typeof(decimal))
                {
                    value = yexoax.xvsyjj((decimal)defaultValue);
                    valueType = compilation.mrsurp().dfytqh(yexoan.Decimal);
                }
                else if (defaultType == typeof(char))
                {
                    value = yexoax.xvsyjj((int)(char)defaultValue);
                    valueType = compilation.mrsurp().dfytqh(yexoan.Char);
                }
                else if (defaultType == typeof(bool))
                {
                    value = yexoax.xvsyjj((bool)defaultValue);
                    valueType = compilation.mrsurp().dfytqh(yexoan.Boolean);
                }
                else if (defaultType == typeof(sbyte))
                {
                    value = yexoax.xvsyjj((int)(sbyte)defaultValue);
                    valueType = compilation.mrsurp().dfytqh(yexoan.SByte);
                }
                else if (defaultType == typeof(ushort))
                {
                    value = yexoax.xvsyjj((int)(ushort)defaultValue);
                    valueType = compilation.mrsurp().dfytqh(yexoan.UInt16);
                }
                else if (defaultType == typeof(uint))
                {
                    value = yexoax.xvsyjj((uint)defaultValue);
                    valueType = compilation.mrsurp().dfytqh(yexoan.UInt32);
                }
                else if (defaultType == typeof(ulong))
                {
                    value = yexoax.xvsyjj((ulong)defaultValue);
                    valueType = compilation.mrsurp().dfytqh(yexoan.UInt64);
                }
                else if (defaultType == typeof(string))
                {
                    value = yexoax.xvsyjj((string)defaultValue);
                    valueType = compilation.mrsurp().dfytqh(yexoan.String);
                }
            }
            methodSymbol.pqutmm(index, valueType, value);
        }

        /// <summary>
        /// Follows the chain of same-named method symbols on the owner and returns the first whose
        /// yeyipg passes efhakr against the member, or null.
        /// </summary>
        yexodf FindMethod(MemberInfo member, yexocx owner)
        {
            var candidate = yexodt.wwcmch(symbolTable.cebqnv(GetName(member.Name), owner, yexody.Method));
            while (candidate != null)
            {
                if (yexoaf.efhakr(candidate.yeyipg, member))
                {
                    return candidate;
                }
                candidate = yexodt.wwcmch(yexodx.cebqnv((yexods)candidate, (yexodl)owner, yexody.Method));
            }
            return null;
        }

        uint GetParameterFlags(ParameterInfo[] parameters)
        {
            var flags = 0u;
            return flags;
        }

        /// <summary>
        /// A parameter typed by the member's own generic method parameter is resolved through that
        /// method's symbol from spemmd; any other type is imported normally. Example: out int x has
        /// ParameterType int&amp;, IsOut true and IsIn false, so it is wrapped again with true. ref
        /// int x keeps the false wrapping from ImportType.
        /// </summary>
        yexogo GetParameterType(ParameterInfo parameter, MemberInfo member)
        {
            var type = parameter.ParameterType;
            yexogo result;
            if (type.IsGenericParameter && type.DeclaringMethod != null && (MemberInfo)type.DeclaringMethod == member)
            {
                result = FindMethodTypeParameter(spemmd(member), type);
            }
            else
            {
                result = spemll(type);
            }
            if (result.pgfgpl() && parameter.IsOut && !parameter.IsIn)
            {
                var elementType = result.pgfgoz().tmqhtx();
                result = typeFactory.fvevez(elementType, true);
            }
            return result;
        }

        /// <summary>
        /// Applies the same ParamArrayAttribute test on the last parameter as ImportParameters, but
        /// returns it as a bool.
        /// </summary>
        bool HasParamArray(ParameterInfo[] parameters)
        {
            if (parameters.Length == 0)
            {
                return false;
            }
            var last = parameters[parameters.Length - 1];
            var attributes = last.GetCustomAttributes(false);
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
        /// Returns null for a non-virtual method, for one without HideBySig, and for a method that
        /// is its own base definition because it starts a new virtual slot.
        /// GetRuntimeBaseDefinition gives the first declaration in the hierarchy, not the nearest
        /// override. A base method with no symbol throws the exception from ubsosf.
        /// </summary>
        yexogy GetOverriddenMethod(MethodInfo method)
        {
            if (!method.IsVirtual)
            {
                return null;
            }
            if (!method.IsHideBySig)
            {
                return null;
            }
            var baseDefinition = method.GetRuntimeBaseDefinition();
            if (baseDefinition == method)
            {
                return null;
            }
            var declaringSymbol = spemll(baseDefinition.DeclaringType).pgfgqn();
            var baseSymbol = spemmd(baseDefinition);
            if (baseSymbol == null)
            {
                throw yexnzx.ubsosf();
            }
            return new yexogy((yexods)baseSymbol, declaringSymbol.ptkqbs());
        }

        /// <summary>
        /// Returns true when the compilation's ydragr lookup finds a member of that name and kind
        /// on the type symbol.
        /// </summary>
        internal bool spemme(yexocx typeSymbol, string name, yexody kind)
        {
            return compilation.ydragr.dfytqh(GetName(name), typeSymbol, kind) != null;
        }

        /// <summary>
        /// The loop tests BaseType before each pass, so System.Object itself is never passed to
        /// ImportConversions. An interface, whose BaseType is null, gets no call at all. Example:
        /// for class C : B : object, C and B are processed.
        /// </summary>
        internal void spemmf(Type type)
        {
            for (var current = type; current.BaseType != null; current = current.BaseType)
            {
                ImportConversions(current);
            }
        }

        /// <summary>
        /// Records the type, or its generic definition, in visitedTypes and returns if it was
        /// already there. Otherwise it imports the symbol, following pgfgqb while the symbol does
        /// not pass pgfgpc. A symbol passing pgfgpn recurses through spemmf over its zva items
        /// instead of importing operators. Any other symbol gets the public static op_Explicit and
        /// op_Implicit declared on the type.
        /// </summary>
        void ImportConversions(Type type)
        {
            var filter = new ConversionFilter();
            filter.TargetType = type;
            if (filter.TargetType.IsGenericType)
            {
                filter.TargetType = filter.TargetType.GetGenericTypeDefinition();
            }
            // The type is added before any work, so recursion through its items cannot reach it a
            // second time.
            if (!visitedTypes.Add(filter.TargetType))
            {
                return;
            }
            var symbol = spemll(filter.TargetType);
            if (!symbol.pgfgpc())
            {
                yexogo next;
                while ((next = symbol.pgfgqb()) != null)
                {
                    symbol = next;
                }
            }
            if (symbol.pgfgpn())
            {
                yexogp items = symbol.pgfgpb().zva();
                for (int i = 0; i < items.roapeu; i++)
                {
                    var item = items[i];
                    spemmf(item.ryuqvz);
                }
                return;
            }
            var typeSymbol = symbol.pgfgov().pgfgqn();
            var methods = filter.TargetType.GetRuntimeMethods().Where(filter.IsConversion);
            foreach (var method in methods)
            {
                spemlu(method, typeSymbol, method.Name == "op_Explicit" ? yexoch.Explicit : yexoch.Implicit);
            }
        }

        /// <summary>
        /// Returns true only for a static special-name method whose name equals one of the
        /// twenty-six yexryt.qobowp strings. Instance and non-special-name methods return false
        /// before any name is compared.
        /// </summary>
        bool IsKnownSpecialMethod(MethodInfo method)
        {
            if (!method.IsSpecialName)
            {
                return false;
            }
            if (!method.IsStatic)
            {
                return false;
            }
            var name = method.Name;
            return name == yexryt.qobowp(250688)
                || name == yexryt.qobowp(250708)
                || name == yexryt.qobowp(250728)
                || name == yexryt.qobowp(250748)
                || name == yexryt.qobowp(250637)
                || name == yexryt.qobowp(250625)
                || name == yexryt.qobowp(250645)
                || name == yexryt.qobowp(250670)
                || name == yexryt.qobowp(250685)
                || name == yexryt.qobowp(250675)
                || name == yexryt.qobowp(250567)
                || name == yexryt.qobowp(250580)
                || name == yexryt.qobowp(250593)
                || name == yexryt.qobowp(250511)
                || name == yexryt.qobowp(250499)
                || name == yexryt.qobowp(250513)
                || name == yexryt.qobowp(250535)
                || name == yexryt.qobowp(250548)
                || name == yexryt.qobowp(250443)
                || name == yexryt.qobowp(250457)
                || name == yexryt.qobowp(250472)
                || name == yexryt.qobowp(250495)
                || name == yexryt.qobowp(250377)
                || name == yexryt.qobowp(250369)
                || name == yexryt.qobowp(250392)
                || name == yexryt.qobowp(250415);
        }

        /// <summary>
        /// Serves as the key in visitedMembers. Two keys are equal only when both the Type and the
        /// name match exactly; string.Equals here is ordinal and case-sensitive. A null other is
        /// unequal, and the hash XORs the two parts.
        /// </summary>
        sealed class MemberKey : IEquatable<MemberKey>
        {
            internal readonly Type DeclaringType;
            internal readonly string MemberName;

            public MemberKey(Type declaringType, string memberName)
            {
                DeclaringType = declaringType;
                MemberName = memberName;
            }

            public bool Equals(MemberKey other)
            {
                if (other != null)
                {
                    if (DeclaringType.Equals(other.DeclaringType))
                    {
                        return MemberName.Equals(other.MemberName);
                    }
                }
                return false;
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as MemberKey);
            }

            public override int GetHashCode()
            {
                return DeclaringType.GetHashCode() ^ MemberName.GetHashCode();
            }
        }

        /// <summary>
        /// LoadMembers creates one instance and shares it among the MemberFilter objects of every
        /// hierarchy level.
        /// </summary>
        sealed class NameHolder
        {
            public string Name;
        }

        /// <summary>
        /// Matches by exact name and exact declaring type, so inherited members that reflection
        /// reports at other levels are left out.
        /// </summary>
        sealed class MemberFilter
        {
            public Type DeclaringType;
            public NameHolder Holder;

            internal bool Matches(MemberInfo member)
            {
                if (member.Name == Holder.Name)
                {
                    return member.DeclaringType == DeclaringType;
                }
                return false;
            }
            internal bool Matches(EventInfo eventInfo)
            {
                if (eventInfo.Name == Holder.Name)
                {
                    return eventInfo.DeclaringType == DeclaringType;
                }
                return false;
            }
        }

        /// <summary>
        /// Defers to yexoaf.efhaks to compare each candidate with Method. Predicate caches the
        /// delegate bound to Matches on first use.
        /// </summary>
        sealed class GenericMethodFilter
        {
            public MethodBase Method;
            public Func<MethodInfo, bool> Predicate;

            internal bool Matches(MethodInfo method)
            {
                return yexoaf.efhaks(method, Method);
            }
        }

        /// <summary>
        /// Keeps a single shared instance and caches its IsParameterless delegate in the static
        /// field the first time CreateNamedType needs it.
        /// </summary>
        [Serializable]
        sealed class ConstructorFilters
        {
            public static Func<ConstructorInfo, bool> ParameterlessPredicate;

            public static readonly ConstructorFilters Instance = new ConstructorFilters();

            internal bool IsParameterless(ConstructorInfo constructor)
            {
                return constructor.GetParameters().Length == 0;
            }
        }

        /// <summary>
        /// Matches by name alone, so inherited properties pass as well.
        /// </summary>
        sealed class PropertyFilter
        {
            public yexoaj Name;

            internal bool Matches(PropertyInfo property)
            {
                return property.Name == Name.nugchg;
            }
        }
        /// <summary>
        /// Constructors match by name alone. Methods also need the exact declaring type, which
        /// removes inherited methods that GetRuntimeMethods returns.
        /// </summary>
        sealed class MethodFilter
        {
            public yexoaj Name;
            public Type DeclaringType;

            internal bool Matches(ConstructorInfo constructor)
            {
                return constructor.Name == Name.nugchg;
            }

            internal bool Matches(MethodInfo method)
            {
                if (method.Name == Name.nugchg)
                {
                    return method.DeclaringType == DeclaringType;
                }
                return false;
            }
        }

        /// <summary>
        /// Accepts only public static special-name non-generic op_Explicit or op_Implicit methods
        /// declared on TargetType itself. For a generic type, TargetType is the definition, and
        /// methods read from it report that definition as declaring type.
        /// </summary>
        sealed class ConversionFilter
        {
            public Type TargetType;

            internal bool IsConversion(MethodInfo method)
            {
                if (!method.IsPublic)
                {
                    return false;
                }
                if (!method.IsStatic)
                {
                    return false;
                }
                if (method.Name != "op_Explicit" && method.Name != "op_Implicit")
                {
                    return false;
                }
                if (method.DeclaringType != TargetType)
                {
                    return false;
                }
                if (!method.IsSpecialName)
                {
                    return false;
                }
                return !method.IsGenericMethod;
            }
        }
    }
}

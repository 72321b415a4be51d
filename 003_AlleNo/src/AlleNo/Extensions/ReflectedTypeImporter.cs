/*
 * Builds a model of reflected CLR types and their members out of pymprt, pymppc and related
 * objects, importing each piece only when asked for. RegisterMember records a type and member name
 * pair. ProcessMember then collects the type's hierarchy with GetTypeHierarchy, and ImportMembers
 * turns the matching declared members of each type in it into definitions. ImportType and
 * ResolveType map any Type to a model object by walking its namespace and declaring-type path,
 * finding or creating namespace and type definitions as they go. CreateTypeDefinition fills in a
 * new definition and may call RegisterMember again for that type. The static sets
 * RegisteredMembers and RegisteredTypes are shared by every call and stop a pair, or a type's
 * special-name static methods, from being imported twice.
 */
namespace AlleNo.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Threading;

    internal static partial class ReflectedTypeImporter
    {
        /// <summary>
        /// Generic type definitions already handled by RegisterTypeOperators. Add returning false
        /// is what stops a type from being processed again, which also ends recursion through
        /// constraints.
        /// </summary>
        private static readonly HashSet<Type> RegisteredTypes = new HashSet<Type>();
        /// <summary>
        /// Type and name pairs whose members have been imported. RegisterMember only checks this
        /// set; ImportMembers adds one entry per type in the hierarchy, and it adds the entry even
        /// when that type declares nothing by the name.
        /// </summary>
        private static readonly HashSet<TypeMemberKey> RegisteredMembers = new HashSet<TypeMemberKey>();
        /// <summary>
        /// Sentinel that ResolveCachedType compares each cache field against to decide whether a
        /// lookup is still needed.
        /// </summary>
        private static readonly Type UnresolvedType;
        /// <summary>
        /// Cache filled lazily by ResolveCachedType through the EventRegistrationTokenType
        /// property; the two fields below work the same way for their properties.
        /// </summary>
        private static Type eventRegistrationTokenType;
        private static Type eventTokenSupportType;
        private static Type eventRegistrationTokenTableType;

        /// <summary>
        /// Entry point for importing every member called name on type and its bases. Related types
        /// only get RegisterTypeHierarchy the first time the pair is seen, because a known pair
        /// returns before that step.
        /// </summary>
        internal static void RegisterMember(
            string name,
            IEnumerable<Type> relatedTypes,
            Type type)
        {
            // Every construction of a generic type shares one key, so List<int> and List<string>
            // are registered once, as their definition.
            if (type.IsGenericType)
                type = type.GetGenericTypeDefinition();
            // One particular name is replaced by a name computed from the type; when that
            // computation returns null, the original name is kept.
            if (name == pymsgz.mckicg(583411))
            {
                string resolvedName = pympmw.xhjhgu(type);
                if (resolvedName == null)
                    resolvedName = pymsgz.mckicg(583411);
                name = resolvedName;
            }

            var key = new TypeMemberKey(type, name);
            // The pair is added to RegisteredMembers inside ImportMembers, when the walk reaches
            // the type itself at index 0.
            if (RegisteredMembers.Contains(key))
                return;
            ProcessMember(key);

            if (relatedTypes != null)
            {
                foreach (Type relatedType in relatedTypes)
                    RegisterTypeHierarchy(relatedType);
            }
        }

        /// <summary>
        /// Resolves a method call through resolver. The owner type is first normalized: a pymprl
        /// becomes the type given by pymppt.oskivc, and a pymprn is unwrapped with nyfaon. Then a
        /// flag set is built and passed to tfcnuf together with the arguments and the name. tfcnuh
        /// is read only after tfcnuf has succeeded; on failure the method returns null.
        /// </summary>
        internal static pympsa FindMethod(
            string name,
            pympql owner,
            pymppl arguments,
            int argumentCount,
            pympon resolver,
            bool isStatic,
            bool isExtension)
        {
            pymprt ownerType = owner.hiwtpc;
            if (ownerType is pymprl)
                ownerType = pymppt.oskivc((pympnd)pymsha.mckicj(39));
            if (ownerType is pymprn wrappedType)
                ownerType = wrappedType.nyfaon();

            // Each term adds its bit independently. For example, a static call with an ordinary
            // name and isExtension false gives 0 from all four terms, so flags is 0.
            var flags = (pympom)(
                (isStatic ? 0 : pymsha.mckicj(1099)) |
                (name == pymsgz.mckicg(583402) ? pymsha.mckicj(6) : 0) |
                (name == pymsgz.mckicg(583393) ? pymsha.mckicj(4) : 0) |
                (isExtension ? pymsha.mckicj(2199) : 0));

            if (!resolver.tfcnuf(ownerType, owner, arguments, CreateName(name), argumentCount, flags))
                return null;
            return resolver.tfcnuh();
        }

        /// <summary>
        /// Each parameter type goes through RegisterTypeHierarchy, so special-name static methods
        /// on the types a method accepts are imported along with the method.
        /// </summary>
        private static void RegisterParameterTypes(
            MethodBase method)
        {
            ParameterInfo[] parameters = method.GetParameters();
            for (int i = 0; i < parameters.Length; i++)
            {
                ParameterInfo parameter = parameters[i];
                RegisterTypeHierarchy(parameter.ParameterType);
            }
        }

        /// <summary>
        /// The type's whole hierarchy is scanned, not just the type, so members with this name that
        /// are inherited from bases also become definitions.
        /// </summary>
        private static void ProcessMember(
            TypeMemberKey key)
        {
            List<Type> hierarchy = GetTypeHierarchy(key.Type);
            ImportMembers(key.Name, hierarchy);
        }

        /// <summary>
        /// Walks the list from its end to index 0, so appended type arguments and the root-most
        /// base are imported before derived types, and the requested type comes last. Fields and
        /// methods are imported as they are met. Events are held back until every member of that
        /// name has been seen, so ImportEvent receives the last same-named field as its
        /// backing-field candidate.
        /// </summary>
        private static void ImportMembers(
            string name,
            List<Type> types)
        {
            for (int index = types.Count - 1; index >= 0; index--)
            {
                Type type = types[index];
                if (type.IsGenericType)
                    type = type.GetGenericTypeDefinition();
                // Recording the pair before the member scan means a type that declares nothing by
                // this name is also never scanned again.
                if (!RegisteredMembers.Add(new TypeMemberKey(type, name)))
                    continue;

                // Only members declared on this exact type count; inherited ones are picked up
                // when the loop reaches their declaring type.
                IEnumerator<MemberInfo> members = type.GetMembers((BindingFlags)pymsha.mckicj(8))
                    .Where(member => member.DeclaringType == type && member.Name == name)
                    .GetEnumerator();
                // The first MoveNext here both detects an empty result and positions the
                // enumerator, which is why a do-while follows instead of a while.
                if (!members.MoveNext())
                    continue;

                List<EventInfo> events = null;
                pymprt importedType = ImportType(type);
                // When the import is not a pymprj there is no pymppc to attach members to, so this
                // type is skipped, but its pair stays recorded.
                if (!(importedType is pymprj classType))
                    continue;
                pymppc typeDefinition = classType.hugvtd;
                // Holds the most recently imported field, which is the one handed to ImportEvent
                // for every deferred event.
                pymppe lastField = null;

                do
                {
                    MemberInfo member = members.Current;
                    if (member is MethodInfo method)
                    {
                        string methodName = member.Name;
                        pympop kind;
                        // The kind is chosen from three specific method names; any other method
                        // gets the general kind, the same one ResolveMethodGenericParameter uses
                        // when it imports a method.
                        if (methodName == pymsgz.mckicg(583399))
                            kind = (pympop)pymsha.mckicj(12);
                        else if (methodName == pymsgz.mckicg(583390))
                            kind = (pympop)pymsha.mckicj(9);
                        else if (methodName == pymsgz.mckicg(583370))
                            kind = (pympop)pymsha.mckicj(3);
                        else
                            kind = (pympop)pymsha.mckicj(10);
                        dahqun(method, typeDefinition, kind);
                        RegisterParameterTypes(method);
                    }
                    else if (member is ConstructorInfo constructor)
                    {
                        dahqun(constructor, typeDefinition, (pympop)pymsha.mckicj(0));
                        RegisterParameterTypes(constructor);
                    }
                    else if (member is PropertyInfo property)
                    {
                        dahqul(property, typeDefinition);
                    }
                    else if (member is FieldInfo field)
                    {
                        lastField = ImportField(field, typeDefinition);
                    }
                    else if (member is EventInfo eventInfo)
                    {
                        // The list is only allocated when an event turns up, so the common case
                        // with no events allocates nothing.
                        events = events ?? new List<EventInfo>();
                        events.Add(eventInfo);
                    }
                }
                while (members.MoveNext());

                if (events != null)
                {
                    foreach (EventInfo eventInfo in events)
                        ImportEvent(eventInfo, typeDefinition, lastField);
                }
            }
        }

        /// <summary>
        /// Returns the type first, then its ancestry, then any type arguments of the imported type.
        /// An interface lists every interface that GetInterfaces reports and then object. A class
        /// or struct lists its base chain, for example C : B gives [C, B, object]. Each ancestor
        /// goes through ResolveType before it is added, so its definition exists before
        /// ImportMembers reaches it.
        /// </summary>
        private static List<Type> GetTypeHierarchy(
            Type type)
        {
            List<Type> hierarchy;
            if (type.IsInterface)
            {
                Type[] interfaces = type.GetInterfaces();
                hierarchy = new List<Type>(interfaces.Length + pymsha.mckicj(4)) { type };
                foreach (Type interfaceType in type.GetInterfaces())
                {
                    ResolveType(interfaceType);
                    hierarchy.Add(interfaceType);
                }
                Type objectType = typeof(object);
                ResolveType(objectType);
                hierarchy.Add(objectType);
            }
            else
            {
                hierarchy = new List<Type> { type };
                for (Type baseType = type.BaseType; baseType != null; baseType = baseType.BaseType)
                {
                    ResolveType(baseType);
                    hierarchy.Add(baseType);
                }
            }

            pymprt importedType = ImportType(type);
            // These type arguments sit at the end of the list, so ImportMembers, which walks
            // backwards, visits them first.
            if (importedType.qvlcch)
            {
                pymprt[] typeArguments = ((pymprj)importedType).hugvtk.sigeom;
                for (int i = 0; i < typeArguments.Length; i++)
                    hierarchy.Add(typeArguments[i].wtmfku);
            }
            return hierarchy;
        }

        /// <summary>
        /// A null name becomes an empty string, so pympmy.cpqoth never receives null.
        /// </summary>
        private static pympmz CreateName(
            string name)
        {
            return pympmy.cpqoth(name ?? "");
        }

        /// <summary>
        /// For a generic type whose Name contains the searched character, the name is built by
        /// cpqoti from the name and that character's position. Every other type passes its whole
        /// Name to cpqoth.
        /// </summary>
        private static pympmz GetTypeName(
            Type type)
        {
            string name = type.Name;
            if (type.IsGenericType)
            {
                int index = name.IndexOf((char)pymsha.mckicj(409));
                if (index >= 0)
                    return pympmy.cpqoti(name, index);
            }
            return pympmy.cpqoth(name);
        }

        /// <summary>
        /// Returns pympru.ounlep for non-generic methods. Every parameter is found or created
        /// first, and only then are constraints imported, so the constraint pass runs after every
        /// parameter of the method has an object.
        /// </summary>
        private static pympru ImportGenericMethodParameters(
            MethodInfo method,
            pymppi methodDefinition)
        {
            if (!method.IsGenericMethod)
                return pympru.ounlep;

            Type[] genericArguments = method.GetGenericArguments();
            var parameters = new pymprt[genericArguments.Length];
            for (int i = 0; i < genericArguments.Length; i++)
                parameters[i] = FindMethodGenericParameter(methodDefinition, genericArguments[i]);
            for (int i = 0; i < genericArguments.Length; i++)
            {
                Type argument = genericArguments[i];
                ((pymprx)parameters[i]).wtmfkf.upwcyo(pympru.spocnh(ImportTypes(argument.GetGenericParameterConstraints())));
            }
            return pympru.spocnh(parameters);
        }

        /// <summary>
        /// Builds the list of a type definition's own generic parameters. Positions below
        /// inheritedCount belong to an enclosing definition and are skipped. For example, with
        /// three CLR arguments and an inheritedCount of 1, position 0 is skipped and positions 1
        /// and 2 are considered.
        /// </summary>
        private static pympru ImportGenericTypeParameters(
            Type type,
            pymppc typeDefinition)
        {
            if (!type.IsGenericType)
                return pympru.ounlep;

            Type definition = type.GetGenericTypeDefinition();
            Type[] genericArguments = definition.GetGenericArguments();
            var parameters = new List<pymprt>();
            // When mjopkt() is false the count stays 0, so every generic argument is considered.
            int inheritedCount = typeDefinition.mjopkt()
                ? typeDefinition.mjopku().mjoplw().sigeol
                : 0;
            for (int i = 0; i < genericArguments.Length; i++)
            {
                Type argument = genericArguments[i];
                if (argument.GenericParameterPosition < inheritedCount)
                    continue;
                pymprt parameter;
                if (argument.IsGenericParameter && argument.DeclaringType == definition)
                    parameter = FindTypeGenericParameter(typeDefinition, argument);
                else
                    parameter = ImportType(argument);
                // This is a reference comparison, so only parameters owned by this very definition
                // are kept; anything resolved into another scope is dropped.
                if ((object)((pymprx)parameter).wtmfkg != typeDefinition)
                    continue;
                parameters.Add(parameter);
            }
            return pympru.spocnh(parameters.ToArray());
        }

        /// <summary>
        /// Searches this definition and then each outer pymppc through qfpfxh. Within each scope it
        /// follows the same-name chain and compares the reflected type of each candidate. When
        /// nothing matches, a new parameter is created on the original definition, not on the outer
        /// one.
        /// </summary>
        private static pymprx FindTypeGenericParameter(
            pymppc typeDefinition,
            Type genericParameter)
        {
            for (pymppc current = typeDefinition; current != null; current = current.qfpfxh as pymppc)
            {
                var parameter = pymppv.ferpis(GetTypeName(genericParameter), current, (pymppu)pymsha.mckicj(6)) as pymppx;
                while (parameter != null)
                {
                    if (AreSameType(parameter.upwcyh().wtmfku, genericParameter))
                        return parameter.upwcyh();
                    parameter = parameter.vdwuvu((pymppu)pymsha.mckicj(6)) as pymppx;
                }
            }
            return CreateGenericParameter(typeDefinition, null, genericParameter, true);
        }

        /// <summary>
        /// Reference equality short-circuits; otherwise the two types count as the same when dahqtt
        /// maps both to the same Type.
        /// </summary>
        private static bool AreSameType(
            Type first,
            Type second)
        {
            if (first == second)
                return true;
            Type firstDefinition = dahqtt(first);
            Type secondDefinition = dahqtt(second);
            return firstDefinition == secondDefinition;
        }

        /// <summary>
        /// Scans the method definition's member list through qfpfwy and qfpfxi, considering only
        /// pymppx entries. When none matches, a new parameter owned by the method is created.
        /// </summary>
        private static pymprx FindMethodGenericParameter(
            pymppi methodDefinition,
            Type genericParameter)
        {
            for (pymppr member = methodDefinition.qfpfwy; member != null; member = member.qfpfxi)
            {
                if (member is pymppx parameterDefinition)
                {
                    pymprx parameter = parameterDefinition.upwcyh();
                    if (AreSameType(parameter.wtmfku, genericParameter))
                        return parameter;
                }
            }
            return CreateGenericParameter(null, methodDefinition, genericParameter, false);
        }

        /// <summary>
        /// ownedByType picks the constructor: pgxosk attaches the parameter to typeDefinition and
        /// pgxosj attaches it to methodDefinition, and callers pass null for the unused one. The
        /// reflected GenericParameterPosition is passed in both position slots.
        /// </summary>
        private static pymprx CreateGenericParameter(
            pymppc typeDefinition,
            pymppi methodDefinition,
            Type genericParameter,
            bool ownedByType)
        {
            pymppx parameter;
            if (ownedByType)
                parameter = pymppw.pgxosk(GetTypeName(genericParameter), typeDefinition, genericParameter.GenericParameterPosition, genericParameter.GenericParameterPosition);
            else
                parameter = pymppw.pgxosj(GetTypeName(genericParameter), methodDefinition, genericParameter.GenericParameterPosition, genericParameter.GenericParameterPosition);

            GenericParameterAttributes attributes = genericParameter.GenericParameterAttributes;
            if ((attributes & GenericParameterAttributes.Covariant) != 0)
                parameter.qfpfxq = true;
            if ((attributes & GenericParameterAttributes.Contravariant) != 0)
                parameter.qfpfxr = true;

            // The constraint set starts from one base value and gains a bit for each attribute
            // test that matches. The three tests are independent, so several bits can be combined.
            pymppq constraints = (pymppq)pymsha.mckicj(1);
            if (((int)attributes & pymsha.mckicj(36)) != 0)
                constraints = (pymppq)((int)constraints | pymsha.mckicj(0));
            if ((attributes & GenericParameterAttributes.ReferenceTypeConstraint) != 0)
                constraints = (pymppq)((int)constraints | pymsha.mckicj(4));
            if (((int)attributes & pymsha.mckicj(12)) != 0)
                constraints = (pymppq)((int)constraints | pymsha.mckicj(6));
            parameter.upwcyq(constraints);

            parameter.vdwuvw((pymppo)pymsha.mckicj(9));
            return pymprw.tmiqkl(parameter);
        }

        /// <summary>
        /// Walks the path from GetTypePath, starting at the root namespace pymppk.qfpfwx. String
        /// segments become namespaces. Type segments are looked up by name in the current scope, or
        /// else resolved as a specification or created. The walk stops at the segment equal to
        /// type. For example, path [Outer, Inner] resolves Outer, makes it the scope, then returns
        /// a reference to Inner. It returns null only when no segment equals type.
        /// </summary>
        private static pymprt ResolveType(
            Type type)
        {
            List<object> path = GetTypePath(type);
            pymppj scope = pymppk.qfpfwx;
            for (int index = 0; index < path.Count; index++)
            {
                object segment = path[index];
                if (segment is Type segmentType)
                {
                    // A segment that pympmw.xhjhgn accepts ends the walk at once, returning a
                    // wrapper around its first generic argument instead of descending further.
                    if (pympmw.xhjhgn(segmentType))
                        return pymprw.tmiqjk(ImportType(segmentType.GetGenericArguments()[0]));

                    pymppc definition = FindTypeDefinition(pymppv.ferpis(GetTypeName(segmentType), scope, (pymppu)pymsha.mckicj(4)), segmentType);
                    if (definition == null)
                    {
                        // Generic parameters, arrays and pointers have no definition of their own,
                        // so they are built here before any new definition would be created.
                        pymprt specification = ResolveTypeSpecification(scope, segmentType);
                        if (specification != null)
                            return specification;
                        definition = CreateTypeDefinition(scope, segmentType);
                    }
                    if (segmentType == type)
                        return CreateTypeReference(type, definition);
                    scope = definition;
                    continue;
                }

                // GetTypePath puts a method's generic parameter right after the method, so ++index
                // consumes that parameter, and the scope at this point is the declaring type's
                // definition.
                if (segment is MethodInfo method)
                    return ResolveMethodGenericParameter(method, path[++index] as Type, scope as pymppc);

                scope = GetOrCreateNamespace(scope, segment as string);
            }
            return null;
        }

        /// <summary>
        /// When the method has not been imported yet, it is imported with the general method kind
        /// before its generic parameter is looked up, so the lookup always has a method definition
        /// to search.
        /// </summary>
        private static pymprx ResolveMethodGenericParameter(
            MethodInfo method,
            Type genericParameter,
            pymppc typeDefinition)
        {
            pymppi methodDefinition = FindImportedMethod(method, typeDefinition);
            if (methodDefinition == null)
                methodDefinition = dahqun(method, typeDefinition, (pympop)pymsha.mckicj(10));
            return FindMethodGenericParameter(methodDefinition, genericParameter);
        }

        /// <summary>
        /// A non-generic type gets the definition's own reference from mjopkr. A generic type gets
        /// one imported argument per generic argument, in order; Dictionary&lt;string, int&gt;, for
        /// example, gives two arguments, string then int.
        /// </summary>
        private static pymprt CreateTypeReference(
            Type type,
            pymppc typeDefinition)
        {
            if (!type.IsGenericType)
                return typeDefinition.mjopkr();

            var typeArguments = new List<pymprt>();
            Type[] genericArguments = type.GetGenericArguments();
            for (int i = 0; i < genericArguments.Length; i++)
            {
                Type argument = genericArguments[i];
                typeArguments.Add(ImportType(argument));
            }
            pympru arguments = pympru.spocnh(typeArguments.ToArray());
            return pymprw.tmiqji(typeDefinition, arguments);
        }

        /// <summary>
        /// Returns null when the type is none of these three forms, which tells ResolveType to
        /// create a definition instead.
        /// </summary>
        private static pymprt ResolveTypeSpecification(
            pymppj scope,
            Type type)
        {
            if (type.IsGenericParameter)
                return FindTypeGenericParameter(scope as pymppc, type);
            // The final flag is true only when the type equals MakeArrayType() of its element, so
            // int[] gives true and int[,] with rank 2 gives false.
            if (type.IsArray)
                return pymprw.tmiqjg(ImportType(type.GetElementType()), type.GetArrayRank(), type.GetElementType().MakeArrayType() == type);
            if (type.IsPointer)
                return pymprw.tmiqjj(ImportType(type.GetElementType()));
            return null;
        }

        /// <summary>
        /// Lists what ResolveType must walk, outermost first. For a generic parameter of method
        /// M&lt;T&gt; in class C, the loop collects [T, M, C], and the reverse turns this into [C,
        /// M, T]. The namespace segments then go in front. By-ref types are stripped first, so ref
        /// T yields the same path as T.
        /// </summary>
        private static List<object> GetTypePath(
            Type type)
        {
            if (type.IsByRef)
                type = type.GetElementType();

            var path = new List<object>();
            for (Type current = type; current != null; current = current.DeclaringType)
            {
                path.Add(current);
                // Only a parameter that belongs to a method adds that method; its MethodInfo is
                // found among the declaring type's runtime methods by matching the metadata
                // definition.
                if (current.IsGenericParameter && current.DeclaringMethod != null)
                {
                    MethodBase declaringMethod = current.DeclaringMethod;
                    IEnumerable<MethodInfo> candidates = current.DeclaringType.GetRuntimeMethods()
                        .Where(candidate => pympmw.HasSameMetadataDefinitionAs(candidate, declaringMethod));
                    foreach (MethodInfo candidate in candidates)
                    {
                        if (candidate.IsGenericMethod)
                            path.Add(candidate);
                    }
                }
            }
            path.Reverse();

            if (type.Namespace != null)
                path.InsertRange(0, type.Namespace.Split(new char[] { (char)pymsha.mckicj(45) }));
            return path;
        }

        /// <summary>
        /// Several definitions can share a name in one scope, so the chain through qfpfxj is walked
        /// and each candidate's stored Type is compared, with generic types compared as their
        /// definitions.
        /// </summary>
        private static pymppc FindTypeDefinition(
            pymppr member,
            Type type)
        {
            for (; member != null; member = member.qfpfxj)
            {
                if (member is pymppc definition &&
                    definition.qfpfux.IsEquivalentTo(type.IsGenericType ? type.GetGenericTypeDefinition() : type))
                    return definition;
            }
            return null;
        }

        /// <summary>
        /// Returns the existing namespace of that name in scope, or creates one under it, so
        /// repeated paths reuse one namespace object.
        /// </summary>
        private static pymppk GetOrCreateNamespace(
            pymppj scope,
            string name)
        {
            pympmz namespaceName = CreateName(name);
            var namespaceDefinition = pymppv.ferpis(namespaceName, scope, (pymppu)pymsha.mckicj(0)) as pymppk;
            if (namespaceDefinition == null)
                namespaceDefinition = pymppw.pgxosc(namespaceName, scope as pymppk);
            return namespaceDefinition;
        }

        /// <summary>
        /// Results keep the input order. An empty input returns the shared empty array without
        /// allocating.
        /// </summary>
        internal static pymprt[] ImportTypes(
            Type[] types)
        {
            if (types.Length == 0)
                return Array.Empty<pymprt>();

            var result = new pymprt[types.Length];
            for (int i = 0; i < types.Length; i++)
            {
                Type type = types[i];
                result[i] = ImportType(type);
            }
            return result;
        }

        /// <summary>
        /// By-ref types are resolved through their element type and wrapped with the flag false;
        /// ImportParameterType rewraps out parameters with true.
        /// </summary>
        internal static pymprt ImportType(
            Type type)
        {
            if (!type.IsByRef)
                return ResolveType(type);
            return pymprw.tmiqjl(ResolveType(type.GetElementType()), false);
        }

        /// <summary>
        /// Creates and fills a definition for a type that has none in scope yet. It stores the
        /// reflected generic definition and assembly, then sets kind, visibility, generic
        /// parameters with their constraints, abstract and sealed state, special-type mapping,
        /// base, interfaces and parameterless-constructor state. Two RegisterMember calls come
        /// last, after the definition is fully set up.
        /// </summary>
        private static pymppc CreateTypeDefinition(
            pymppj scope,
            Type type)
        {
            pymppc definition = pymppw.pgxosd(GetTypeName(type), scope);
            definition.qfpfux = type.IsGenericType ? type.GetGenericTypeDefinition() : type;
            definition.qfpfuy = type.Assembly;

            pymppp kind;
            if (type.IsInterface)
            {
                kind = (pymppp)pymsha.mckicj(5);
            }
            else if (type.IsEnum)
            {
                kind = (pymppp)pymsha.mckicj(3);
                // Enums also record their underlying type as imported through ImportType.
                definition.mjopma((pymprj)ImportType(Enum.GetUnderlyingType(type)));
            }
            else if (type.IsValueType)
            {
                kind = (pymppp)pymsha.mckicj(6);
            }
            else if (type.BaseType != null &&
                (type.BaseType.FullName == pymsgz.mckicg(583366) || type.BaseType.FullName == pymsgz.mckicg(583343)) &&
                type.FullName != pymsgz.mckicg(583366))
            {
                kind = (pymppp)pymsha.mckicj(4);
            }
            else
            {
                kind = (pymppp)pymsha.mckicj(0);
            }
            definition.mjopkx(kind);
            // An empty parameter list is set first. It is replaced below for ordinary types, while
            // generic parameter types skip that call and keep it empty.
            definition.mjoplv(pympru.ounlep);

            pymppo visibility;
            if (type.IsPublic)
                visibility = (pymppo)pymsha.mckicj(9);
            else if (type.IsNested)
            {
                if (type.IsNestedAssembly)
                    visibility = (pymppo)pymsha.mckicj(5);
                else if (type.IsNestedFamORAssem)
                    visibility = (pymppo)pymsha.mckicj(3);
                else if (type.IsNestedPrivate)
                    visibility = (pymppo)pymsha.mckicj(0);
                else if (type.IsNestedFamily)
                    visibility = (pymppo)pymsha.mckicj(6);
                else if (type.IsNestedFamANDAssem)
                    visibility = (pymppo)pymsha.mckicj(4);
                else
                    visibility = (pymppo)pymsha.mckicj(9);
            }
            else
                visibility = (pymppo)pymsha.mckicj(5);
            definition.vdwuvw(visibility);

            if (!type.IsGenericParameter)
                definition.mjoplv(ImportGenericTypeParameters(type, definition));

            if (type.IsGenericType)
            {
                Type genericDefinition = type.GetGenericTypeDefinition();
                Type[] genericArguments = genericDefinition.GetGenericArguments();
                // The definition's own parameters line up with the last arguments of the reflected
                // definition. With three arguments and two own parameters, i = 0 reads argument 1
                // and i = 1 reads argument 2. Constraints are imported only after all parameters
                // exist.
                for (int i = 0; i < definition.mjoplu().sigeol; i++)
                {
                    Type argument = genericArguments[genericArguments.Length - definition.mjoplu().sigeol + i];
                    if (definition.mjoplu()[i] is pymprx parameter)
                        parameter.wtmfkf.upwcyo(pympru.spocnh(ImportTypes(argument.GetGenericParameterConstraints())));
                }
            }

            definition.mjoplh(type.IsAbstract);

            string fullName = type.FullName;
            if (type.IsGenericType)
                fullName = type.GetGenericTypeDefinition().FullName;
            // FullName is null for generic parameters, so the special-type lookup is skipped for
            // them.
            if (fullName != null)
            {
                pympnd specialType = pymprs.jdxkva(fullName);
                if (specialType != pympnd.ocbrkt)
                    pymprr.ndpixx(definition, specialType);
            }

            definition.mjopln(type.IsSealed);

            if (type.BaseType != null)
            {
                // The base is read from this type's definition, so it keeps the type arguments
                // written there, such as List<int>.
                Type baseType = (type.IsGenericType ? type.GetGenericTypeDefinition() : type).BaseType;
                definition.mjoply((pymprj)ImportType(baseType));
            }
            definition.mjopmg(null);

            ImportInterfaces(definition, type);
            definition.mjoplr(type.GetConstructor(Type.EmptyTypes) != null);
            // The two member registrations below run only when mjopkz() is true.
            if (!definition.mjopkz())
                return definition;

            RegisterMember(pymsgz.mckicg(583327), null, type);
            RegisterMember(pymsgz.mckicg(583317), null, type);
            return definition;
        }

        /// <summary>
        /// Interfaces are read from the generic definition, so a constructed type records the
        /// interfaces as declared, not as substituted. The value then read back through mjopmb is
        /// stored again with mjopme.
        /// </summary>
        private static void ImportInterfaces(
            pymppc typeDefinition,
            Type type)
        {
            if (type.IsGenericType)
                type = type.GetGenericTypeDefinition();
            Type[] interfaces = type.GetInterfaces();
            typeDefinition.mjopmc(pympru.spocnh(ImportTypes(interfaces)));
            typeDefinition.mjopme(typeDefinition.mjopmb());
        }

        /// <summary>
        /// Returns an existing field definition of the same name, so importing twice yields one
        /// object. A new field stores its FieldInfo and gets a visibility mapped from its access
        /// level; the last branch covers family-and-assembly access. qfpfvx starts false, and
        /// ImportEvent may set it later.
        /// </summary>
        private static pymppe ImportField(
            FieldInfo field,
            pymppc typeDefinition)
        {
            var fieldDefinition = pymppv.ferpis(CreateName(field.Name), typeDefinition, (pymppu)pymsha.mckicj(12)) as pymppe;
            if (fieldDefinition != null)
                return fieldDefinition;

            fieldDefinition = pymppw.pgxose(CreateName(field.Name), typeDefinition);
            fieldDefinition.qfpfvy = field;
            fieldDefinition.qfpfvq = field.IsStatic;

            pymppo visibility;
            if (field.IsPublic)
                visibility = (pymppo)pymsha.mckicj(9);
            else if (field.IsPrivate)
                visibility = (pymppo)pymsha.mckicj(0);
            else if (field.IsFamily)
                visibility = (pymppo)pymsha.mckicj(6);
            else if (field.IsAssembly)
                visibility = (pymppo)pymsha.mckicj(5);
            else if (field.IsFamilyOrAssembly)
                visibility = (pymppo)pymsha.mckicj(3);
            else
                visibility = (pymppo)pymsha.mckicj(4);
            fieldDefinition.vdwuvw(visibility);

            fieldDefinition.qfpfvw = field.IsInitOnly;
            fieldDefinition.qfpfvx = false;
            fieldDefinition.xagpgi(ImportType(field.FieldType));
            return fieldDefinition;
        }

        /// <summary>
        /// Resolved by name at most once per successful lookup and cached in
        /// eventRegistrationTokenType.
        /// </summary>
        internal static Type EventRegistrationTokenType
        {
            get
            {
                return ResolveCachedType(ref eventRegistrationTokenType, pymsgz.mckicg(583308));
            }
        }

        /// <summary>
        /// Only checked for null by ImportEvent, as a precondition for marking token-style events.
        /// </summary>
        internal static Type EventTokenSupportType
        {
            get
            {
                return ResolveCachedType(ref eventTokenSupportType, pymsgz.mckicg(583636));
            }
        }

        /// <summary>
        /// Used by ImportEvent to recognize a backing field whose type is this generic type
        /// constructed over the event's handler type.
        /// </summary>
        private static Type EventRegistrationTokenTableType
        {
            get
            {
                return ResolveCachedType(ref eventRegistrationTokenTableType, pymsgz.mckicg(582683));
            }
        }

        /// <summary>
        /// A lookup runs only while the cache still equals UnresolvedType. Type.GetType is called
        /// with false, so a missing type yields null instead of an exception. CompareExchange
        /// writes the result only if no other thread has replaced the sentinel first.
        /// </summary>
        private static Type ResolveCachedType(
            ref Type cache,
            string typeName)
        {
            if (ReferenceEquals(cache, UnresolvedType))
                Interlocked.CompareExchange(ref cache, Type.GetType(typeName, false), UnresolvedType);
            return cache;
        }

        /// <summary>
        /// Imports an event once per name. Its accessors are imported and linked back to it, and
        /// its handler type and visibility are taken from them. lastField is marked as backing the
        /// event when its type is the event type, or when it is the token-table type built over the
        /// handler type.
        /// </summary>
        private static void ImportEvent(
            EventInfo eventInfo,
            pymppc typeDefinition,
            pymppe lastField)
        {
            var eventDefinition = pymppv.ferpis(CreateName(eventInfo.Name), typeDefinition, (pymppu)pymsha.mckicj(871)) as pymppd;
            if (eventDefinition != null)
                return;

            eventDefinition = pymppw.pgxosi(CreateName(eventInfo.Name), typeDefinition);
            eventDefinition.qfpfvp = eventInfo;
            // This visibility value stays only for an event with neither accessor. When both
            // exist, the remove accessor's values overwrite the add accessor's.
            pymppo visibility = (pymppo)pymsha.mckicj(0);

            if (eventInfo.AddMethod != null)
            {
                eventDefinition.qfpfvt = dahqun(eventInfo.AddMethod, typeDefinition, (pympop)pymsha.mckicj(6));
                eventDefinition.qfpfvt.ggddhg(eventDefinition);
                eventDefinition.qfpfvr = eventDefinition.qfpfvt.vdwuwe();
                visibility = eventDefinition.qfpfvt.vdwuvv();
            }
            if (eventInfo.RemoveMethod != null)
            {
                eventDefinition.qfpfvu = dahqun(eventInfo.RemoveMethod, typeDefinition, (pympop)pymsha.mckicj(6));
                eventDefinition.qfpfvu.ggddhg(eventDefinition);
                eventDefinition.qfpfvr = eventDefinition.qfpfvu.vdwuwe();
                visibility = eventDefinition.qfpfvu.vdwuvv();
            }

            eventDefinition.qfpfvq = false;
            eventDefinition.qfpfvs = ImportType(eventInfo.EventHandlerType);
            eventDefinition.vdwuvw(visibility);

            Type tokenType = EventRegistrationTokenType;
            // The event is flagged only when both support types resolved and both the add return
            // type and the remove parameter type are the token type.
            if (tokenType != null &&
                EventTokenSupportType != null &&
                eventDefinition.qfpfvt.qfpfwm.wtmfku == tokenType &&
                eventDefinition.qfpfvu.lwiquw[0].wtmfku == tokenType)
                eventDefinition.uwwjon = true;

            pymprt fieldType = lastField != null ? lastField.xagpgj() : null;
            if (fieldType == null)
                return;
            // This is a reference comparison against the imported handler type object.
            if ((object)fieldType == eventDefinition.qfpfvs)
            {
                lastField.qfpfvx = true;
                return;
            }

            Type backingType = fieldType.wtmfku;
            if (backingType.IsConstructedGenericType &&
                backingType.GetGenericTypeDefinition() == EventRegistrationTokenTableType &&
                backingType.GenericTypeArguments[0] == eventDefinition.qfpfvs.wtmfku)
                lastField.qfpfvx = true;
        }

        /// <summary>
        /// Marks the method as taking a param array when the last parameter carries
        /// ParamArrayAttribute. Defaults are imported before each name is appended, so lwiquv ends
        /// up with the names in declaration order.
        /// </summary>
        private static void ImportParameters(
            pympph method,
            ParameterInfo[] parameters)
        {
            if (parameters.Length == 0)
                return;

            if (parameters[parameters.Length - 1].GetCustomAttribute(typeof(ParamArrayAttribute), false) != null)
                method.qfpfwc = true;

            for (int index = 0; index < parameters.Length; index++)
            {
                ImportParameterDefaults(method, parameters, index);
                method.lwiquv.Add(CreateName(parameters[index].Name));
            }
        }

        /// <summary>
        /// Records default-value details for one parameter. A date-time or decimal constant
        /// attribute supplies the value and ends the method early. Otherwise a default is recorded
        /// only when the parameter has the attribute bit tested below and is not by-ref. A null
        /// DefaultValue, or a type code not listed, records the default value under the fallback
        /// type.
        /// </summary>
        private static void ImportParameterDefaults(
            pympph method,
            ParameterInfo[] parameters,
            int index)
        {
            ParameterInfo parameter = parameters[index];

            // Non-by-ref parameters carrying this attribute bit are marked, and a member of
            // System.Reflection.Missing is registered so that it can be referred to.
            if (((int)parameter.Attributes & pymsha.mckicj(36)) != 0 && !parameter.ParameterType.IsByRef)
            {
                method.kdwkfg(index);
                RegisterMember(pymsgz.mckicg(582984), new Type[] { typeof(Missing) }, typeof(Missing));
            }

            if (((int)parameter.Attributes & pymsha.mckicj(24)) != 0)
            {
                MarshalAsAttribute marshalAs = parameter.GetCustomAttribute<MarshalAsAttribute>(false);
                if (marshalAs != null)
                    method.kdwkfn(index, marshalAs.Value);
            }

            DateTimeConstantAttribute dateTimeConstant = parameter.GetCustomAttribute<DateTimeConstantAttribute>(false);
            if (dateTimeConstant != null)
            {
                // The date is stored as its tick count, a long, under a type obtained from pymppt.
                var dateTime = (DateTime)dateTimeConstant.Value;
                pympnn ticks = pympnn.rxwlpn(dateTime.Ticks);
                pymprt dateTimeType = pymppt.oskivc((pympnd)pymsha.mckicj(870));
                method.kdwkfj(index, dateTimeType, ticks);
                return;
            }

            DecimalConstantAttribute decimalConstant = parameter.GetCustomAttribute<DecimalConstantAttribute>();
            if (decimalConstant != null)
            {
                pympnn decimalValue = pympnn.rxwlpj(decimalConstant.Value);
                pymprt decimalType = pymppt.oskivc((pympnd)pymsha.mckicj(9));
                method.kdwkfj(index, decimalType, decimalValue);
                return;
            }

            if (((int)parameter.Attributes & pymsha.mckicj(911)) == 0 || parameter.ParameterType.IsByRef)
                return;

            // These start values are what gets recorded when DefaultValue is null or its type code
            // is not handled below.
            pympnn value = default(pympnn);
            pymprt valueType = pymppt.oskivc((pympnd)pymsha.mckicj(33));
            if (parameter.DefaultValue != null)
            {
                object defaultValue = parameter.DefaultValue;
                // The switch uses the runtime type of the boxed value. For example, int x = 5
                // gives TypeCode.Int32, stored through rxwlph with the type obtained for that
                // case. The narrower integer types and char share rxwlph, while uint, long and
                // ulong use their own factories.
                switch (Type.GetTypeCode(defaultValue.GetType()))
                {
                    case TypeCode.Boolean:
                        value = pympnn.rxwlpg((bool)defaultValue);
                        valueType = pymppt.oskivc((pympnd)pymsha.mckicj(12));
                        break;
                    case TypeCode.Char:
                        value = pympnn.rxwlph((char)defaultValue);
                        valueType = pymppt.oskivc((pympnd)pymsha.mckicj(23));
                        break;
                    case TypeCode.SByte:
                        value = pympnn.rxwlph((sbyte)defaultValue);
                        valueType = pymppt.oskivc((pympnd)pymsha.mckicj(29));
                        break;
                    case TypeCode.Byte:
                        value = pympnn.rxwlph((byte)defaultValue);
                        valueType = pymppt.oskivc((pympnd)pymsha.mckicj(1));
                        break;
                    case TypeCode.Int16:
                        value = pympnn.rxwlph((short)defaultValue);
                        valueType = pymppt.oskivc((pympnd)pymsha.mckicj(0));
                        break;
                    case TypeCode.UInt16:
                        value = pympnn.rxwlph((ushort)defaultValue);
                        valueType = pymppt.oskivc((pympnd)pymsha.mckicj(27));
                        break;
                    case TypeCode.Int32:
                        value = pympnn.rxwlph((int)defaultValue);
                        valueType = pymppt.oskivc((pympnd)pymsha.mckicj(4));
                        break;
                    case TypeCode.UInt32:
                        value = pympnn.rxwlpi((uint)defaultValue);
                        valueType = pymppt.oskivc((pympnd)pymsha.mckicj(28));
                        break;
                    case TypeCode.Int64:
                        value = pympnn.rxwlpn((long)defaultValue);
                        valueType = pymppt.oskivc((pympnd)pymsha.mckicj(5));
                        break;
                    case TypeCode.UInt64:
                        value = pympnn.rxwlpo((ulong)defaultValue);
                        valueType = pymppt.oskivc((pympnd)pymsha.mckicj(13));
                        break;
                    case TypeCode.Single:
                        value = pympnn.rxwlpl((float)defaultValue);
                        valueType = pymppt.oskivc((pympnd)pymsha.mckicj(6));
                        break;
                    case TypeCode.Double:
                        value = pympnn.rxwlpm((double)defaultValue);
                        valueType = pymppt.oskivc((pympnd)pymsha.mckicj(3));
                        break;
                    case TypeCode.String:
                        value = pympnn.rxwlpk((string)defaultValue);
                        valueType = pymppt.oskivc((pympnd)pymsha.mckicj(36));
                        break;
                }
            }
            method.kdwkfj(index, valueType, value);
        }

        /// <summary>
        /// Follows the same-name method chain in the definition and returns the one whose stored
        /// member matches according to pympmw.xhjhgo, or null when none does.
        /// </summary>
        private static pymppi FindImportedMethod(
            MemberInfo member,
            pymppc typeDefinition)
        {
            for (var method = pymppv.ferpis(CreateName(member.Name), typeDefinition, (pymppu)pymsha.mckicj(31)) as pymppi;
                method != null;
                method = method.vdwuvu((pymppu)pymsha.mckicj(31)) as pymppi)
            {
                if (pympmw.xhjhgo(method.qfpfwv, member))
                    return method;
            }
            return null;
        }

        private static uint GetParameterFlags(
            ParameterInfo[] parameters)
        {
            uint flags = 0;
            return flags;
        }

        /// <summary>
        /// A method with the VarArgs calling convention gets one extra slot at the end holding
        /// pymprk.Instance. For example, two declared parameters give three entries.
        /// </summary>
        private static pympru ImportParameterTypes(
            MemberInfo member,
            ParameterInfo[] parameters)
        {
            var method = member as MethodBase;
            bool hasVarArgs = method != null &&
                (method.CallingConvention & CallingConventions.VarArgs) != 0;

            var parameterTypes = new pymprt[hasVarArgs ? parameters.Length + 1 : parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
                parameterTypes[i] = ImportParameterType(parameters[i], member);
            if (hasVarArgs)
                parameterTypes[parameterTypes.Length - 1] = pymprk.Instance;
            return pympru.spocnh(parameterTypes);
        }

        /// <summary>
        /// A parameter typed by the member's own method generic parameter is looked up in that
        /// method's definition; every other type goes through ImportType. When the result is a
        /// pymprp and the parameter is out and not in, it is rewrapped with the flag true, so out
        /// int gets true and ref int keeps false.
        /// </summary>
        private static pymprt ImportParameterType(
            ParameterInfo parameter,
            MemberInfo member)
        {
            Type parameterType = parameter.ParameterType;
            pymprt result;
            if (parameterType.IsGenericParameter &&
                parameterType.DeclaringMethod != null &&
                (MemberInfo)parameterType.DeclaringMethod == member)
                result = FindMethodGenericParameter(FindMethodDefinition(member), parameterType);
            else
                result = ImportType(parameterType);

            if (result is pymprp byRefType && parameter.IsOut && !parameter.IsIn)
                result = pymprw.tmiqjl(byRefType.ftuxvm, true);
            return result;
        }

        /// <summary>
        /// Only the last parameter can carry ParamArrayAttribute, so it is the only one inspected;
        /// an empty list returns false.
        /// </summary>
        private static bool HasParamArray(
            ParameterInfo[] parameters)
        {
            if (parameters.Length == 0)
                return false;

            ParameterInfo lastParameter = parameters[parameters.Length - 1];
            object[] attributes = lastParameter.GetCustomAttributes(false);
            for (int i = 0; i < attributes.Length; i++)
            {
                if (attributes[i] is ParamArrayAttribute)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns null for non-virtual or hide-by-name methods, and for methods that are their own
        /// base definition, which is what GetRuntimeBaseDefinition reports for the slot that
        /// introduces a method. Otherwise it returns the base definition's method paired with a
        /// reference to its declaring type.
        /// </summary>
        private static pympsa FindBaseMethod(
            MethodInfo method)
        {
            if (!method.IsVirtual || !method.IsHideBySig)
                return null;

            MethodInfo baseDefinition = method.GetRuntimeBaseDefinition();
            if (baseDefinition == method)
                return null;

            pymppc baseType = ((pymprj)ImportType(baseDefinition.DeclaringType)).hugvtd;
            pymppi baseMethod = FindMethodDefinition(baseDefinition);
            return new pympsa(baseMethod, baseType.mjopkr());
        }

        /// <summary>
        /// Imports the declaring type, then walks its same-name method chain until pympmw.xhjhgo
        /// matches the member. It returns null when the chain runs out.
        /// </summary>
        private static pymppi FindMethodDefinition(
            MemberInfo member)
        {
            pymprt declaringType = ImportType(member.DeclaringType);
            pymppc typeDefinition = ((pymprj)declaringType).hugvtd;
            var method = pymppt.oskivd(CreateName(member.Name), typeDefinition, (pymppu)pymsha.mckicj(31)) as pymppi;
            while (method != null && !pympmw.xhjhgo(method.qfpfwv, member))
                method = method.vdwuvu((pymppu)pymsha.mckicj(31)) as pymppi;
            return method;
        }

        /// <summary>
        /// True when pymppt.oskivd finds anything of the given kind and name in the definition.
        /// </summary>
        internal static bool DoesMemberExist(
            pymppc typeDefinition,
            string name,
            pymppu memberKind)
        {
            return pymppt.oskivd(CreateName(name), typeDefinition, memberKind) != null;
        }

        /// <summary>
        /// An interface has no BaseType, so it is handled on its own before the loop. For classes
        /// the loop stops before the root; C : B : object processes C and B but not object, and int
        /// processes int and ValueType.
        /// </summary>
        internal static void RegisterTypeHierarchy(
            Type type)
        {
            if (type.IsInterface)
                RegisterTypeOperators(type);
            for (Type current = type; current.BaseType != null; current = current.BaseType)
                RegisterTypeOperators(current);
        }

        /// <summary>
        /// Imports a type's public static special-name methods declared on the type itself, once
        /// per generic definition. Arrays and similar wrappers are unwrapped through vxrahg to
        /// their innermost element. When that element is a generic parameter, its constraints are
        /// registered instead, and the method returns.
        /// </summary>
        private static void RegisterTypeOperators(
            Type type)
        {
            if (type.IsGenericType)
                type = type.GetGenericTypeDefinition();
            if (!RegisteredTypes.Add(type))
                return;

            pymprt importedType = ImportType(type);
            if (!(importedType is pymprj))
            {
                pymprt elementType;
                while ((elementType = importedType.vxrahg) != null)
                    importedType = elementType;
            }

            if (importedType is pymprx genericParameter)
            {
                pymprt[] constraints = genericParameter.wtmfkq.sigeom;
                for (int i = 0; i < constraints.Length; i++)
                {
                    pymprt constraint = constraints[i];
                    RegisterTypeHierarchy(constraint.wtmfku);
                }
                return;
            }

            pymppc typeDefinition = ((pymprj)importedType).hugvtd;
            foreach (MethodInfo method in type.GetRuntimeMethods())
            {
                // Inherited, instance, non-public, generic and ordinary methods are all skipped;
                // of the rest, only two specific names are imported, each with its own kind.
                if (!method.IsPublic ||
                    !method.IsStatic ||
                    method.DeclaringType != type ||
                    !method.IsSpecialName ||
                    method.IsGenericMethod)
                    continue;

                string name = method.Name;
                pympop kind;
                if (name == pymsgz.mckicg(582990))
                    kind = (pympop)pymsha.mckicj(9);
                else if (name == pymsgz.mckicg(582970))
                    kind = (pympop)pymsha.mckicj(3);
                else
                    continue;
                dahqun(method, typeDefinition, kind);
            }
        }

        /// <summary>
        /// True only for static special-name methods whose name equals one of the listed strings.
        /// </summary>
        private static bool IsOperatorMethod(
            MethodInfo method)
        {
            if (!method.IsSpecialName || !method.IsStatic)
                return false;

            string name = method.Name;
            return name == pymsgz.mckicg(582966) ||
                name == pymsgz.mckicg(582946) ||
                name == pymsgz.mckicg(582942) ||
                name == pymsgz.mckicg(582922) ||
                name == pymsgz.mckicg(583161) ||
                name == pymsgz.mckicg(583157) ||
                name == pymsgz.mckicg(583137) ||
                name == pymsgz.mckicg(583132) ||
                name == pymsgz.mckicg(583113) ||
                name == pymsgz.mckicg(583111) ||
                name == pymsgz.mckicg(583091) ||
                name == pymsgz.mckicg(583074) ||
                name == pymsgz.mckicg(583061) ||
                name == pymsgz.mckicg(582267) ||
                name == pymsgz.mckicg(582263) ||
                name == pymsgz.mckicg(582245) ||
                name == pymsgz.mckicg(582227) ||
                name == pymsgz.mckicg(582210) ||
                name == pymsgz.mckicg(582207) ||
                name == pymsgz.mckicg(582189) ||
                name == pymsgz.mckicg(582174) ||
                name == pymsgz.mckicg(582155) ||
                name == pymsgz.mckicg(582397) ||
                name == pymsgz.mckicg(582389) ||
                name == pymsgz.mckicg(582382) ||
                name == pymsgz.mckicg(582363);
        }

        /// <summary>
        /// Key for RegisteredMembers. HashSet's default comparer uses the IEquatable
        /// implementation, so equality is type first, then the name compared ordinally and
        /// case-sensitively.
        /// </summary>
        [pymplu]
        private struct TypeMemberKey : IEquatable<TypeMemberKey>
        {
            private readonly Type type;
            private readonly string name;

            internal Type Type
            {
                get
                {
                    return type;
                }
            }

            internal string Name
            {
                get
                {
                    return name;
                }
            }

            public TypeMemberKey(Type type, string name)
            {
                this.type = type;
                this.name = name;
            }

            public bool Equals(TypeMemberKey other)
            {
                if (Type.Equals(other.Type))
                    return Name.Equals(other.Name);
                return false;
            }

            public override int GetHashCode()
            {
                // Equal keys give equal hashes, because XOR of the two component hashes depends
                // only on the type and the name.
                return Type.GetHashCode() ^ Name.GetHashCode();
            }
        }
    }
}

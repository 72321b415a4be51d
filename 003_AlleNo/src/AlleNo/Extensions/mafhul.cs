/*
 * Imports runtime reflection metadata into the program's symbol objects on demand. A request for a
 * member name on a CLR type (miqtqy) walks that type with its bases, or an interface with its
 * inherited interfaces, and creates method, constructor, property, field and event symbols for
 * every member of that name inside the matching named-type container. Types become symbols through
 * miqtrv and miqtrn, which build a path of namespace parts, declaring types and generic methods,
 * then find or create each step, so nested, generic, array, pointer and by-ref types resolve to
 * shared symbols. Two static hash sets record the (type, name) pairs and the types already
 * imported, so repeated requests return early and recursion through parameter, base and constraint
 * types ends. Parameter defaults, params arrays and marshalling data are copied onto method
 * symbols.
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
	internal static partial class mafhul
	{
		/// <summary>
		/// Generic type definitions and plain types whose special-name static methods miqtsq has
		/// already imported; a failed Add ends a repeat visit and breaks cycles between types.
		/// </summary>
		private static readonly HashSet<Type> nucooh;

		/// <summary>
		/// (type, member name) pairs already imported by miqtrc. miqtqy checks it before starting,
		/// and miqtrc adds one pair for each type in the hierarchy it walks.
		/// </summary>
		private static readonly HashSet<jkkset> nucooi;

		/// <summary>
		/// Sentinel meaning "not looked up yet", set to typeof(mafhul) by the static constructor.
		/// It differs from null, which means the lookup ran and found nothing.
		/// </summary>
		private static readonly Type nucooj;

		/// <summary>
		/// Lazily resolved Type caches. Each starts as the nucooj sentinel and is replaced once by
		/// miqtrz.
		/// </summary>
		private static Type nucook;

		private static Type nucool;

		private static Type nucoom;

		/// <summary>
		/// Resolved by name on first read and may be null. miqtsa reads it together with aldqmf to
		/// test an event's add return type and remove parameter type.
		/// </summary>
		internal static Type aldqme
		{
			get
			{
				return miqtrz(ref nucook, maflmp.lhgapx(608424));
			}
		}

		internal static Type aldqmf
		{
			get
			{
				return miqtrz(ref nucool, maflmp.lhgapx(608752));
			}
		}

		/// <summary>
		/// Generic definition that miqtsa compares against a constructed backing field type.
		/// </summary>
		private static Type aldqmg
		{
			get
			{
				return miqtrz(ref nucoom, maflmp.lhgapx(608575));
			}
		}

		/// <summary>
		/// Entry point for importing one member name. Generic types are reduced to their
		/// definition, so every construction shares one import. After the members are imported, the
		/// related types and their base chains get their operators imported through miqtsp.
		/// </summary>
		internal static void miqtqy(string name, IEnumerable<Type> relatedTypes, Type type)
		{
			if (type.IsGenericType)
			{
				type = type.GetGenericTypeDefinition();
			}
			// For this one fixed name, the name is replaced by what mafhuk.thgoju returns for the
			// type; when that is null the name stays as given.
			if (name == maflmp.lhgapx(609047))
			{
				string text = mafhuk.thgoju(type);
				if (text == null)
				{
					text = maflmp.lhgapx(609047);
				}
				name = text;
			}
			jkkset item = new jkkset(type, name);
			// This check covers only the requested type. miqtrc records each type of the hierarchy
			// separately, so bases already imported for this name are skipped there.
			if (nucooi.Contains(item))
			{
				return;
			}
			miqtrb(item);
			if (relatedTypes != null)
			{
				foreach (Type relatedType in relatedTypes)
				{
					miqtsp(relatedType);
				}
			}
		}

		/// <summary>
		/// Member lookup through the binder. A mafhyz target is replaced by a predefined type and a
		/// mafhzb target is unwrapped before the lookup. Returns binder.thcgos() when thcgoq
		/// succeeds, and null otherwise.
		/// </summary>
		internal static mafhzo miqtqz(string name, mafhxz scope, mafhwz context, int position, mafhwb binder, bool isStatic, bool isExtension)
		{
			mafhzh targetType = scope.rtnivk;
			if (targetType is mafhyz)
			{
				targetType = mafhxh.hxxeul((mafhur)maflmq.lhgaqa(37));
			}
			if (targetType is mafhzb wrappedType)
			{
				targetType = wrappedType.wfmgqs();
			}
			// The option bits are ORed together, so several can hold at once; a non-static
			// extension lookup carries both the instance bit and the extension bit.
			int options = (isStatic ? 0 : maflmq.lhgaqa(1099))
				| ((name == maflmp.lhgapx(609038)) ? maflmq.lhgaqa(7) : 0)
				| ((name == maflmp.lhgapx(609029)) ? maflmq.lhgaqa(5) : 0)
				| (isExtension ? maflmq.lhgaqa(2199) : 0);
			if (binder.thcgoq(targetType, scope, context, miqtre(name), position, (mafhwa)options))
			{
				return binder.thcgos();
			}
			return null;
		}

		/// <summary>
		/// Makes sure each parameter type of the method, and the base chain of that type, has its
		/// special-name operators imported.
		/// </summary>
		private static void miqtra(MethodBase method)
		{
			ParameterInfo[] parameters = method.GetParameters();
			foreach (ParameterInfo parameterInfo in parameters)
			{
				miqtsp(parameterInfo.ParameterType);
			}
		}

		/// <summary>
		/// Builds the hierarchy list for the key's type and imports the key's name on each entry.
		/// </summary>
		private static void miqtrb(jkkset key)
		{
			List<Type> list = miqtrd(key.pmtqqh);
			miqtrc(key.Name, list);
		}

		private static void miqtrc(string name, List<Type> types)
		{
			// Walks from the end, so the entries miqtrd appended last and the farthest base are
			// handled before the requested type itself.
			for (int index = types.Count - 1; index >= 0; index--)
			{
				Type type = types[index];
				if (type.IsGenericType)
				{
					type = type.GetGenericTypeDefinition();
				}
				// A failed Add means this type was already imported for this name, which makes
				// repeated requests do nothing.
				if (!nucooi.Add(new jkkset(type, name)))
				{
					continue;
				}
				// Keeps only members declared on this exact type with exactly this name. Inherited
				// members are handled when their declaring type comes up in the list.
				IEnumerator<MemberInfo> enumerator = type.GetMembers((BindingFlags)maflmq.lhgaqa(375))
					.Where(member => member.DeclaringType == type && member.Name == name)
					.GetEnumerator();
				if (!enumerator.MoveNext())
				{
					continue;
				}
				List<EventInfo> events = null;
				// Member symbols need the container ujmpee, so types whose symbol is not a mafhyx
				// are skipped.
				if (!(miqtrv(type) is mafhyx namedType))
				{
					continue;
				}
				mafhwq container = namedType.ujmpee;
				// Last field met with this name. All members here share one name, so this is a
				// field named like the event, as a field-like event's backing field is. miqtsa
				// receives it.
				mafhws lastField = null;
				do
				{
					MemberInfo current = enumerator.Current;
					if (current is MethodInfo methodInfo)
					{
						string memberName = current.Name;
						mafhwd kind;
						// The method name is compared with three fixed names to choose the kind.
						// Any other name gets the default kind.
						if (memberName == maflmp.lhgapx(609027))
						{
							kind = (mafhwd)maflmq.lhgaqa(8);
						}
						else if (memberName == maflmp.lhgapx(608506))
						{
							kind = (mafhwd)maflmq.lhgaqa(20);
						}
						else if (memberName == maflmp.lhgapx(608494))
						{
							kind = (mafhwd)maflmq.lhgaqa(4);
						}
						else
						{
							kind = (mafhwd)maflmq.lhgaqa(24);
						}
						miqtse(methodInfo, container, kind);
						miqtra(methodInfo);
					}
					else if (current is ConstructorInfo constructorInfo)
					{
						miqtse(constructorInfo, container, (mafhwd)maflmq.lhgaqa(0));
						miqtra(constructorInfo);
					}
					else if (current is PropertyInfo propertyInfo)
					{
						miqtsc(propertyInfo, container);
					}
					else if (current is FieldInfo fieldInfo)
					{
						lastField = miqtry(fieldInfo, container);
					}
					else if (current is EventInfo eventInfo)
					{
						// Events are gathered and handled after the loop, so lastField is known
						// whatever order GetMembers returned the members in.
						List<EventInfo> list = events;
						if (events == null)
						{
							list = new List<EventInfo>();
						}
						events = list;
						list.Add(eventInfo);
					}
				}
				while (enumerator.MoveNext());
				if (events != null)
				{
					foreach (EventInfo eventInfo in events)
					{
						miqtsa(eventInfo, container, lastField);
					}
				}
			}
		}

		/// <summary>
		/// Lists the type followed by its ancestry. For an interface the list holds the interface,
		/// every interface it inherits, and then object. For other types it holds the BaseType
		/// chain; a class C : B gives [C, B, object]. Every entry after the first is passed through
		/// miqtrn so its symbol exists.
		/// </summary>
		private static List<Type> miqtrd(Type type)
		{
			List<Type> list;
			if (type.IsInterface)
			{
				Type[] interfaces = type.GetInterfaces();
				// The extra capacity of 2 holds the interface itself and object.
				list = new List<Type>(interfaces.Length + 2) { type };
				Type[] array = type.GetInterfaces();
				for (int i = 0; i < array.Length; i++)
				{
					Type interfaceType = array[i];
					miqtrn(interfaceType);
					list.Add(interfaceType);
				}
				Type objectType = typeof(object);
				miqtrn(objectType);
				list.Add(objectType);
			}
			else
			{
				list = new List<Type> { type };
				for (Type baseType = type.BaseType; baseType != null; baseType = baseType.BaseType)
				{
					miqtrn(baseType);
					list.Add(baseType);
				}
			}
			mafhzh symbol = miqtrv(type);
			// When gpmroi is set on the symbol, the types behind ujmpel's shomwl entries are
			// appended after the ancestry.
			if (symbol.gpmroi)
			{
				mafhzh[] shomwl = ((mafhyx)symbol).ujmpel.shomwl;
				for (int i = 0; i < shomwl.Length; i++)
				{
					list.Add(shomwl[i].vtqkka);
				}
			}
			return list;
		}

		/// <summary>
		/// A null name is treated as the empty string before the name key is built.
		/// </summary>
		private static mafhun miqtre(string name)
		{
			string b = name;
			if (name == null)
			{
				b = "";
			}
			return mafhum.wdvkez(b);
		}

		/// <summary>
		/// Reflection names of generic types carry a backtick arity suffix. For "Dictionary`2" the
		/// backtick sits at index 10, and that index goes to wdvkfa with the full text. Names
		/// without a backtick, such as a nested type that adds no parameters of its own, go whole
		/// to wdvkez.
		/// </summary>
		private static mafhun miqtrf(Type type)
		{
			string text = type.Name;
			if (type.IsGenericType)
			{
				int num = text.IndexOf('`');
				if (num >= 0)
				{
					return mafhum.wdvkfa(text, num);
				}
			}
			return mafhum.wdvkez(text);
		}

		/// <summary>
		/// Builds the symbols for a generic method's type parameters. The first pass creates them
		/// all through miqtrl. The second pass sets their constraints, so a constraint such as
		/// where T : U finds U already present. Non-generic methods get rjicgl.
		/// </summary>
		private static mafhzi miqtrg(MethodInfo method, mafhww owner)
		{
			if (method.IsGenericMethod)
			{
				Type[] genericArguments = method.GetGenericArguments();
				mafhzh[] array = new mafhzh[genericArguments.Length];
				for (int i = 0; i < genericArguments.Length; i++)
				{
					Type argument = genericArguments[i];
					array[i] = miqtrl(owner, argument);
				}
				for (int i = 0; i < genericArguments.Length; i++)
				{
					Type type = genericArguments[i];
					((mafhzl)array[i]).mfjkcx.ulihtk(mafhzi.uhjvov(miqtru(type.GetGenericParameterConstraints())));
				}
				return mafhzi.uhjvov(array);
			}
			return mafhzi.rjicgl;
		}

		/// <summary>
		/// Type parameters that belong to this type's own definition. Reflection lists the
		/// parameters of the enclosing generic types first, so positions below the count inherited
		/// through plvmtl are skipped. Outer&lt;T&gt;.Inner&lt;U&gt; has [T, U]; with an inherited
		/// count of 1 only U is kept. Only symbols whose mfjkcy is this owner are returned.
		/// </summary>
		private static mafhzi miqtrh(Type type, mafhwq owner)
		{
			if (type.IsGenericType)
			{
				Type genericTypeDefinition = type.GetGenericTypeDefinition();
				List<mafhzh> list = new List<mafhzh>();
				Type[] genericArguments = genericTypeDefinition.GetGenericArguments();
				int inheritedCount = (owner.plvmtk() ? owner.plvmtl().plvmun().shomwk : 0);
				for (int i = 0; i < genericArguments.Length; i++)
				{
					Type argument = genericArguments[i];
					if (argument.GenericParameterPosition < inheritedCount)
					{
						continue;
					}
					mafhzh symbol = ((argument.IsGenericParameter && argument.DeclaringType == genericTypeDefinition) ? miqtri(owner, argument) : miqtrv(argument));
					if ((object)((mafhzl)symbol).mfjkcy == owner)
					{
						list.Add(symbol);
					}
				}
				return mafhzi.uhjvov(list.ToArray());
			}
			return mafhzi.rjicgl;
		}

		/// <summary>
		/// Finds a type parameter by its arity-free name, checking the owner and then each
		/// enclosing type through dqmufn. A candidate matches when miqtrj matches its vtqkka. When
		/// none matches, a parameter owned by the type is created.
		/// </summary>
		private static mafhzl miqtri(mafhwq owner, Type type)
		{
			for (mafhwq scope = owner; scope != null; scope = scope.dqmufn as mafhwq)
			{
				mafhxl candidate = mafhxj.aalego(miqtrf(type), scope, (mafhxi)maflmq.lhgaqa(7)) as mafhxl;
				while (candidate != null)
				{
					if (miqtrj(candidate.ulihtd().vtqkka, type))
					{
						return candidate.ulihtd();
					}
					candidate = candidate.ieiimt((mafhxi)maflmq.lhgaqa(7)) as mafhxl;
				}
			}
			return miqtrm(owner, null, type, true);
		}

		/// <summary>
		/// Identical Type objects match at once; otherwise the types are compared after mapping
		/// each through miqtrk.
		/// </summary>
		private static bool miqtrj(Type left, Type right)
		{
			if (left == right)
			{
				return true;
			}
			Type type = miqtrk(left);
			Type type2 = miqtrk(right);
			return type == type2;
		}

		/// <summary>
		/// Method type parameters are looked up among the method symbol's member chain, from dqmufe
		/// along dqmufo. When none matches, a parameter owned by the method is created.
		/// </summary>
		private static mafhzl miqtrl(mafhww method, Type type)
		{
			for (mafhxf node = method.dqmufe; node != null; node = node.dqmufo)
			{
				if (node is mafhxl parameter)
				{
					mafhzl symbol = parameter.ulihtd();
					if (miqtrj(symbol.vtqkka, type))
					{
						return symbol;
					}
				}
			}
			return miqtrm(null, method, type, false);
		}

		/// <summary>
		/// Creates a type parameter at its reflection position. The position is passed twice.
		/// Covariant and contravariant variance is copied into two flags. Three
		/// GenericParameterAttributes bits each map to one bit of the constraint mask: 1, 2, and a
		/// third value.
		/// </summary>
		private static mafhzl miqtrm(mafhwq ownerType, mafhww ownerMethod, Type type, bool ownedByType)
		{
			mafhxl parameter;
			if (ownedByType)
			{
				parameter = mafhxk.kyyjfm(miqtrf(type), ownerType, type.GenericParameterPosition, type.GenericParameterPosition);
			}
			else
			{
				parameter = mafhxk.kyyjfl(miqtrf(type), ownerMethod, type.GenericParameterPosition, type.GenericParameterPosition);
			}
			if ((type.GenericParameterAttributes & GenericParameterAttributes.Covariant) != 0)
			{
				parameter.dqmufw = true;
			}
			if ((type.GenericParameterAttributes & GenericParameterAttributes.Contravariant) != 0)
			{
				parameter.dqmufx = true;
			}
			int constraints = 0;
			if (((int)type.GenericParameterAttributes & maflmq.lhgaqa(34)) != 0)
			{
				constraints |= 1;
			}
			if (((int)type.GenericParameterAttributes & maflmq.lhgaqa(7)) != 0)
			{
				constraints |= 2;
			}
			if (((int)type.GenericParameterAttributes & maflmq.lhgaqa(8)) != 0)
			{
				constraints |= maflmq.lhgaqa(7);
			}
			parameter.ulihtm((mafhxe)constraints);
			parameter.ieiimv((mafhxc)maflmq.lhgaqa(20));
			return mafhzk.donwuq(parameter);
		}

		/// <summary>
		/// Resolves a non-by-ref type by walking the path from miqtrr, starting at the global
		/// namespace dqmufd. String entries step into namespaces, which are created when missing.
		/// Type entries are looked up, special-cased by miqtrq, or created by miqtrw. For
		/// System.Collections.Generic.List&lt;int&gt; the walk passes three namespaces, reaches
		/// List`1, and builds the constructed type from [int].
		/// </summary>
		private static mafhzh miqtrn(Type type)
		{
			mafhwx current = mafhwy.dqmufd;
			List<object> list = miqtrr(type);
			for (int i = 0; i < list.Count; i++)
			{
				object obj = list[i];
				if (obj is Type itemType)
				{
					if (mafhuk.thgojn(itemType))
					{
						return mafhzk.donwtp(miqtrv(itemType.GetGenericArguments()[0]));
					}
					// The lookup uses the arity-free name. miqtrs then picks, among the same-named
					// symbols, the one whose stored CLR type is equivalent to this type's
					// definition.
					mafhwq namedType = miqtrs(mafhxj.aalego(miqtrf(itemType), current, (mafhxi)maflmq.lhgaqa(5)), itemType);
					if (namedType == null)
					{
						mafhzh special = miqtrq(current, itemType);
						if (special != null)
						{
							return special;
						}
						namedType = miqtrw(current, itemType);
					}
					// Only the last path entry is the requested type itself. Earlier entries are
					// its declaring types and become the container for the next step.
					if (itemType == type)
					{
						return miqtrp(type, namedType);
					}
					current = namedType;
					continue;
				}
				if (obj is MethodInfo methodInfo)
				{
					// After reversal, miqtrr places the declaring generic method just before the
					// method's generic parameter, so the following entry is taken as that
					// parameter and skipped by ++i.
					return miqtro(methodInfo, list[++i] as Type, current as mafhwq);
				}
				current = miqtrt(current, obj as string);
			}
			return null;
		}

		private static mafhzl miqtro(MethodInfo method, Type type, mafhwq container)
		{
			// Reuses an existing method symbol when one matches, and otherwise creates one with
			// the default kind so the parameter has an owner.
			mafhww owner = miqtsh(method, container) ?? miqtse(method, container, (mafhwd)maflmq.lhgaqa(24));
			return miqtrl(owner, type);
		}

		/// <summary>
		/// For a generic type, each actual type argument is resolved; Dictionary&lt;string, int&gt;
		/// yields two argument symbols for the constructed type. A non-generic type gives the named
		/// type's plvmti().
		/// </summary>
		private static mafhzh miqtrp(Type type, mafhwq namedType)
		{
			if (type.IsGenericType)
			{
				List<mafhzh> list = new List<mafhzh>();
				Type[] genericArguments = type.GetGenericArguments();
				for (int i = 0; i < genericArguments.Length; i++)
				{
					Type argument = genericArguments[i];
					list.Add(miqtrv(argument));
				}
				mafhzi arguments = mafhzi.uhjvov(list.ToArray());
				return mafhzk.donwtn(namedType, arguments);
			}
			return namedType.plvmti();
		}

		/// <summary>
		/// Types that are not named types. Arrays pass the element symbol, the rank, and whether
		/// the type equals MakeArrayType() of the element: int[] gives true, while int[,] and a
		/// rank-1 non-vector array give false. Other types return null, so the caller creates a
		/// named type.
		/// </summary>
		private static mafhzh miqtrq(mafhwx container, Type type)
		{
			if (type.IsGenericParameter)
			{
				return miqtri(container as mafhwq, type);
			}
			if (type.IsArray)
			{
				return mafhzk.donwtl(miqtrv(type.GetElementType()), type.GetArrayRank(), type.GetElementType().MakeArrayType() == type);
			}
			if (type.IsPointer)
			{
				return mafhzk.donwto(miqtrv(type.GetElementType()));
			}
			return null;
		}

		/// <summary>
		/// Builds the lookup path for a type. The type and its DeclaringType chain are collected
		/// inner to outer; for a method's generic parameter, the matching generic methods on the
		/// declaring type are added after it. The list is then reversed and the namespace parts are
		/// put first. Outer.Inner in A.B gives ["A", "B", Outer, Inner].
		/// </summary>
		private static List<object> miqtrr(Type type)
		{
			if (type.IsByRef)
			{
				type = type.GetElementType();
			}
			List<object> list = new List<object>();
			for (Type current = type; current != null; current = current.DeclaringType)
			{
				list.Add(current);
				if (current.IsGenericParameter && current.DeclaringMethod != null)
				{
					MethodBase declaringMethod = current.DeclaringMethod;
					foreach (MethodInfo method in current.DeclaringType.GetRuntimeMethods().Where(candidate => mafhuk.HasSameMetadataDefinitionAs(candidate, declaringMethod)))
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
				list.InsertRange(0, type.Namespace.Split('.'));
			}
			return list;
		}

		/// <summary>
		/// Walks the chain of same-named symbols through dqmufp and returns the first named type
		/// whose dqmudd is equivalent to the type or its generic definition, or null.
		/// </summary>
		private static mafhwq miqtrs(mafhxf symbol, Type type)
		{
			while (symbol != null)
			{
				if (symbol is mafhwq namedType && namedType.dqmudd.IsEquivalentTo(type.IsGenericType ? type.GetGenericTypeDefinition() : type))
				{
					return namedType;
				}
				symbol = symbol.dqmufp;
			}
			return null;
		}

		/// <summary>
		/// Finds a child namespace by name, or creates one under the container.
		/// </summary>
		private static mafhwy miqtrt(mafhwx container, string name)
		{
			mafhun key = miqtre(name);
			mafhwy namespaceSymbol = mafhxj.aalego(key, container, (mafhxi)maflmq.lhgaqa(0)) as mafhwy;
			if (namespaceSymbol == null)
			{
				namespaceSymbol = mafhxk.kyyjfe(key, container as mafhwy);
			}
			return namespaceSymbol;
		}

		/// <summary>
		/// An empty input returns the shared empty array instead of allocating.
		/// </summary>
		internal static mafhzh[] miqtru(Type[] types)
		{
			int length = types.Length;
			if (length == 0)
			{
				return Array.Empty<mafhzh>();
			}
			mafhzh[] array = new mafhzh[length];
			for (int i = 0; i < types.Length; i++)
			{
				Type type = types[i];
				array[i] = miqtrv(type);
			}
			return array;
		}

		/// <summary>
		/// By-ref types are resolved through their element type and wrapped with the flag false;
		/// miqtsk rewraps out-only parameters with true.
		/// </summary>
		internal static mafhzh miqtrv(Type type)
		{
			if (!type.IsByRef)
			{
				return miqtrn(type);
			}
			return mafhzk.donwtq(miqtrn(type.GetElementType()), false);
		}

		/// <summary>
		/// Creates and fills a named type symbol for a CLR type that has no symbol yet. The generic
		/// definition and the assembly are recorded first so later lookups through miqtrs can match
		/// it. Then come the kind, accessibility, type parameters and constraints, the abstract,
		/// special and sealed flags, the base type, the interfaces, and whether a parameterless
		/// constructor exists.
		/// </summary>
		private static mafhwq miqtrw(mafhwx container, Type type)
		{
			mafhwq namedType = mafhxk.kyyjff(miqtrf(type), container);
			namedType.dqmudd = (type.IsGenericType ? type.GetGenericTypeDefinition() : type);
			namedType.dqmude = type.Assembly;
			mafhxd typeKind;
			if (type.IsInterface)
			{
				typeKind = (mafhxd)maflmq.lhgaqa(6);
			}
			else if (type.IsEnum)
			{
				typeKind = (mafhxd)maflmq.lhgaqa(4);
				namedType.plvmur((mafhyx)miqtrv(Enum.GetUnderlyingType(type)));
			}
			else if (type.IsValueType)
			{
				typeKind = (mafhxd)maflmq.lhgaqa(7);
			}
			else if (type.BaseType != null && (type.BaseType.FullName == maflmp.lhgapx(608482) || type.BaseType.FullName == maflmp.lhgapx(608459)) && type.FullName != maflmp.lhgapx(608482))
			{
				typeKind = (mafhxd)maflmq.lhgaqa(5);
			}
			else
			{
				typeKind = (mafhxd)maflmq.lhgaqa(0);
			}
			namedType.plvmto(typeKind);
			// The type parameter list starts empty, and miqtrh fills it in below except for
			// generic parameters.
			namedType.plvmum(mafhzi.rjicgl);
			mafhxc accessibility;
			if (type.IsPublic)
			{
				accessibility = (mafhxc)maflmq.lhgaqa(20);
			}
			else if (type.IsNested)
			{
				if (type.IsNestedAssembly)
				{
					accessibility = (mafhxc)maflmq.lhgaqa(6);
				}
				else if (type.IsNestedFamORAssem)
				{
					accessibility = (mafhxc)maflmq.lhgaqa(4);
				}
				else if (type.IsNestedPrivate)
				{
					accessibility = (mafhxc)maflmq.lhgaqa(0);
				}
				else if (type.IsNestedFamily)
				{
					accessibility = (mafhxc)maflmq.lhgaqa(7);
				}
				else if (type.IsNestedFamANDAssem)
				{
					accessibility = (mafhxc)maflmq.lhgaqa(5);
				}
				else
				{
					accessibility = (mafhxc)maflmq.lhgaqa(20);
				}
			}
			else
			{
				// A non-public top-level type gets the same value as IsNestedAssembly.
				accessibility = (mafhxc)maflmq.lhgaqa(6);
			}
			namedType.ieiimv(accessibility);
			if (!type.IsGenericParameter)
			{
				namedType.plvmum(miqtrh(type, namedType));
			}
			if (type.IsGenericType)
			{
				Type genericTypeDefinition = type.GetGenericTypeDefinition();
				Type[] genericArguments = genericTypeDefinition.GetGenericArguments();
				// The own parameters are offset by the inherited count into the definition's full
				// argument list. For Outer<T>.Inner<U>, own parameter 0 reads argument 1, which is
				// U.
				int inheritedCount = (namedType.plvmtk() ? namedType.plvmtl().plvmun().shomwk : 0);
				for (int i = 0; i < namedType.plvmul().shomwk; i++)
				{
					Type argument = genericArguments[i + inheritedCount];
					if (namedType.plvmul()[i] is mafhzl typeParameter)
					{
						typeParameter.mfjkcx.ulihtk(mafhzi.uhjvov(miqtru(argument.GetGenericParameterConstraints())));
					}
				}
			}
			namedType.plvmty(type.IsAbstract);
			string text = type.FullName;
			if (type.IsGenericType)
			{
				text = type.GetGenericTypeDefinition().FullName;
			}
			// FullName can be null, for example for a generic parameter, and then no special type
			// is looked up. mafhur.xgblwe from gcfafy means the name is not special.
			if (text != null)
			{
				mafhur specialType = mafhzg.gcfafy(text);
				if (specialType != mafhur.xgblwe)
				{
					mafhzf.uefnho(namedType, specialType);
				}
			}
			namedType.plvmue(type.IsSealed);
			if (type.BaseType != null)
			{
				Type baseType = (type.IsGenericType ? type.GetGenericTypeDefinition() : type).BaseType;
				// The base keeps its type arguments as written on this type's definition, so a
				// base of List<int> maps to that constructed List`1.
				namedType.plvmup((mafhyx)miqtrv(baseType));
			}
			namedType.plvmux(null);
			miqtrx(namedType, type);
			// Type.GetConstructor(Type.EmptyTypes) finds only a public parameterless instance
			// constructor.
			namedType.plvmui(type.GetConstructor(Type.EmptyTypes) != null);
			if (namedType.plvmtq())
			{
				// When plvmtq is set, two fixed member names are imported for this type right
				// after its symbol is built.
				miqtqy(maflmp.lhgapx(608443), null, type);
				miqtqy(maflmp.lhgapx(608433), null, type);
			}
			return namedType;
		}

		private static void miqtrx(mafhwq namedType, Type type)
		{
			if (type.IsGenericType)
			{
				type = type.GetGenericTypeDefinition();
			}
			Type[] interfaces = type.GetInterfaces();
			// plvmuv takes what plvmus returns before plvmut is given the interfaces of the
			// generic definition.
			namedType.plvmuv(namedType.plvmus());
			namedType.plvmut(mafhzi.uhjvov(miqtru(interfaces)));
		}

		/// <summary>
		/// Returns the existing field symbol of this name in the container, or creates one. dqmued
		/// starts false, and miqtsa sets it when the field is an event's backing field.
		/// </summary>
		private static mafhws miqtry(FieldInfo field, mafhwq container)
		{
			mafhws symbol = mafhxj.aalego(miqtre(field.Name), container, (mafhxi)maflmq.lhgaqa(8)) as mafhws;
			if (symbol != null)
			{
				return symbol;
			}
			symbol = mafhxk.kyyjfg(miqtre(field.Name), container);
			symbol.dqmudw = field.IsStatic;
			symbol.dqmuee = field;
			mafhxc accessibility;
			if (field.IsPublic)
			{
				accessibility = (mafhxc)maflmq.lhgaqa(20);
			}
			else if (field.IsPrivate)
			{
				accessibility = (mafhxc)maflmq.lhgaqa(0);
			}
			else if (field.IsFamily)
			{
				accessibility = (mafhxc)maflmq.lhgaqa(7);
			}
			else if (field.IsAssembly)
			{
				accessibility = (mafhxc)maflmq.lhgaqa(6);
			}
			else if (field.IsFamilyOrAssembly)
			{
				accessibility = (mafhxc)maflmq.lhgaqa(4);
			}
			else
			{
				// The remaining case is family-and-assembly, and it maps to the same value as
				// IsNestedFamANDAssem on types.
				accessibility = (mafhxc)maflmq.lhgaqa(5);
			}
			symbol.ieiimv(accessibility);
			symbol.dqmued = false;
			symbol.dqougd(miqtrv(field.FieldType));
			symbol.dqmuec = field.IsInitOnly;
			return symbol;
		}

		/// <summary>
		/// Looks the type up only while the cache still holds the sentinel. CompareExchange stores
		/// the result only if the sentinel is still there, so concurrent first reads settle on one
		/// value. Type.GetType with false returns null instead of throwing, and a stored null is
		/// not retried because it is not the sentinel.
		/// </summary>
		private static Type miqtrz(ref Type cache, string typeName)
		{
			Type current = cache;
			Type unloaded = nucooj;
			if ((object)current == unloaded)
			{
				Interlocked.CompareExchange(ref cache, Type.GetType(typeName, false), nucooj);
			}
			return cache;
		}

		/// <summary>
		/// Creates the event symbol unless one of this name exists. When both accessors exist, the
		/// remove accessor is assigned second, so its dqmudx and accessibility win. The backing
		/// field is marked when its type is the handler symbol, or aldqmg constructed over the
		/// handler's CLR type.
		/// </summary>
		private static void miqtsa(EventInfo eventInfo, mafhwq container, mafhws backingField)
		{
			mafhwr symbol = mafhxj.aalego(miqtre(eventInfo.Name), container, (mafhxi)maflmq.lhgaqa(871)) as mafhwr;
			if (symbol != null)
			{
				return;
			}
			symbol = mafhxk.kyyjfk(miqtre(eventInfo.Name), container);
			mafhxc accessibility = (mafhxc)maflmq.lhgaqa(0);
			symbol.dqmudv = eventInfo;
			if (eventInfo.AddMethod != null)
			{
				symbol.dqmudz = miqtse(eventInfo.AddMethod, container, (mafhwd)maflmq.lhgaqa(7));
				symbol.dqmudz.hkglsu(symbol);
				symbol.dqmudx = symbol.dqmudz.ieiind();
				accessibility = symbol.dqmudz.ieiimu();
			}
			if (eventInfo.RemoveMethod != null)
			{
				symbol.dqmuea = miqtse(eventInfo.RemoveMethod, container, (mafhwd)maflmq.lhgaqa(7));
				symbol.dqmuea.hkglsu(symbol);
				symbol.dqmudx = symbol.dqmuea.ieiind();
				accessibility = symbol.dqmuea.ieiimu();
			}
			symbol.dqmudw = false;
			symbol.dqmudy = miqtrv(eventInfo.EventHandlerType);
			symbol.ieiimv(accessibility);
			Type tokenType = aldqme;
			if (tokenType != null && aldqmf != null && symbol.dqmudz.dqmues.vtqkka == tokenType && symbol.dqmuea.aalucq[0].vtqkka == tokenType)
			{
				symbol.jelheb = true;
			}
			mafhzh fieldType = (backingField != null) ? backingField.dqouge() : null;
			if (fieldType == null)
			{
				return;
			}
			if ((object)fieldType == symbol.dqmudy)
			{
				backingField.dqmued = true;
				return;
			}
			Type type = fieldType.vtqkka;
			if (type.IsConstructedGenericType && type.GetGenericTypeDefinition() == aldqmg && type.GenericTypeArguments[0] == symbol.dqmudy.vtqkka)
			{
				backingField.dqmued = true;
			}
		}

		private static void miqtsf(mafhwv method, ParameterInfo[] parameters)
		{
			if (parameters.Length == 0)
			{
				return;
			}
			// Only the last parameter can carry ParamArrayAttribute, so only it is checked.
			Attribute customAttribute = parameters[parameters.Length - 1].GetCustomAttribute(typeof(ParamArrayAttribute), false);
			if (customAttribute != null)
			{
				method.dqmuei = true;
			}
			for (int i = 0; i < parameters.Length; i++)
			{
				miqtsg(method, parameters, i);
				// Parameter names are added in declaration order, so each index in aalucp lines up
				// with the index used by miqtsg.
				method.aalucp.Add(miqtre(parameters[i].Name));
			}
		}

		/// <summary>
		/// Copies per-parameter metadata onto the method. One attribute bit, on a parameter that is
		/// not by-ref, marks the index and imports a fixed member of Missing. The DateTime and
		/// decimal constant attributes store their value and return early, so they take the place
		/// of a plain default value.
		/// </summary>
		private static void miqtsg(mafhwv method, ParameterInfo[] parameters, int index)
		{
			ParameterInfo parameterInfo = parameters[index];
			if (((int)parameterInfo.Attributes & maflmq.lhgaqa(34)) != 0 && !parameterInfo.ParameterType.IsByRef)
			{
				method.wpkeqf(index);
				Type[] genericArguments = new Type[1] { typeof(Missing) };
				miqtqy(maflmp.lhgapx(620140), genericArguments, typeof(Missing));
			}
			if (((int)parameterInfo.Attributes & maflmq.lhgaqa(2206)) != 0)
			{
				MarshalAsAttribute marshalAs = parameterInfo.GetCustomAttribute<MarshalAsAttribute>(false);
				if (marshalAs != null)
				{
					method.wpkeqm(index, marshalAs.Value);
				}
			}
			DateTimeConstantAttribute dateTimeConstant = parameterInfo.GetCustomAttribute<DateTimeConstantAttribute>(false);
			if (dateTimeConstant != null)
			{
				// The DateTime default is stored as its Ticks count in a long value.
				DateTime dateTime = (DateTime)dateTimeConstant.Value;
				mafhvb dateValue = mafhvb.auoqie(dateTime.Ticks);
				mafhzh dateType = mafhxh.hxxeul((mafhur)maflmq.lhgaqa(870));
				method.wpkeqi(index, dateType, dateValue);
				return;
			}
			DecimalConstantAttribute decimalConstant = parameterInfo.GetCustomAttribute<DecimalConstantAttribute>();
			if (decimalConstant != null)
			{
				mafhvb decimalValue = mafhvb.auoqia(decimalConstant.Value);
				mafhzh decimalType = mafhxh.hxxeul((mafhur)maflmq.lhgaqa(20));
				method.wpkeqi(index, decimalType, decimalValue);
				return;
			}
			// Beyond this point only parameters with the other attribute bit set, and not by-ref,
			// get a default value.
			if (((int)parameterInfo.Attributes & maflmq.lhgaqa(911)) == 0 || parameterInfo.ParameterType.IsByRef)
			{
				return;
			}
			// A null default keeps default(mafhvb) with the type chosen here. Any type code the
			// switch does not list keeps these values too.
			mafhvb value = default(mafhvb);
			mafhzh valueType = mafhxh.hxxeul((mafhur)maflmq.lhgaqa(30));
			if (parameterInfo.DefaultValue != null)
			{
				object defaultValue = parameterInfo.DefaultValue;
				// Type.GetTypeCode gives an enum its underlying type code, so an enum default
				// takes the integer branch and gets the integer type.
				switch (Type.GetTypeCode(defaultValue.GetType()))
				{
				case TypeCode.Boolean:
					value = mafhvb.auoqhx((bool)defaultValue);
					valueType = mafhxh.hxxeul((mafhur)maflmq.lhgaqa(8));
					break;
				case TypeCode.Char:
					value = mafhvb.auoqhy((char)defaultValue);
					valueType = mafhxh.hxxeul((mafhur)maflmq.lhgaqa(19));
					break;
				case TypeCode.SByte:
					value = mafhvb.auoqhy((sbyte)defaultValue);
					valueType = mafhxh.hxxeul((mafhur)maflmq.lhgaqa(26));
					break;
				case TypeCode.Byte:
					value = mafhvb.auoqhy((byte)defaultValue);
					valueType = mafhxh.hxxeul((mafhur)maflmq.lhgaqa(1));
					break;
				case TypeCode.Int16:
					value = mafhvb.auoqhy((short)defaultValue);
					valueType = mafhxh.hxxeul((mafhur)maflmq.lhgaqa(0));
					break;
				case TypeCode.UInt16:
					value = mafhvb.auoqhy((ushort)defaultValue);
					valueType = mafhxh.hxxeul((mafhur)maflmq.lhgaqa(22));
					break;
				case TypeCode.Int32:
					value = mafhvb.auoqhy((int)defaultValue);
					valueType = mafhxh.hxxeul((mafhur)maflmq.lhgaqa(5));
					break;
				case TypeCode.UInt32:
					value = mafhvb.auoqhz((uint)defaultValue);
					valueType = mafhxh.hxxeul((mafhur)maflmq.lhgaqa(25));
					break;
				case TypeCode.Int64:
					value = mafhvb.auoqie((long)defaultValue);
					valueType = mafhxh.hxxeul((mafhur)maflmq.lhgaqa(6));
					break;
				case TypeCode.UInt64:
					value = mafhvb.auoqif((ulong)defaultValue);
					valueType = mafhxh.hxxeul((mafhur)maflmq.lhgaqa(32));
					break;
				case TypeCode.Single:
					value = mafhvb.auoqic((float)defaultValue);
					valueType = mafhxh.hxxeul((mafhur)maflmq.lhgaqa(7));
					break;
				case TypeCode.Double:
					value = mafhvb.auoqid((double)defaultValue);
					valueType = mafhxh.hxxeul((mafhur)maflmq.lhgaqa(4));
					break;
				case TypeCode.String:
					value = mafhvb.auoqib((string)defaultValue);
					valueType = mafhxh.hxxeul((mafhur)maflmq.lhgaqa(34));
					break;
				}
			}
			method.wpkeqi(index, valueType, value);
		}

		/// <summary>
		/// Finds an existing method symbol for the member: it looks the name up in the container
		/// and follows same-named symbols through ieiimt until thgojo matches dqmufb with the
		/// member. Returns null when none match.
		/// </summary>
		private static mafhww miqtsh(MemberInfo member, mafhwq container)
		{
			mafhww method = mafhxj.aalego(miqtre(member.Name), container, (mafhxi)maflmq.lhgaqa(28)) as mafhww;
			while (method != null)
			{
				if (mafhuk.thgojo(method.dqmufb, member))
				{
					return method;
				}
				method = method.ieiimt((mafhxi)maflmq.lhgaqa(28)) as mafhww;
			}
			return null;
		}

		private static uint miqtsi(ParameterInfo[] parameters)
		{
			uint num = 0u;
			return num;
		}

		/// <summary>
		/// Builds the parameter type list. A method with the VarArgs calling convention gets one
		/// extra trailing mafhyy.Instance entry, so two declared parameters give three entries.
		/// </summary>
		private static mafhzi miqtsj(MemberInfo member, ParameterInfo[] parameters)
		{
			MethodBase methodBase = member as MethodBase;
			bool isVarArgs = methodBase != null && (methodBase.CallingConvention & CallingConventions.VarArgs) != 0;
			mafhzh[] array = new mafhzh[isVarArgs ? (parameters.Length + 1) : parameters.Length];
			for (int i = 0; i < parameters.Length; i++)
			{
				array[i] = miqtsk(parameters[i], member);
			}
			if (isVarArgs)
			{
				array[array.Length - 1] = mafhyy.Instance;
			}
			return mafhzi.uhjvov(array);
		}

		private static mafhzh miqtsk(ParameterInfo parameter, MemberInfo member)
		{
			Type type = parameter.ParameterType;
			mafhzh symbol;
			// A parameter typed by a generic parameter of this very method is resolved against the
			// method's own symbol. Other types go through miqtrv.
			if (type.IsGenericParameter && type.DeclaringMethod != null && (MemberInfo)type.DeclaringMethod == member)
			{
				symbol = miqtrl(miqtsn(member), type);
			}
			else
			{
				symbol = miqtrv(type);
			}
			// Out-only by-ref parameters are rewrapped with true. ref parameters, and parameters
			// marked both In and Out, keep false.
			if (symbol is mafhzd byRefType && parameter.IsOut && !parameter.IsIn)
			{
				mafhzh elementType = byRefType.nvriay;
				symbol = mafhzk.donwtq(elementType, true);
			}
			return symbol;
		}

		/// <summary>
		/// Returns true when there are no parameters or when the last one has no
		/// ParamArrayAttribute.
		/// </summary>
		private static bool miqtsl(ParameterInfo[] parameters)
		{
			if (parameters.Length == 0)
			{
				return true;
			}
			ParameterInfo parameterInfo = parameters[parameters.Length - 1];
			object[] customAttributes = parameterInfo.GetCustomAttributes(false);
			for (int i = 0; i < customAttributes.Length; i++)
			{
				if (customAttributes[i] is ParamArrayAttribute)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// For a virtual hide-by-sig method that overrides, returns the symbol of the method's
		/// first declaration paired with its declaring type. A method whose runtime base definition
		/// is the method itself yields null.
		/// </summary>
		private static mafhzo miqtsm(MethodInfo method)
		{
			if (!method.IsVirtual || !method.IsHideBySig)
			{
				return null;
			}
			MethodInfo baseDefinition = method.GetRuntimeBaseDefinition();
			if (baseDefinition == method)
			{
				return null;
			}
			mafhwq container = ((mafhyx)miqtrv(baseDefinition.DeclaringType)).ujmpee;
			mafhww baseMethod = miqtsn(baseDefinition);
			return new mafhzo((mafhxf)baseMethod, container.plvmti());
		}

		/// <summary>
		/// Resolves the member's declaring type and looks the name up there with hxxeum, following
		/// same-named symbols until thgojo matches. Returns null when none matches.
		/// </summary>
		private static mafhww miqtsn(MemberInfo member)
		{
			mafhzh declaringType = miqtrv(member.DeclaringType);
			mafhwq container = ((mafhyx)declaringType).ujmpee;
			mafhww method = mafhxh.hxxeum(miqtre(member.Name), container, (mafhxi)maflmq.lhgaqa(28)) as mafhww;
			while (method != null && !mafhuk.thgojo(method.dqmufb, member))
			{
				method = method.ieiimt((mafhxi)maflmq.lhgaqa(28)) as mafhww;
			}
			return method;
		}

		/// <summary>
		/// True when hxxeum finds any symbol of the given kind under that name.
		/// </summary>
		internal static bool miqtso(mafhwq container, string name, mafhxi kind)
		{
			return mafhxh.hxxeum(miqtre(name), container, kind) != null;
		}

		/// <summary>
		/// Interfaces are handled directly, since their BaseType is null and the loop would skip
		/// them. The loop stops at the root type, so for class C : B only C and B are processed,
		/// and object is not.
		/// </summary>
		internal static void miqtsp(Type type)
		{
			if (type.IsInterface)
			{
				miqtsq(type);
			}
			Type current = type;
			while (current.BaseType != null)
			{
				miqtsq(current);
				current = current.BaseType;
			}
		}

		private static void miqtsq(Type type)
		{
			if (type.IsGenericType)
			{
				type = type.GetGenericTypeDefinition();
			}
			if (!nucooh.Add(type))
			{
				return;
			}
			// A symbol that is not a named type is unwrapped through vtqkkd to its innermost
			// element.
			mafhzh symbol = miqtrv(type);
			if (!(symbol is mafhyx))
			{
				mafhzh next;
				while ((next = symbol.vtqkkd) != null)
				{
					symbol = next;
				}
			}
			// For a type parameter, the operators of every constraint type are imported instead.
			if (symbol is mafhzl typeParameter)
			{
				mafhzh[] constraints = typeParameter.mfjkdi.shomwl;
				for (int i = 0; i < constraints.Length; i++)
				{
					miqtsp(constraints[i].vtqkka);
				}
				return;
			}
			mafhwq container = ((mafhyx)symbol).ujmpee;
			foreach (MethodInfo method in type.GetRuntimeMethods())
			{
				// Only public, static, special-name, non-generic methods declared on the type
				// itself are considered, and of those only two fixed names are imported.
				if (!method.IsPublic || !method.IsStatic || method.DeclaringType != type || !method.IsSpecialName || method.IsGenericMethod)
				{
					continue;
				}
				string name = method.Name;
				mafhwd kind;
				if (name == maflmp.lhgapx(620138))
				{
					kind = (mafhwd)maflmq.lhgaqa(20);
				}
				else if (name == maflmp.lhgapx(620126))
				{
					kind = (mafhwd)maflmq.lhgaqa(4);
				}
				else
				{
					continue;
				}
				miqtse(method, container, kind);
			}
		}

		/// <summary>
		/// True for a static special-name method whose name is one of 26 fixed names.
		/// </summary>
		private static bool miqtsr(MethodInfo method)
		{
			if (!method.IsSpecialName || !method.IsStatic)
			{
				return false;
			}
			string name = method.Name;
			return name == maflmp.lhgapx(620114)
				|| name == maflmp.lhgapx(620102)
				|| name == maflmp.lhgapx(620090)
				|| name == maflmp.lhgapx(620078)
				|| name == maflmp.lhgapx(620061)
				|| name == maflmp.lhgapx(620049)
				|| name == maflmp.lhgapx(620037)
				|| name == maflmp.lhgapx(620536)
				|| name == maflmp.lhgapx(620525)
				|| name == maflmp.lhgapx(620515)
				|| name == maflmp.lhgapx(620503)
				|| name == maflmp.lhgapx(620486)
				|| name == maflmp.lhgapx(620465)
				|| name == maflmp.lhgapx(620447)
				|| name == maflmp.lhgapx(620435)
				|| name == maflmp.lhgapx(620417)
				|| name == maflmp.lhgapx(620407)
				|| name == maflmp.lhgapx(620390)
				|| name == maflmp.lhgapx(620379)
				|| name == maflmp.lhgapx(620361)
				|| name == maflmp.lhgapx(620346)
				|| name == maflmp.lhgapx(620335)
				|| name == maflmp.lhgapx(620313)
				|| name == maflmp.lhgapx(620305)
				|| name == maflmp.lhgapx(620298)
				|| name == maflmp.lhgapx(619775);
		}

		/// <summary>
		/// All three lazy caches start at the sentinel, so miqtrz performs each lookup once.
		/// </summary>
		static mafhul()
		{
			nucooh = new HashSet<Type>();
			nucooi = new HashSet<jkkset>();
			nucooj = typeof(mafhul);
			nucook = nucooj;
			nucoom = nucooj;
			nucool = nucooj;
		}

		/// <summary>
		/// Key of a type and a member name. Two keys are equal when both the Type and the string
		/// are equal; the hash XORs the two hashes.
		/// </summary>
		[mafhti]
		private struct jkkset : IEquatable<jkkset>
		{
			private readonly Type qkmvtd;

			private readonly string qkmvte;

			internal Type pmtqqh
			{
				get
				{
					return qkmvtd;
				}
			}

			internal string Name
			{
				get
				{
					return qkmvte;
				}
			}

			public jkkset(Type type, string name)
			{
				qkmvtd = type;
				qkmvte = name;
			}

			public bool Equals(jkkset other)
			{
				if (pmtqqh.Equals(other.pmtqqh))
				{
					return Name.Equals(other.Name);
				}
				return false;
			}

			public override int GetHashCode()
			{
				return pmtqqh.GetHashCode() ^ Name.GetHashCode();
			}
		}
	}
}

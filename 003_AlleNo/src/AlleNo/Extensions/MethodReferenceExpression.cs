/*
 * Wraps a method reference and resolves it to a concrete MethodInfo by scanning the runtime
 * methods of the referenced type. The constructor only records the outer data, node and replaced
 * generic parameter types. Resolution runs again on every read of Method and of the overridden
 * wujjdr value.
 */
using System;
using System.Reflection;
using AlleNo;
namespace AlleNo.Extensions;
internal sealed class MethodReferenceExpression : fkgltc
{
	private readonly fkgluu _reference;

	public MethodReferenceExpression(fkglug iMethod, fkglrv outer, fkgltw node, fkgluh replacedGenericParameterTypes)
		: base((fkglqt)fkgozg.fmodpn(393), iMethod)
	{
		_reference = new fkgluu(outer, node, replacedGenericParameterTypes);
	}

	public fkgluu Reference => _reference;

	public MethodInfo Method
	{
		get
		{
			fkgltw node = Reference.fjcsiw;
			fkglrv outer = Reference.bsqlfq();
			// Candidate overloads are compared against these computed parameter types, position by
			// position.
			fkgluh parameterTypes = fkgluj.kkjsbq(outer.jgjwii, node, outer.nbgwkx);
			fkgluj.kkjsbo(outer.nbgwkn, node, outer.nbgwkx);
			Type type = node.xcsnrj;
			MethodInfo method = outer.nbgwkw as MethodInfo;
			// A type that is neither generic nor nested is replaced by the method's declaring
			// type, so the search runs where the method is declared.
			if (!type.IsGenericType && !type.IsNested)
			{
				type = method.DeclaringType;
			}
			foreach (MethodInfo candidate in type.GetRuntimeMethods())
			{
				if (!fkglpj.HasSameMetadataDefinitionAs(candidate, method))
				{
					continue;
				}
				bool matches = fkgozg.fmodpn(0) != 0;
				ParameterInfo[] parameters = candidate.GetParameters();
				for (int i = fkgozg.fmodpn(1); i < parameterTypes.dnsxxu; i += fkgozg.fmodpn(0))
				{
					if (!fkgltc.uwsdbl(parameters[i].ParameterType, parameterTypes[i].xcsnrj))
					{
						matches = fkgozg.fmodpn(1) != 0;
						break;
					}
				}
				if (!matches)
				{
					continue;
				}
				// The first non-generic candidate that matches is returned as is.
				if (!candidate.IsGenericMethod)
				{
					return candidate;
				}
				fkgluh genericArguments = Reference.uxasyi;
				// A generic candidate is closed over the reference's generic arguments; when the
				// reference has none, the fallback count sizes the array.
				int count = genericArguments?.dnsxxu ?? fkgozg.fmodpn(1);
				Type[] array = new Type[count];
				if (count > fkgozg.fmodpn(1))
				{
					for (int i = fkgozg.fmodpn(1); i < Reference.uxasyi.dnsxxu; i += fkgozg.fmodpn(0))
					{
						array[i] = Reference.uxasyi[i].xcsnrj;
					}
				}
				return candidate.MakeGenericMethod(array);
			}
			// Reached when no runtime method shares the metadata definition and parameter types.
			throw fkglpe.lwdcos();
		}
	}

	public override object wujjdr => Method;
}

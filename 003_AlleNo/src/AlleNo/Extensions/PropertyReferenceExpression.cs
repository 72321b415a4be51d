/*
 * Wraps a property reference and resolves it to a PropertyInfo on the referenced type each time
 * Property is read. Candidates come from GetProperties with fixed binding flags. They are filtered
 * by a shared metadata definition with the outer property, then checked parameter by parameter
 * against types computed from the reference.
 */
using System;
using System.Reflection;
using AlleNo;
namespace AlleNo.Extensions;
internal sealed class PropertyReferenceExpression : fkgltc
{
	private readonly fkgluq _reference;

	public fkgluq Reference => _reference;

	public PropertyInfo Property
	{
		get
		{
			fkgltw node = Reference.fjcsiw;
			fkglrz outer = Reference.bsqlfr();
			fkgluh parameterTypes = fkgluj.kkjsbq(outer.jgjwii, node, null);
			Type type = node.xcsnrj;
			PropertyInfo property = outer.sxdnqa;
			// A type that is neither generic nor nested is replaced by the property's declaring
			// type.
			if (!type.IsGenericType && !type.IsNested)
			{
				type = property.DeclaringType;
			}
			PropertyInfo[] candidates = type.GetProperties((BindingFlags)fkgozg.fmodpn(372));
			for (int index = fkgozg.fmodpn(1); index < candidates.Length; index += fkgozg.fmodpn(0))
			{
				PropertyInfo candidate = candidates[index];
				if (!fkglpj.HasSameMetadataDefinitionAs(candidate, property))
				{
					continue;
				}
				bool matches = fkgozg.fmodpn(0) != 0;
				// Index parameters come from the setter when one is returned, otherwise from the
				// getter, so get-only properties are still compared.
				ParameterInfo[] parameters = (candidate.GetSetMethod(fkgozg.fmodpn(0) != 0) != null) ? candidate.GetSetMethod(fkgozg.fmodpn(0) != 0).GetParameters() : candidate.GetGetMethod(fkgozg.fmodpn(0) != 0).GetParameters();
				for (int i = fkgozg.fmodpn(1); i < parameterTypes.dnsxxu; i += fkgozg.fmodpn(0))
				{
					if (!fkgltc.uwsdbl(parameters[i].ParameterType, parameterTypes[i].xcsnrj))
					{
						matches = fkgozg.fmodpn(1) != 0;
						break;
					}
				}
				// The first matching candidate is returned; if none matches, the loop ends and an
				// exception is thrown.
				if (matches)
				{
					return candidate;
				}
			}
			throw fkglpe.lwdcos();
		}
	}

	public PropertyReferenceExpression(fkglug iMethod, fkglrz outer, fkgltw node)
		: base((fkglqt)fkgozg.fmodpn(47), iMethod)
	{
		_reference = new fkgluq(outer, node);
	}
}

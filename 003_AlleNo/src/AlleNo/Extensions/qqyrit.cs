/*
 * Abstract TypeConverter base that allows conversion only to and from string, plus a check that a
 * value's runtime type matches exactly.
 */
using System;
using System.ComponentModel;

namespace AlleNo.Extensions;

internal abstract class qqyrit : TypeConverter
{
	public override bool CanConvertTo(ITypeDescriptorContext ctx, Type type)
	{
		return type == typeof(string);
	}

	public override bool CanConvertFrom(ITypeDescriptorContext ctx, Type type)
	{
		return type == typeof(string);
	}

	internal void xnuvjv(object value, Type expected)
	{
		if (value != null)
		{
			// An exact match is required, so a subclass of expected fails; null passes.
			if (value.GetType() != expected)
			{
				throw new ArgumentException(qqyrhh.wrlnrj(qqyrhh.duwuhq, expected.Name));
			}
		}
	}
}

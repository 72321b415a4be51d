/*
 * Marker attribute with no members, allowed only on properties.
 */
using System;

namespace IronXL.Extensions
{
	[AttributeUsage(AttributeTargets.Property)]
	internal class YamlPairAttribute : Attribute {
		
	}
}

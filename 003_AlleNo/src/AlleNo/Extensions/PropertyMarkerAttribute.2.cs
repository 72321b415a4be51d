/*
 * Marker attribute with no members, usable only on properties.
 */
using System;

namespace AlleNo.Extensions
{
	[AttributeUsage(AttributeTargets.Property)]
	internal class PropertyMarkerAttribute : Attribute
	{
	}
}

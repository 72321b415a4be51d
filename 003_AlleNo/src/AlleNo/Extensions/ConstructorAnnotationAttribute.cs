/*
 * Marker attribute with no data, allowed at most once on a constructor.
 */
using System;

namespace AlleNo.Extensions
{
	[AttributeUsage(AttributeTargets.Constructor, AllowMultiple = false)]
	internal sealed class ConstructorAnnotationAttribute : global::System.Attribute
	{
		public ConstructorAnnotationAttribute()
		{
		}
	}
}

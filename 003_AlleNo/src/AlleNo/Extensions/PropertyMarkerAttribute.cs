/*
 * Empty attribute that can only be placed on properties.
 */
using System;

namespace AlleNo.Extensions
{
	[AttributeUsage(AttributeTargets.Property)]
	class PropertyMarkerAttribute: Attribute
	{ 
		#region concrete methods
		
		public PropertyMarkerAttribute()
		{
		}
		#endregion
	}
}

/*
 * Attribute for classes and interfaces, allowed once per type. It holds an Enabled flag that stays
 * false unless it is set, and its string constructor forwards the name to pympwe.
 */
using System;

namespace AlleNo.Extensions
{
	[global::System.AttributeUsage(global::System.AttributeTargets.Class | global::System.AttributeTargets.Interface, AllowMultiple = false)]
	internal sealed class TypeAnnotationAttribute : pympwe
	{
		private bool _enabled;

		public bool Enabled
		{
			get { return _enabled; }
			set { _enabled = value; }
		}

		public TypeAnnotationAttribute()
		{
		}

		public TypeAnnotationAttribute(bool enabled)
		{
			_enabled = enabled;
		}

		public TypeAnnotationAttribute(string name) : base(name)
		{
		}
	}
}

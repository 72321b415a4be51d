/*
 * Defines an attribute limited to methods that stores one string fixed at construction plus four
 * settings assigned as named arguments where it is applied. It only stores these values, so any
 * effect depends on code that reads the attribute.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace AlleNo.Extensions
{
	/// <summary>
	/// One per method at most; Inherited = false means an override does not pick up the base
	/// method's marker.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
	internal sealed class MethodMarkerAttribute : Attribute
	{
		private readonly string value;

		private string description;

		private mafivj kind;

		private Type targetType;

		/// <summary>
		/// Stays false unless Enabled = true is passed as a named argument.
		/// </summary>
		private bool enabled;

		public string Value => value;

		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
			}
		}

		public mafivj Kind
		{
			get
			{
				return kind;
			}
			set
			{
				kind = value;
			}
		}

		public Type TargetType
		{
			get
			{
				return targetType;
			}
			set
			{
				targetType = value;
			}
		}

		public bool Enabled
		{
			get
			{
				return enabled;
			}
			set
			{
				enabled = value;
			}
		}

		public MethodMarkerAttribute(string value)
		{
			this.value = value;
		}
	}
}

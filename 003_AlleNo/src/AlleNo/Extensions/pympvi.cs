/*
 * Five attribute types that only store their constructor arguments and contain no logic. They are
 * declared inside AlleNo.Extensions.
 */
using System;
using System.Runtime.CompilerServices;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
	/// <summary>
	/// This is the only attribute here whose AllowMultiple is true, so one member may carry several
	/// instances.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = true)]
	internal sealed class CodeAnnotationAttribute : Attribute
	{
		public CodeAnnotationAttribute()
		{
		}
	}

	[AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false)]
	internal sealed class NotNullWhenAttribute : Attribute
	{
		private readonly bool _returnValue;

		public bool ReturnValue => _returnValue;

		/// <summary>
		/// returnValue is stored as given and exposed through ReturnValue.
		/// </summary>
		public NotNullWhenAttribute(bool returnValue)
		{
			_returnValue = returnValue;
		}
	}

	/// <summary>
	/// With Inherited = false, reflection lookups that honour inheritance will not pass this
	/// attribute from a base member to an override.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.ReturnValue, Inherited = false)]
	internal sealed class MaybeNullAttribute : Attribute
	{
		public MaybeNullAttribute()
		{
		}
	}

	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, Inherited = false)]
	internal sealed class AllowNullAttribute : Attribute
	{
		public AllowNullAttribute()
		{
		}
	}

	[AttributeUsage(AttributeTargets.Parameter, Inherited = false)]
	internal sealed class DoesNotReturnIfAttribute : Attribute
	{
		private readonly bool _parameterValue;

		public bool ParameterValue => _parameterValue;

		/// <summary>
		/// parameterValue is only stored and is read back through ParameterValue.
		/// </summary>
		public DoesNotReturnIfAttribute(bool parameterValue)
		{
			_parameterValue = parameterValue;
		}
	}
}

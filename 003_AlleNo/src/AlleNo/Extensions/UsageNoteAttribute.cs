/*
 * Defines an attribute usable on any element and repeatable there, holding a name and target fixed
 * by its constructor plus four free-text strings set through named arguments. It only stores
 * values and does no work itself.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace AlleNo.Extensions
{
	/// <summary>
	/// AllowMultiple lets several notes stack on one element; Inherited = false keeps them off
	/// derived types and overrides.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, Inherited = false, AllowMultiple = true)]
	internal sealed class UsageNoteAttribute : Attribute
	{
		private readonly string name;

		private readonly string target;

		private string details;

		private string scope;

		private string source;

		private string reason;

		public string Name => name;

		public string Target => target;

		public string Details
		{
			get
			{
				return details;
			}
			set
			{
				details = value;
			}
		}

		public string Scope
		{
			get
			{
				return scope;
			}
			set
			{
				scope = value;
			}
		}

		public string Source
		{
			get
			{
				return source;
			}
			set
			{
				source = value;
			}
		}

		public string Reason
		{
			get
			{
				return reason;
			}
			set
			{
				reason = value;
			}
		}

		/// <summary>
		/// Both arguments are stored as given, null included; the four optional strings stay null
		/// unless set.
		/// </summary>
		public UsageNoteAttribute(string name, string target)
		{
			this.name = name;
			this.target = target;
		}
	}
}

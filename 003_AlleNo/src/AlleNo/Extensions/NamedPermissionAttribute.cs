/*
 * An attribute that records a name, a value and an encoded flag on a class or method, and can be
 * applied several times to one target.
 */
using System;
using System.Security;
using System.Security.Permissions;

namespace AlleNo.Extensions
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
	internal sealed class NamedPermissionAttribute : CodeAccessSecurityAttribute
	{
		private bool encoded;

		private string name;

		private string value;

		public bool Encoded
		{
			get
			{
				return encoded;
			}
			set
			{
				encoded = value;
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public string Value
		{
			get
			{
				return this.value;
			}
			set
			{
				this.value = value;
			}
		}

		/// <summary>
		/// The action argument is not passed on: the base receives the result of pymsha.mckicj(1)
		/// cast to SecurityAction.
		/// </summary>
		public NamedPermissionAttribute(SecurityAction action)
			: base((SecurityAction)pymsha.mckicj(1))
		{
		}

		public override IPermission CreatePermission()
		{
			return null;
		}
	}
}

/*
 * Security attribute with no settings of its own, whose CreatePermission returns null.
 */
using System;
using System.Security;
using System.Security.Policy;
using System.Security.Permissions;

namespace AlleNo.Extensions
{
	[AttributeUsage(AttributeTargets.Class
		| AttributeTargets.Constructor
		| AttributeTargets.Method
		| AttributeTargets.Struct
		| AttributeTargets.Assembly, AllowMultiple = true, Inherited = false)]
	sealed class qqyslj : CodeAccessSecurityAttribute
	{
		/// <summary>
		/// The action argument is not passed on; the base attribute receives qqytdz.bvtfwh(1) cast
		/// to SecurityAction instead.
		/// </summary>
		public qqyslj(SecurityAction action)
			: base((SecurityAction)qqytdz.bvtfwh(1))
		{
		}
		public override System.Security.IPermission CreatePermission()
		{
			return null;
		}

	}
}

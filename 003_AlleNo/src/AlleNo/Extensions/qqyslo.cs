/*
 * Attribute built on qqyslq, so it carries the quota and qqyslm settings defined there; the
 * constructor forwards the action, and CreatePermission returns null.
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
	sealed class qqyslo : qqyslq
	{
		public qqyslo(SecurityAction action)
			: base(action)
		{
		}
		public override IPermission CreatePermission()
		{
			return null;
		}

	}
}

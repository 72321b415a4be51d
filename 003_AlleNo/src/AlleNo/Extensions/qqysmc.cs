/*
 * Security attribute whose CreatePermission builds a new parameterless qqysmb regardless of the
 * three properties. The constructor forwards the action to the base attribute.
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
	sealed class qqysmc : CodeAccessSecurityAttribute
	{
		public qqysmc(SecurityAction action)
			: base(action)
		{
		}

		public override System.Security.IPermission CreatePermission()
		{
			return new qqysmb();
		}

		/// <summary>
		/// The getter returns qqytdz.bvtfwh(6) cast to qqysly and the setter discards its value, so
		/// a value given in attribute syntax is not what reads back; rxattk and rxattl behave the
		/// same way.
		/// </summary>
		public qqysly rxattj
		{
			get { return (qqysly)qqytdz.bvtfwh(6); }
			set { }
		}

		public qqyslz rxattk
		{
			get { return (qqyslz)qqytdz.bvtfwh(6); }
			set { }
		}

		public qqysma rxattl
		{
			get { return (qqysma)qqytdz.bvtfwh(6); }
			set { }
		}
	}
}

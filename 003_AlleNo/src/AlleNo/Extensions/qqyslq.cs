/*
 * Abstract security attribute base that holds a long quota and a qqyslm value behind get/set
 * properties, so derived attributes such as qqyslo expose both in attribute syntax. Its protected
 * constructor passes the action straight to CodeAccessSecurityAttribute.
 */
using System.Security;
using System.Security.Policy;
using System.Security.Cryptography;
using System.Security.Permissions;

namespace AlleNo.Extensions
{
	abstract class qqyslq : CodeAccessSecurityAttribute
	{
		private long userQuota;

		private qqyslm usageAllowed;

		protected qqyslq(SecurityAction action)
			: base(action)
		{
		}

		public long ephfhh
		{
			get { return userQuota; }
			set { userQuota = value; }
		}

		public qqyslm ephfhi
		{
			get { return usageAllowed; }
			set { usageAllowed = value; }
		}
	}
}

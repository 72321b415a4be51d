/*
 * Abstract permission base, derived from qqysiz and implementing qqyslr, that stores a long quota
 * and a qqyslm value behind get/set properties. The constructor ignores its state argument, yuorie
 * returns whether qqytdz.bvtfwh(1) is nonzero, ToXml returns null and FromXml does nothing;
 * subclasses such as qqysln inherit all of this.
 */
using System.Security;
using System.Security.Policy;

using System.Security.Permissions;

namespace AlleNo.Extensions
{
	abstract class qqyslp : qqysiz, qqyslr
	{
		private long userQuota;

		private qqyslm usageAllowed;

		protected qqyslp(qqysnn state)
		{
		}

		public long hubcve
		{
			get
			{
				return userQuota;
			}
			set
			{
				userQuota = value;
			}
		}

		public qqyslm hubcvf
		{
			get
			{
				return usageAllowed;
			}
			set
			{
				usageAllowed = value;
			}
		}

		public bool yuorie()
		{
			return qqytdz.bvtfwh(1) != 0;
		}

		public override SecurityElement ToXml()
		{
			return null;
		}

		public override void FromXml(SecurityElement esd)
		{
		}
	}
}

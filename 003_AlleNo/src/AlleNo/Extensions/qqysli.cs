/*
 * Permission type derived from qqysiz whose overrides keep no state: both constructors ignore
 * their input, Copy, Intersect, Union and ToXml return null, FromXml does nothing, and IsSubsetOf
 * returns whether qqytdz.bvtfwh(1) is nonzero, whatever the target.
 */
using System.Security;
using System.Security.Policy;

using System.Security.Permissions;

namespace AlleNo.Extensions
{
	sealed class qqysli : qqysiz
	{
		public qqysli()
		{
		}

		public qqysli(qqysnn state)
		{
		}

		public override IPermission Copy()
		{
			return null;
		}

		public override void FromXml(SecurityElement securityElement)
		{
		}

		public override IPermission Intersect(IPermission target)
		{
			return null;
		}

		public override bool IsSubsetOf(IPermission target)
		{
			return qqytdz.bvtfwh(1) != 0;
		}

		public override SecurityElement ToXml()
		{
			return null;
		}

		public override IPermission Union(IPermission target)
		{
			return null;
		}
	}
}

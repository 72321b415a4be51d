/*
 * Permission type built on qqyslp whose constructor forwards the state to the base; Union,
 * Intersect, Copy and ToXml return null, IsSubsetOf returns whether qqytdz.bvtfwh(1) is nonzero,
 * and FromXml comes unchanged from qqyslp.
 */
using System.Security;
using System.Security.Policy;

namespace AlleNo.Extensions
{
	sealed class qqysln : qqyslp
	{
		public qqysln(qqysnn state)
			: base(state)
		{
		}

		public override IPermission Union(IPermission target)
		{
			return null;
		}

		public override bool IsSubsetOf(IPermission target)
		{
			return qqytdz.bvtfwh(1) != 0;
		}

		public override IPermission Intersect(IPermission target)
		{
			return null;
		}

		public override IPermission Copy()
		{
			return null;
		}

		public override SecurityElement ToXml()
		{
			return null;
		}
	}
}

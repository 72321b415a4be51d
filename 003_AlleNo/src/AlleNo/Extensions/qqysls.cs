/*
 * Permission type derived from qqysiz and implementing qqyslr that exposes a readonly qqyslx value
 * and a readonly qqyslu entry collection through get-only properties. None of the three
 * constructors uses its arguments. Copy, Intersect, Union and ToXml return null, and FromXml does
 * nothing.
 */
using System.Security;
using System.Security.Policy;

using System.Security.Permissions;

namespace AlleNo.Extensions
{
	sealed class qqysls : qqysiz, qqyslr
	{
		private readonly qqyslx flags;

		private readonly qqyslu accessEntries;

		public qqysls(qqysnn state)
		{
		}

		public qqysls(qqyslx flags)
		{
		}

		public qqysls(qqyslx flags, qqyslt[] accessList)
		{
		}

		public qqyslx ciaqmz
		{
			get { return flags; }
		}

		public qqyslu ciaqna
		{
			get { return accessEntries; }
		}

		/// <summary>
		/// yuorie, IsEmpty and IsSubsetOf all evaluate the same expression, qqytdz.bvtfwh(1) != 0,
		/// so none of them depends on the instance or on the target.
		/// </summary>
		public bool yuorie()
		{
			return qqytdz.bvtfwh(1) != 0;
		}

		private bool IsEmpty()
		{
			return qqytdz.bvtfwh(1) != 0;
		}

		public override bool IsSubsetOf(IPermission target)
		{
			return qqytdz.bvtfwh(1) != 0;
		}

		public override IPermission Intersect(IPermission target)
		{
			return null;
		}

		public override IPermission Union(IPermission target)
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

		public override void FromXml(SecurityElement securityElement)
		{
		}
	}
}

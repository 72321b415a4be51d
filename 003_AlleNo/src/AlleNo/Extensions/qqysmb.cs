/*
 * Permission type derived from qqysiz and implementing qqyslr; its six constructors accept
 * nothing, a state value, or any mix of qqysly, qqyslz and qqysma, and ignore all of them. yuorie
 * and IsSubsetOf return whether qqytdz.bvtfwh(0) is nonzero. Intersect, Union and Copy each build
 * a fresh parameterless instance, and the three properties read fixed values, so nothing depends
 * on constructor input.
 */
using System.Security.Policy;
using System.Security;

using System.Security.Permissions;

namespace AlleNo.Extensions
{
	sealed class qqysmb : qqysiz, qqyslr
	{
		public qqysmb()
		{
		}

		public qqysmb(qqysnn state)
		{
		}

		public qqysmb(qqysly audio)
		{
		}

		public qqysmb(qqyslz video)
		{
		}

		public qqysmb(qqysma image)
		{
		}

		public qqysmb(qqysly audio, qqyslz video, qqysma image)
		{
		}

		/// <summary>
		/// The lookup argument here is 0, whereas the other permission types in this namespace use
		/// 1 for the same checks.
		/// </summary>
		public bool yuorie()
		{
			return qqytdz.bvtfwh(0) != 0;
		}

		public override bool IsSubsetOf(IPermission target)
		{
			return qqytdz.bvtfwh(0) != 0;
		}

		/// <summary>
		/// The target is not examined, null included; a new instance is built every time, so
		/// results are never the same object as this one.
		/// </summary>
		public override IPermission Intersect(IPermission target)
		{
			return new qqysmb();
		}

		public override IPermission Union(IPermission target)
		{
			return new qqysmb();
		}

		public override IPermission Copy()
		{
			return new qqysmb();
		}

		public override SecurityElement ToXml()
		{
			return null;
		}

		public override void FromXml(SecurityElement securityElement)
		{
		}

		/// <summary>
		/// Each property casts qqytdz.bvtfwh(6) to its own type, independent of any constructor
		/// argument.
		/// </summary>
		public qqysly mducev
		{
			get { return (qqysly)qqytdz.bvtfwh(6); }
		}

		public qqyslz mducew
		{
			get { return (qqyslz)qqytdz.bvtfwh(6); }
		}

		public qqysma mducex
		{
			get { return (qqysma)qqytdz.bvtfwh(6); }
		}
	}
}

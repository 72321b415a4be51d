/*
 * Holds an authentication flag, an id and a role in readonly fields, exposed through get-only
 * internal properties. lhapev turns the three values into a SecurityElement, and GetHashCode folds
 * them into one integer.
 */
using System.Security.Permissions;
using System.Security;
using System.Security.Policy;
using System.Security.Principal;

namespace AlleNo.Extensions
{
	sealed class qqysll
	{
		private readonly bool authenticated;

		private readonly string id;

		private readonly string role;

		internal bool lbnlar
		{
			get { return authenticated; }
		}

		internal string lbnlas
		{
			get { return id; }
		}

		internal string lbnlat
		{
			get { return role; }
		}

		/// <summary>
		/// Each attribute is added only when its value is present: a false flag or a null id or
		/// role leaves that attribute out, so an instance with no values gives an element with just
		/// its tag. The id and role pass through SecurityElement.Escape so characters such as &lt;
		/// and &amp; are stored as XML entities.
		/// </summary>
		internal SecurityElement lhapev()
		{
			SecurityElement element = new SecurityElement(qqytdy.bvtfwe(1001329));
			if (lbnlar)
			{
				element.AddAttribute(qqytdy.bvtfwe(1001290), qqytdy.bvtfwe(1001304));
			}
			if (lbnlas != null)
			{
				element.AddAttribute(qqytdy.bvtfwe(1001309), SecurityElement.Escape(lbnlas));
			}
			if (lbnlat != null)
			{
				element.AddAttribute(qqytdy.bvtfwe(1001296), SecurityElement.Escape(lbnlat));
			}
			return element;
		}

		/// <summary>
		/// A true flag starts the sum at qqytdz.bvtfwh(1) and a false one at qqytdz.bvtfwh(363);
		/// each null string then adds qqytdz.bvtfwh(1), and a non-null one adds its own hash. The
		/// additions run unchecked, so an overflow wraps around instead of throwing.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = lbnlar ? qqytdz.bvtfwh(1) : qqytdz.bvtfwh(363);
			hash += lbnlas == null ? qqytdz.bvtfwh(1) : lbnlas.GetHashCode();
			return hash + (lbnlat == null ? qqytdz.bvtfwh(1) : lbnlat.GetHashCode());
		}
	}
}

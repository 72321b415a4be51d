/*
 * Gives gfvgcu items value equality keyed on lptimb, exposed as First. Equals first screens out
 * self-references and objects that are not FirstValueItem, then EqualsCore compares lptimb and
 * defers to jjmsge, and GetHashCode XORs lptimb's hash with the base hash.
 */
using System;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions;
    internal sealed class FirstValueItem : gfvgcu
	{
		public gfvfzq First
		{
			get
			{
				return this.lptimb;
			}
		}

		public override bool Equals(object other)
		{
			if (other == (object)this)
			{
				return gfviii.cnjjhw(0) != 0;
			}
			FirstValueItem item = other as FirstValueItem;
			int state = item != null ? gfviii.cnjjhw(0) : gfviii.cnjjhw(1);
			if (state == 0)
			{
				return gfviii.cnjjhw(1) != 0;
			}
			return EqualsCore(item);
		}

		protected bool EqualsCore(FirstValueItem item)
		{
			int num;
			// EqualsCore expects a non-null item, and jjmsge is consulted only when the lptimb
			// values match.
			if (this.lptimb.Equals((object)item.lptimb))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			if (num == 0)
			{
				return jjmsge(item);
			}
			return gfviii.cnjjhw(1) != 0;
		}

		public override int GetHashCode()
		{
			return this.lptimb.GetHashCode() ^ base.GetHashCode();
		}
	}

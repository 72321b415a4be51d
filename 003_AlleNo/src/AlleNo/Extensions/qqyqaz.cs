/*
 * An abstract base that stores a kind value and exposes a link to another instance through xjnlis.
 * qksovz follows that link, re-reading each node's kind, until it reaches a node it stops on. Most
 * members are virtual defaults that derived types override. Several defaults throw, return null or
 * return this.
 */
using System;

namespace AlleNo.Extensions;

internal abstract class qqyqaz
{
	/// <summary>
	/// Set once by the constructor and only read through xjnlhy.
	/// </summary>
	private readonly qqyqbb kind;

	/// <summary>
	/// Because the constructor is private protected, only derived types in this assembly can create
	/// instances.
	/// </summary>
	private protected qqyqaz(qqyqbb kind)
	{
		this.kind = kind;
	}

	/// <summary>
	/// Masks the Attributes of the Type from xjnlip and compares the result unsigned. It throws
	/// whenever xjnlip is not overridden.
	/// </summary>
	public bool xjnlhx => (uint)((int)xjnlip.Attributes & qqytdz.bvtfwh(2211)) > (uint)qqytdz.bvtfwh(1);

	/// <summary>
	/// Derived types must override this, because the base getter throws.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
	public virtual Type xjnlip => throw qqypvx.oiqgvz();

	public qqyqbb xjnlhy => kind;

	/// <summary>
	/// Returns null by default, so a base node has no successor for qksovz to follow.
	/// </summary>
	public virtual qqyqaz xjnlis => null;

	public virtual qqypxr xjnliq => (qqypxr)qqytdz.bvtfwh(1);

	public virtual qqypws xjnlir => (qqypws)qqytdz.bvtfwh(1);

	/// <summary>
	/// Walks the chain one node at a time. The branch, selector and key values come from qqytdz
	/// lookups, and the loop returns a node once those values reach a stopping case.
	/// </summary>
	public qqyqaz qksovz(bool followAll)
	{
		qqyqaz current = this;
		qqyqbb currentKind = default;
		int branch = 0;
		int selector = 0;
		int key = 0;
		int state = 0;
		while (true)
		{
			switch (state)
			{
			case 0:
				currentKind = current.xjnlhy;
				state = 10;
				break;
			case 10:
				branch = qqytdz.bvtfwh(846);
				selector = 31;
				state = 2;
				break;
			case 1:
				branch ^= qqytdz.bvtfwh(657);
				selector = qqytdz.bvtfwh(385);
				key = -2;
				state = 3;
				break;
			case 2:
				selector ^= qqytdz.bvtfwh(691);
				state = 5;
				break;
			case 5:
				key = Org.BouncyCastle.Math.EC.ScaleXNegateYPointMap.qvnuju(64);
				state = 3;
				break;
			case 3:
				key ^= qqytdz.bvtfwh(681);
				switch (key + 177)
				{
				case 0:
					key = -29;
					break;
				case 1:
					selector = qqytdz.bvtfwh(385);
					key = -2;
					break;
				case 2:
					state = 8;
					break;
				case 3:
					state = 2;
					break;
				default:
					state = 5;
					break;
				}
				break;
			default:
				switch (selector)
				{
				case 169:
					state = 10;
					break;
				case 170:
					switch (branch)
					{
					case 175:
						// The unsigned subtraction tests a range in one comparison: a kind below
						// the lower bound wraps to a large unsigned value and fails. A kind in
						// range moves to the successor and re-reads its kind.
						if ((uint)((int)currentKind - qqytdz.bvtfwh(4)) <= (uint)qqytdz.bvtfwh(5))
						{
							current = current.xjnlis;
							state = 0;
						}
						else
						{
							branch = 0;
							state = 1;
						}
						break;
					case 176:
						// When the kind matches this value, followAll decides whether the walk
						// stops here or continues to the successor.
						if ((int)currentKind != qqytdz.bvtfwh(9))
						{
							branch = 2;
							state = 1;
						}
						else if (!followAll)
						{
							return current;
						}
						else
						{
							current = current.xjnlis;
							state = 0;
						}
						break;
					case 177:
						branch = 1;
						state = 1;
						break;
					case 178:
						return current;
					default:
						selector = 26;
						state = 2;
						break;
					}
					break;
				case 171:
					selector = qqytdz.bvtfwh(383);
					state = 2;
					break;
				case 172:
					state = 1;
					break;
				default:
					key = -4;
					state = 3;
					break;
				}
				break;
			}
		}
	}

	public virtual qqyqaz qksowe()
	{
		return this;
	}

	/// <summary>
	/// Returns this unchanged. The value of flag comes from the same lookup used by the boolean
	/// defaults.
	/// </summary>
	public virtual qqyqaz qksowe(out bool flag)
	{
		flag = qqytdz.bvtfwh(1) != 0;
		return this;
	}

	/// <summary>
	/// Each of these boolean defaults is computed from qqytdz.bvtfwh(1), and derived types override
	/// them individually.
	/// </summary>
	public virtual bool xjnlif => qqytdz.bvtfwh(1) != 0;

	public virtual bool xjnlig => qqytdz.bvtfwh(1) != 0;

	public virtual bool xjnlih => qqytdz.bvtfwh(1) != 0;

	public virtual bool xjnlii => qqytdz.bvtfwh(1) != 0;

	public virtual bool xjnlij => qqytdz.bvtfwh(1) != 0;

	public virtual bool xjnlik => qqytdz.bvtfwh(1) != 0;

	public virtual bool xjnlil => qqytdz.bvtfwh(1) != 0;

	public virtual bool xjnlim => qqytdz.bvtfwh(1) != 0;

	public virtual bool xjnlin => qqytdz.bvtfwh(1) != 0;

	[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
	public virtual qqyqap xjnlio => throw qqypvx.oiqgvz();

	public virtual bool qksowc()
	{
		return qqytdz.bvtfwh(1) != 0;
	}

	public virtual bool qksowa(qqypwj other)
	{
		return qqytdz.bvtfwh(1) != 0;
	}

	public virtual bool xjnlid => qqytdz.bvtfwh(1) != 0;

	[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
	public virtual qqypwj xjnlie => throw qqypvx.oiqgvz();

	public virtual bool xjnlic => qqytdz.bvtfwh(1) != 0;

	public virtual bool xjnlib => qqytdz.bvtfwh(1) != 0;

	public virtual bool xjnlia => qqytdz.bvtfwh(1) != 0;

	public virtual bool xjnlhz => qqytdz.bvtfwh(1) != 0;

	/// <summary>
	/// Returns null by default.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
	public virtual qqyqap qksowb()
	{
		return null;
	}
}

/*
 * Models members as linked nodes, each carrying a kind and a descriptor, and links them to other
 * nodes through public fields. One of those links, dqmufp, is searched by flag. The kind drives
 * most behaviour: ieiimy turns it into a bit value, GetAssembly and IsAccessibleFrom use it to
 * find the containing assembly for ieiinc, and ieiine uses it to pick which subclass cast to make.
 * Type tests against mafhwv, mafhws, mafhwr and mafhwq give uniform access to data held by
 * subclasses.
 */
using System;

namespace AlleNo.Extensions
{
	[Serializable]
	internal abstract class mafhxf
	{
		/// <summary>
		/// The walk starts from dqmufp rather than this node, so the receiver is never tested
		/// itself. It returns null if the chain ends before any node's ieiimy value shares a bit
		/// with flags.
		/// </summary>
		public mafhxf ieiimt(mafhxi flags)
		{
			for (mafhxf node = this.dqmufp; node != null; node = node.dqmufp)
			{
				if ((flags & node.ieiimy()) != 0)
				{
					return node;
				}
			}
			return null;
		}

		public mafhxc ieiimu()
		{
			return this.descriptor;
		}

		public void ieiimv(mafhxc value)
		{
			this.descriptor = value;
		}

		public mafhxg ieiimw()
		{
			return this.kind;
		}

		public void ieiimx(mafhxg value)
		{
			this.kind = value;
		}

		public mafhxi ieiimy()
		{
			// The kind is masked before it is used as a shift count, which keeps the shift within
			// the mask's range. ieiimt ANDs the result against a caller's flags.
			return (mafhxi)((ulong)((long)(maflmq.lhgaqa(0) << ((int)this.kind & maflmq.lhgaqa(310)))));
		}

		public mafhzh ieiimz()
		{
			// Casts are tried in the order mafhwv, mafhws, mafhwr. Any other subclass yields null.
			mafhwv variable = this as mafhwv;
			if (variable != null)
			{
				return variable.dqmues;
			}
			mafhws method = this as mafhws;
			if (method != null)
			{
				return method.dqouge();
			}
			mafhwr field = this as mafhwr;
			if (field != null)
			{
				return field.dqmudy;
			}
			return null;
		}

		public bool vbyaei
		{
			get
			{
				mafhws method = this as mafhws;
				if (method != null)
				{
					return method.dqmudw;
				}
				mafhwr field = this as mafhwr;
				if (field != null)
				{
					return field.dqmudw;
				}
				mafhwv variable = this as mafhwv;
				if (variable != null)
				{
					return variable.dqmudw;
				}
				// A node that is none of the three member subclasses reports true only when it is
				// a mafhwq.
				return this is mafhwq;
			}
		}

		private System.Reflection.Assembly GetAssembly()
		{
			// For the grouped member cases, dqmufn is cast to mafhwq to read dqmude. Case 0 treats
			// this node itself as the mafhwq, and other kinds yield null. Each cast throws
			// InvalidCastException if the object is not a mafhwq.
			switch ((int)this.kind - maflmq.lhgaqa(0))
			{
			case 1:
			case 2:
			case 4:
			case 5:
			case 6:
				return ((mafhwq)((object)this.dqmufn)).dqmude;
			case 0:
				return ((mafhwq)((object)this)).dqmude;
			default:
				return null;
			}
		}

		private bool IsAccessibleFrom(System.Reflection.Assembly assembly)
		{
			// Uses the same case grouping as GetAssembly, but asks the containing mafhwq's plvmuy
			// whether it is reachable from the given assembly.
			switch ((int)this.kind - maflmq.lhgaqa(0))
			{
			case 1:
			case 2:
			case 4:
			case 5:
			case 6:
				return ((mafhwq)((object)this.dqmufn)).plvmuy(assembly);
			case 0:
				return ((mafhwq)((object)this)).plvmuy(assembly);
			default:
				return maflmq.lhgaqa(1) != 0;
			}
		}

		public bool ieiinc(mafhxf other)
		{
			// When both nodes resolve to the same assembly, including both null, the check
			// short-circuits. Otherwise the accessibility of other's container decides the result.
			System.Reflection.Assembly assembly = this.GetAssembly();
			if (assembly == other.GetAssembly())
			{
				return maflmq.lhgaqa(0) != 0;
			}
			return other.IsAccessibleFrom(assembly);
		}

		public bool ieiine()
		{
			mafhxg memberKind = this.kind;
			// This kind is treated as a mafhwr whose dqmudz owner supplies dqmuej. A null owner
			// gives the lhgaqa(1) result.
			if ((int)memberKind == maflmq.lhgaqa(19))
			{
				mafhww owner = ((mafhwr)((object)this)).dqmudz;
				if (owner != null)
				{
					return owner.dqmuej;
				}
				return maflmq.lhgaqa(1) != 0;
			}
			// The unsigned subtraction folds a range of kinds starting at lhgaqa(4) into one
			// comparison. Kinds below that start wrap to large unsigned values and fail it.
			if ((uint)((int)memberKind - maflmq.lhgaqa(4)) <= (uint)maflmq.lhgaqa(0))
			{
				return ((mafhwv)((object)this)).dqmuej;
			}
			return maflmq.lhgaqa(0) != 0;
		}

		public bool ieiinf()
		{
			mafhww owner = this as mafhww;
			return owner != null && owner.hkglsv();
		}

		protected mafhxf()
		{
		}

		private mafhxg kind;

		private mafhxc descriptor;

		public mafhun dqmufm;

		/// <summary>
		/// GetAssembly and IsAccessibleFrom cast this to mafhwq for member kinds.
		/// </summary>
		public mafhwz dqmufn;

		public mafhxf dqmufo;

		/// <summary>
		/// The link followed by ieiimt.
		/// </summary>
		public mafhxf dqmufp;
	}
}

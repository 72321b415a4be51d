/*
 * Walks entries against a linear segment list. Each omuvis call matches a name to the next segment
 * and pushes a frame with the result, and qocnls judges a mafifg entry once the last segment is
 * current. From the first segment flagged xfemdz onward, matched names are collected into a path
 * that qocnls passes on together with the entry name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
	internal abstract class mafiet : mafies<mafiet.vqkmmn>
	{
		public override mafieq qocnls(mafifg entry)
		{
			if (this.omuvio())
			{
				throw new InvalidOperationException();
			}
			if (!this.gnyqrt.ulhbek && this.niicvr() && this.niicvs(entry.Name))
			{
				return mafieq.dpbkhz(this.niicvt(entry));
			}
			return mafieq.jpvhbk;
		}

		public override void omuvis(mafife entry)
		{
			mafiet.vqkmmn frame = this.gnyqrt;
			// With no frame yet, the default frame is pushed unchanged, so the root entry consumes
			// no segment. A failed frame is pushed as is, so everything below it stays failed.
			if (!this.omuvio() && !this.gnyqrt.ulhbek)
			{
				if (!this.niicvs(entry.Name))
				{
					frame.ulhbek = true;
				}
				else
				{
					mafiel segment = this.hlhidl.xxeivb[this.gnyqrt.ulhbel];
					if (frame.ulhbem || segment.xfemdz)
					{
						frame.ulhbem = true;
						frame.dirvoc.Add(entry.Name);
					}
					frame.ulhbel++;
				}
			}
			this.omuvin(frame);
		}

		public mafiet(mafiej pattern)
		{
			this.pattern = pattern;
		}

		protected mafiej hlhidl
		{
			get
			{
				return this.pattern;
			}
		}

		/// <summary>
		/// Never true for an empty segment list, since the index starts at 0.
		/// </summary>
		protected bool niicvr()
		{
			return this.gnyqrt.ulhbel == this.hlhidl.xxeivb.Count - 1;
		}

		protected bool niicvs(string name)
		{
			return this.gnyqrt.ulhbel < this.hlhidl.xxeivb.Count && this.hlhidl.xxeivb[this.gnyqrt.ulhbel].vssfpx(name);
		}

		protected string niicvt(mafifg entry)
		{
			return mafiep.jeqcpq(this.gnyqrt.dirvod, entry.Name);
		}

		private readonly mafiej pattern;

		public struct vqkmmn
		{
			public bool ulhbek;

			public int ulhbel;

			public bool ulhbem;

			private IList<string> visitedNames;

			public IList<string> dirvoc
			{
				get
				{
					IList<string> result = this.visitedNames;
					if (result == null)
					{
						List<string> created = new List<string>();
						result = created;
						this.visitedNames = created;
					}
					return result;
				}
			}

			public string dirvod
			{
				get
				{
					if (this.visitedNames != null)
					{
						return string.Join("/", this.visitedNames);
					}
					return null;
				}
			}
		}
	}
}

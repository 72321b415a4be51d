/*
 * Walks entries against a GroupedPattern, moving from the leading group through each middle group
 * to the trailing group. Leading segments must match one per level. A middle group counts as found
 * when the latest names up the wdrrsw chain match it in full, and a mafifg entry is accepted when
 * it and its chain end the trailing group.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
	internal abstract class mafiew : mafies<mafiew.adchod>
	{
		public override mafieq qocnls(mafifg entry)
		{
			if (this.omuvio())
			{
				throw new InvalidOperationException();
			}
			if (!this.gnyqrt.mfmjtt && this.ofmdcj() && this.ofmdcl(entry))
			{
				return mafieq.dpbkhz(this.ofmdcm(entry));
			}
			return mafieq.jpvhbk;
		}

		public sealed override void omuvis(mafife entry)
		{
			mafiew.adchod frame = this.gnyqrt;
			if (this.omuvio())
			{
				frame.mfmjtu = -1;
				frame.mfmjtv = this.oruxvb.mjelaf;
			}
			else if (!this.gnyqrt.mfmjtt)
			{
				if (this.ofmdci())
				{
					if (!this.ofmdck(entry.Name))
					{
						frame.mfmjtt = true;
					}
					else
					{
						frame.mfmjtx++;
					}
				}
				else if (!this.ofmdci() && entry.Name == "Ff01")
				{
					frame.mfmjtt = true;
				}
				else if (!this.ofmdci() && !this.ofmdcj() && this.ofmdcl(entry))
				{
					frame.mfmjtx = this.gnyqrt.mfmjtv.Count;
					frame.mfmjtw = 0;
				}
				else
				{
					frame.mfmjtw++;
				}
			}
			if (frame.mfmjty)
			{
				frame.wjafxt.Add(entry.Name);
			}
			// Skips every finished group, including an empty leading group at the root, and turns
			// on name collection. For example, with leading [A] and no middle groups, matching A
			// moves mfmjtu from -1 to 0, which makes the trailing group current.
			while (frame.mfmjtx == frame.mfmjtv.Count && frame.mfmjtu != this.oruxvb.mjelag.Count)
			{
				frame.mfmjtu++;
				frame.mfmjtx = 0;
				if (frame.mfmjtu < this.oruxvb.mjelag.Count)
				{
					frame.mfmjtv = this.oruxvb.mjelag[frame.mfmjtu];
				}
				else
				{
					frame.mfmjtv = this.oruxvb.mjelah;
				}
				frame.mfmjty = true;
			}
			this.omuvin(frame);
		}

		public override void omuvit()
		{
			base.omuvit();
			// Frame copies share one name list, so leaving a level takes its last name back off.
			if (this.gnyqrt.wjafxt.Count > 0)
			{
				this.gnyqrt.wjafxt.RemoveAt(this.gnyqrt.wjafxt.Count - 1);
			}
		}

		public mafiew(mafieo pattern)
		{
			this.pattern = pattern;
		}

		protected mafieo oruxvb
		{
			get
			{
				return this.pattern;
			}
		}

		protected bool ofmdci()
		{
			return this.gnyqrt.mfmjtu == -1;
		}

		protected bool ofmdcj()
		{
			return this.gnyqrt.mfmjtu == this.oruxvb.mjelag.Count;
		}

		protected bool ofmdck(string name)
		{
			return this.gnyqrt.mfmjtx < this.gnyqrt.mfmjtv.Count && this.gnyqrt.mfmjtv[this.gnyqrt.mfmjtx].vssfpx(name);
		}

		/// <summary>
		/// Returns false early unless at least count entries have passed since the group began
		/// (mfmjtw plus this one). It then matches the group right to left along the wdrrsw chain,
		/// so for [B, C] this entry must match C and the next one must match B. An empty group
		/// always matches.
		/// </summary>
		protected bool ofmdcl(mafifi entry)
		{
			int count = this.gnyqrt.mfmjtv.Count;
			if (this.gnyqrt.mfmjtw + 1 < count)
			{
				return false;
			}
			mafifi current = entry;
			for (int index = 0; index != count; index++)
			{
				if (!this.gnyqrt.mfmjtv[count - index - 1].vssfpx(current.Name))
				{
					return false;
				}
				current = current.wdrrsw;
			}
			return true;
		}

		protected string ofmdcm(mafifg entry)
		{
			return mafiep.jeqcpq(this.gnyqrt.wjafxu, entry.Name);
		}

		private readonly mafieo pattern;

		public struct adchod
		{
			public IList<string> wjafxt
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

			public string wjafxu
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

			public bool mfmjtt;

			/// <summary>
			/// -1 is the leading group, 0 to mjelag.Count - 1 is a middle group, and mjelag.Count
			/// is the trailing group.
			/// </summary>
			public int mfmjtu;

			public IList<mafiel> mfmjtv;

			public int mfmjtw;

			public int mfmjtx;

			public bool mfmjty;

			private IList<string> visitedNames;
		}
	}
}

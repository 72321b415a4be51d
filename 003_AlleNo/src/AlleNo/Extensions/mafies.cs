/*
 * Generic walker base that keeps the current frame in gnyqrt and saved frames on a stack. omuvin
 * pushes the current frame and installs a new one, omuvit restores the previous one, and omuvio
 * reports that nothing has been pushed.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
	internal abstract class mafies<ar> : mafien
	{
		protected ar gnyqrt;

		private Stack<ar> frames = new Stack<ar>();

		public virtual void omuvip(Action<mafiel, bool> callback)
		{
		}

		public virtual void omuvit()
		{
			this.gnyqrt = this.frames.Pop();
		}

		protected void omuvin(ar frame)
		{
			this.frames.Push(this.gnyqrt);
			this.gnyqrt = frame;
		}

		protected bool omuvio()
		{
			return this.frames.Count == 0;
		}

		public abstract mafieq qocnls(mafifg entry);

		public abstract bool qocnls(mafife entry);

		public abstract void omuvis(mafife entry);
	}
}

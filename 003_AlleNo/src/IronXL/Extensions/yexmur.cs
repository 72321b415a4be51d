/*
 * Sealed adapter that lets a yexmwv be passed wherever a System.ComponentModel.License is
 * expected. Each yexmwv member, LicenseKey included, reads from or writes to the wrapped object,
 * so a change made through either one shows in both. The adapter keeps no values of its own.
 * Disposing the adapter disposes the wrapped object when it implements IDisposable.
 */
using System;
using System.Collections.Generic;

namespace IronXL.Extensions
{
	internal sealed class yexmur : System.ComponentModel.License, yexmwv
	{
		private yexmwv inner;

		public yexmur(yexmwv inner)
		{
			// Rejecting null here means no forwarding member can hit a null reference later.
			if (inner == null)
			{
				throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(83081), yexryu.qobowp(1138)));
			}
			this.inner = inner;
		}

		~yexmur()
		{
			Dispose(false);
		}

		public ICollection<string> uxnojn
		{
			get { return inner.uxnojn; }
		}

		public ICollection<string> uxnojo
		{
			get { return inner.uxnojo; }
		}

		public DateTime? uxnojj
		{
			get { return inner.uxnojj; }
			set { inner.uxnojj = value; }
		}

		public DateTime? uxnojk
		{
			get { return inner.uxnojk; }
			set { inner.uxnojk = value; }
		}

		public ICollection<yexmwm> uxnojp
		{
			get { return inner.uxnojp; }
		}

		public ICollection<yexmwn> uxnojq
		{
			get { return inner.uxnojq; }
		}

		public string uxnojg
		{
			get { return inner.uxnojg; }
			set { inner.uxnojg = value; }
		}

		public DateTime? uxnoji
		{
			get { return inner.uxnoji; }
			set { inner.uxnoji = value; }
		}

		public yexmxr uxnojl
		{
			get { return inner.uxnojl; }
			set { inner.uxnojl = value; }
		}

		public override string LicenseKey
		{
			get { return inner.LicenseKey; }
		}

		public yexmyc uxnojm
		{
			get { return inner.uxnojm; }
			set { inner.uxnojm = value; }
		}

		public ICollection<yexmzr> uxnojr
		{
			get { return inner.uxnojr; }
		}

		public string uxnojh
		{
			get { return inner.uxnojh; }
			set { inner.uxnojh = value; }
		}

		/// <summary>
		/// Overrides License.Dispose so that disposing through the base type also reaches the
		/// wrapped object.
		/// </summary>
		public override void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// On the finalizer path the wrapped object is left alone, since it may already have
			// been finalized.
			if (!disposing)
			{
				return;
			}
			IDisposable disposable = inner as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}
	}
}

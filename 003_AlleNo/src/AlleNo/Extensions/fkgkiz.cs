/*
 * Part of a collection of fkgkiu entries that reports progress through two events and lets
 * subscribers halt the work. Each raising method reads the handler, builds an argument tagged with
 * xvgktk and invokes it. The cancelable ones clear bgoyrv or bgoyrw when a handler sets djouez.
 * atndup, atnduq and atndur return bgoyrv, so a caller can check after each notification and stop
 * once it is false; nothing here sets either flag back to true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace AlleNo.Extensions
{
	internal sealed partial class fkgkiz : IEnumerable, IEnumerable<fkgkiu>, IDisposable
	{
		/// <summary>
		/// Computed lazily: while bgoysp still equals the value from fkgozg.fmodpn(3683), it is
		/// filled from fkgkim.auosui(bgoyrf) when bgoyrs is set, otherwise with -1, and the stored
		/// value is returned on later reads.
		/// </summary>
		private long xvgktl
		{
			get
			{
				if (bgoysp == fkgozg.fmodpn(3683))
				{
					bgoysp = ((bgoyrs) ? fkgkim.auosui(bgoyrf) : -1L);
				}
				return bgoysp;
			}
		}

		public event EventHandler<fkgkii> bfxwdn
		{
			// Lock-free subscribe: CompareExchange installs the combined delegate only if bgoysq
			// is unchanged since it was read; otherwise the loop retries with the newer value, so
			// concurrent add or remove calls are not lost.
			add
			{
				EventHandler<fkgkii> eventHandler = bgoysq;
				EventHandler<fkgkii> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					eventHandler = Interlocked.CompareExchange(ref bgoysq, (EventHandler<fkgkii>)Delegate.Combine(eventHandler2, value), eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler<fkgkii> eventHandler = bgoysq;
				EventHandler<fkgkii> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					eventHandler = Interlocked.CompareExchange(ref bgoysq, (EventHandler<fkgkii>)Delegate.Remove(eventHandler2, value), eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
		}

		private void atnduo(int index, bool before, fkgkiu entry, string text)
		{
			// Copying to a local keeps a concurrent unsubscribe from nulling the handler between
			// the check and the call.
			EventHandler<fkgkii> eventHandler = bgoysq;
			if (eventHandler != null)
			{
				// The argument carries the current entry count from bgoyrc alongside the index and
				// the before flag.
				fkgkii args = new fkgkii(xvgktk, before, bgoyrc.Count, index, entry, text);
				eventHandler(this, args);
				if (args.djouez)
				{
					bgoyrv = false;
				}
			}
		}

		internal bool atndup(fkgkiu entry, long bytesTransferred, long totalBytes)
		{
			EventHandler<fkgkii> eventHandler = bgoysq;
			if (eventHandler != null)
			{
				fkgkii args = fkgkii.srxbgs(xvgktk, entry, bytesTransferred, totalBytes);
				eventHandler(this, args);
				if (args.djouez)
				{
					bgoyrv = false;
				}
			}
			return bgoyrv;
		}

		internal bool atnduq(fkgkiu entry, string path, bool started)
		{
			EventHandler<fkgkii> eventHandler = bgoysq;
			if (eventHandler != null)
			{
				// When started is true, srxbgn builds the argument; otherwise srxbgp does.
				fkgkii args = ((!started) ? fkgkii.srxbgp(xvgktk, entry, path) : fkgkii.srxbgn(xvgktk, entry, path));
				eventHandler(this, args);
				if (args.djouez)
				{
					bgoyrv = false;
				}
			}
			return bgoyrv;
		}

		internal bool atndur(fkgkiu entry, string path)
		{
			EventHandler<fkgkii> eventHandler = bgoysq;
			if (eventHandler != null)
			{
				fkgkii args = fkgkii.srxbgo(xvgktk, entry, path);
				eventHandler(this, args);
				if (args.djouez)
				{
					bgoyrv = false;
				}
			}
			return bgoyrv;
		}

		/// <summary>
		/// Unlike the cancelable raisers, atndus, atndut and atnduv never read djouez, so handlers
		/// cannot stop the work through them.
		/// </summary>
		private void atndus(string path)
		{
			EventHandler<fkgkii> eventHandler = bgoysq;
			if (eventHandler != null)
			{
				fkgkii e = fkgkii.srxbgr(xvgktk, path);
				eventHandler(this, e);
			}
		}

		private void atndut(string path)
		{
			EventHandler<fkgkii> eventHandler = bgoysq;
			if (eventHandler != null)
			{
				fkgkii e = fkgkii.srxbgq(xvgktk, path);
				eventHandler(this, e);
			}
		}

		public event EventHandler<fkgkig> bfxwdo
		{
			// Same retry loop as for bfxwdn, applied to bgoysr.
			add
			{
				EventHandler<fkgkig> eventHandler = bgoysr;
				EventHandler<fkgkig> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					eventHandler = Interlocked.CompareExchange(ref bgoysr, (EventHandler<fkgkig>)Delegate.Combine(eventHandler2, value), eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler<fkgkig> eventHandler = bgoysr;
				EventHandler<fkgkig> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					eventHandler = Interlocked.CompareExchange(ref bgoysr, (EventHandler<fkgkig>)Delegate.Remove(eventHandler2, value), eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
		}

		private void atnduu()
		{
			EventHandler<fkgkig> eventHandler = bgoysr;
			if (eventHandler != null)
			{
				fkgkig args = fkgkig.yjdpbj(xvgktk);
				eventHandler(this, args);
				// Cancellation from bfxwdo handlers clears bgoyrw and leaves bgoyrv untouched.
				if (args.djouez)
				{
					bgoyrw = false;
				}
			}
		}

		private void atnduv()
		{
			EventHandler<fkgkig> eventHandler = bgoysr;
			if (eventHandler != null)
			{
				fkgkig e = fkgkig.yjdpbk(xvgktk);
				eventHandler(this, e);
			}
		}

		internal void atnduw(fkgkiu entry)
		{
			EventHandler<fkgkig> eventHandler = bgoysr;
			if (eventHandler != null)
			{
				// Passes the entry together with the current count of bgoyrc.
				fkgkig args = fkgkig.yjdpbi(xvgktk, entry, bgoyrc.Count);
				eventHandler(this, args);
				if (args.djouez)
				{
					bgoyrw = false;
				}
			}
		}
	}
}

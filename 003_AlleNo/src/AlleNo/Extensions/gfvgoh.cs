/*
 * Raises progress and error notifications for the saving, reading and extraction of gfvgpf
 * entries, and starts saves. Handlers for save or extract progress, read progress and entry errors
 * are kept in the fields tmcxqz, tmcxra and tmcxrb. Each raiser builds an args object, calls the
 * handlers and, where it checks the args' xurjml flag, turns on a flag field: tmcxqe for save and
 * extract, tmcxqf for read, and tmcxqd for errors. These methods set those flags and never clear
 * them. The bool-returning raisers hand the flag back to their caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
	internal sealed partial class gfvgoh : global::System.Collections.IEnumerable, global::System.Collections.Generic.IEnumerable<global::AlleNo.Extensions.gfvgpf>, global::System.IDisposable
	{
		public event global::System.EventHandler<global::AlleNo.Extensions.gfvgor> ReadProgress
		{
			// Lock-free subscribe: if another thread changed tmcxra between the read and
			// CompareExchange, the swap fails and the loop retries on the newer list, so no
			// concurrent subscription is lost.
			add
			{
				global::System.EventHandler<global::AlleNo.Extensions.gfvgor> val = tmcxra;
				global::System.EventHandler<global::AlleNo.Extensions.gfvgor> val2;
				do
				{
					val2 = val;
					global::System.EventHandler<global::AlleNo.Extensions.gfvgor> value2 = (global::System.EventHandler<global::AlleNo.Extensions.gfvgor>)global::System.Delegate.Combine((global::System.Delegate)val2, (global::System.Delegate)value);
					val = global::System.Threading.Interlocked.CompareExchange<global::System.EventHandler<global::AlleNo.Extensions.gfvgor>>(ref tmcxra, value2, val2);
				}
				while ((object)val != (object)val2);
			}
			// Same retry loop with Delegate.Remove; removing a handler that was never added leaves
			// the list as it was.
			remove
			{
				global::System.EventHandler<global::AlleNo.Extensions.gfvgor> val = tmcxra;
				global::System.EventHandler<global::AlleNo.Extensions.gfvgor> val2;
				do
				{
					val2 = val;
					global::System.EventHandler<global::AlleNo.Extensions.gfvgor> value2 = (global::System.EventHandler<global::AlleNo.Extensions.gfvgor>)global::System.Delegate.Remove((global::System.Delegate)val2, (global::System.Delegate)value);
					val = global::System.Threading.Interlocked.CompareExchange<global::System.EventHandler<global::AlleNo.Extensions.gfvgor>>(ref tmcxra, value2, val2);
				}
				while ((object)val != (object)val2);
			}
		}

		/// <summary>
		/// Uses the same compare-and-swap pattern as ReadProgress, but on tmcxrb.
		/// </summary>
		public event global::System.EventHandler<global::AlleNo.Extensions.gfvgou> EntryError
		{
			add
			{
				global::System.EventHandler<global::AlleNo.Extensions.gfvgou> val = tmcxrb;
				global::System.EventHandler<global::AlleNo.Extensions.gfvgou> val2;
				do
				{
					val2 = val;
					global::System.EventHandler<global::AlleNo.Extensions.gfvgou> value2 = (global::System.EventHandler<global::AlleNo.Extensions.gfvgou>)global::System.Delegate.Combine((global::System.Delegate)val2, (global::System.Delegate)value);
					val = global::System.Threading.Interlocked.CompareExchange<global::System.EventHandler<global::AlleNo.Extensions.gfvgou>>(ref tmcxrb, value2, val2);
				}
				while ((object)val != (object)val2);
			}
			remove
			{
				global::System.EventHandler<global::AlleNo.Extensions.gfvgou> val = tmcxrb;
				global::System.EventHandler<global::AlleNo.Extensions.gfvgou> val2;
				do
				{
					val2 = val;
					global::System.EventHandler<global::AlleNo.Extensions.gfvgou> value2 = (global::System.EventHandler<global::AlleNo.Extensions.gfvgou>)global::System.Delegate.Remove((global::System.Delegate)val2, (global::System.Delegate)value);
					val = global::System.Threading.Interlocked.CompareExchange<global::System.EventHandler<global::AlleNo.Extensions.gfvgou>>(ref tmcxrb, value2, val2);
				}
				while ((object)val != (object)val2);
			}
		}

		private void OnSaveEntry(int current, bool before, gfvgpf entry, string detail)
		{
			// Copying the field to a local means the null check and the call use the same delegate
			// even if a handler is removed in between.
			global::System.EventHandler<gfvgot> eventHandler = tmcxqz;
			if (eventHandler != null)
			{
				// Passes the total tmcxpl.Count with current, so a handler can see, for example,
				// entry 3 of 10.
				gfvgot e = new gfvgot(vanjcz, before, tmcxpl.Count, current, entry, detail);
				eventHandler(this, e);
				if (e.xurjml)
				{
					tmcxqe = true;
				}
			}
		}

		internal bool OnSaveBlock(gfvgpf entry, long bytesTransferred, long totalBytes)
		{
			global::System.EventHandler<gfvgot> eventHandler = tmcxqz;
			if (eventHandler != null)
			{
				gfvgot e = gfvgot.fklkez(vanjcz, entry, bytesTransferred, totalBytes);
				eventHandler(this, e);
				if (e.xurjml)
				{
					tmcxqe = true;
				}
			}
			// Returns tmcxqe even when there is no handler, so a flag set by any earlier event
			// still reports true here.
			return tmcxqe;
		}

		internal bool OnExtractEntry(gfvgpf entry, string path, bool before)
		{
			global::System.EventHandler<gfvgot> eventHandler = tmcxqz;
			if (eventHandler != null)
			{
				// before picks fklkeu; otherwise fklkew builds the args.
				gfvgot e = ((!before) ? gfvgot.fklkew(vanjcz, entry, path) : gfvgot.fklkeu(vanjcz, entry, path));
				eventHandler(this, e);
				if (e.xurjml)
				{
					tmcxqe = true;
				}
			}
			return tmcxqe;
		}

		internal bool OnExtractExisting(gfvgpf entry, string path)
		{
			global::System.EventHandler<gfvgot> eventHandler = tmcxqz;
			if (eventHandler != null)
			{
				gfvgot e = gfvgot.fklkev(vanjcz, entry, path);
				eventHandler(this, e);
				if (e.xurjml)
				{
					tmcxqe = true;
				}
			}
			return tmcxqe;
		}

		/// <summary>
		/// Start and completion notices do not read xurjml, so they cannot set tmcxqe.
		/// </summary>
		private void OnSaveStarted(string path)
		{
			global::System.EventHandler<gfvgot> eventHandler = tmcxqz;
			if (eventHandler != null)
			{
				gfvgot e = gfvgot.fklkey(vanjcz, path);
				eventHandler(this, e);
			}
		}

		private void OnSaveCompleted(string path)
		{
			global::System.EventHandler<gfvgot> eventHandler = tmcxqz;
			if (eventHandler != null)
			{
				gfvgot e = gfvgot.fklkex(vanjcz, path);
				eventHandler(this, e);
			}
		}

		private void OnReadStarted()
		{
			global::System.EventHandler<gfvgor> eventHandler = tmcxra;
			if (eventHandler != null)
			{
				// Only the start and per-entry read events can set tmcxqf; OnReadCompleted ignores
				// the flag.
				gfvgor e = gfvgor.ixkbiv(vanjcz);
				eventHandler(this, e);
				if (e.xurjml)
				{
					tmcxqf = true;
				}
			}
		}

		private void OnReadCompleted()
		{
			global::System.EventHandler<gfvgor> eventHandler = tmcxra;
			if (eventHandler != null)
			{
				gfvgor e = gfvgor.ixkbiw(vanjcz);
				eventHandler(this, e);
			}
		}

		internal void OnReadEntry(gfvgpf entry)
		{
			global::System.EventHandler<gfvgor> eventHandler = tmcxra;
			if (eventHandler != null)
			{
				// Reports the current tmcxpl.Count alongside the entry just read.
				gfvgor e = gfvgor.ixkbiu(vanjcz, entry, tmcxpl.Count);
				eventHandler(this, e);
				if (e.xurjml)
				{
					tmcxqf = true;
				}
			}
		}

		internal bool OnEntryError(gfvgpf entry, Exception exception)
		{
			global::System.EventHandler<gfvgou> eventHandler = tmcxrb;
			if (eventHandler != null)
			{
				// The lock on tmcxqc makes error handlers raised from several threads run one at a
				// time, and also guards the write to tmcxqd.
				object obj = tmcxqc;
				bool lockTaken = false;
				try
				{
					global::System.Threading.Monitor.Enter(obj, ref lockTaken);
					gfvgou e = gfvgou.ljvukr(Name, entry, exception);
					tmcxrb(this, e);
					if (e.xurjml)
					{
						tmcxqd = true;
					}
				}
				finally
				{
					if (lockTaken)
					{
						global::System.Threading.Monitor.Exit(obj);
					}
				}
			}
			// Returns tmcxqd, which stays true after any handler has set xurjml.
			return tmcxqd;
		}

		public void Save(string fileName)
		{
			wijtln(fileName, true);
		}

		public void Save(string fileName, gfvgov options)
		{
			// The options are stored in vanjci before saving, so they stay in place for later
			// calls to Save(fileName).
			vanjci = options;
			wijtln(fileName, true);
		}
	}
}

/*
 * Keeps one record per string key and tracks transitions reported against it. A key is registered
 * once through lghrcv or lghrcw. After that, xlaopi routes each from/to report by the sender's
 * type to one of three recorders, which mark a yexmzc timing for that pair on the key's record.
 * Every read and write of the dictionary happens inside the syncRoot lock.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;

namespace IronXL.Extensions
{
	internal sealed class yexmzb : yexmyz, yexmxf
	{
		public yexmzb()
		{
			this.syncRoot = new object();
			this.entries = new Dictionary<string, yexmze>();
		}

		public IEnumerable<yexmze> oylqiz
		{
			get
			{
				lock (this.syncRoot)
				{
					// Copies the values under the lock so callers can enumerate the snapshot while
					// other threads add keys; the yexmze objects themselves are shared, not
					// copied.
					return new ReadOnlyCollection<yexmze>(new List<yexmze>(this.entries.Values));
				}
			}
		}

		public void lghrcv(string key, yexmwv source)
		{
			// A null source registers nothing, so later reports for that key are dropped.
			if (source == null)
			{
				return;
			}
			lock (this.syncRoot)
			{
				// The first registration for a key wins: a later call with the same key, through
				// either lghrcv or lghrcw, is ignored rather than replacing it, and Add never sees
				// a duplicate.
				if (this.entries.ContainsKey(key))
				{
					return;
				}
				yexmze entry = new yexmze();
				entry.xdxmiy = source;
				this.entries.Add(key, entry);
			}
		}

		public void lghrcw(string key, Exception exception)
		{
			if (exception == null)
			{
				return;
			}
			lock (this.syncRoot)
			{
				if (this.entries.ContainsKey(key))
				{
					return;
				}
				yexmze entry = new yexmze();
				entry.xdxmiy = exception;
				this.entries.Add(key, entry);
			}
		}

		public void xlaopi(yexmxg sender, params object[] args)
		{
			// Any other argument count is ignored silently; the key is read from index
			// yexryu.qobowp(3), not from a fixed position.
			if (args.Length != yexryu.qobowp(4))
			{
				return;
			}
			string from = (string)args[0];
			string to = (string)args[1];
			string key = (string)args[yexryu.qobowp(3)];
			if (sender is yexmwn)
			{
				this.RecordPrimary(key, from, to);
				return;
			}
			if (sender is yexmwm)
			{
				this.RecordSecondary(key, from, to);
				return;
			}
			// A sender of any other type is ignored.
			if (sender is yexmzr)
			{
				this.RecordTertiary(key, from, to);
			}
		}

		private void RecordPrimary(string key, string from, string to)
		{
			lock (this.syncRoot)
			{
				// Reports for a null key or a key never registered are dropped instead of creating
				// an entry.
				yexmze entry = this.GetEntry(key);
				if (entry == null)
				{
					return;
				}
				yexmzd transition = new yexmzd(from, to);
				yexmzc timing;
				// Each distinct from/to pair gets one yexmzc, created on its first report;
				// repeated reports of the same pair mark that object again, so three reports give
				// Count 3.
				if (!entry.xdxmiz.TryGetValue(transition, out timing))
				{
					timing = new yexmzc(transition.From, transition.To);
					entry.xdxmiz.Add(transition, timing);
				}
				timing.Mark();
			}
		}

		private void RecordSecondary(string key, string from, string to)
		{
			lock (this.syncRoot)
			{
				yexmze entry = this.GetEntry(key);
				if (entry == null)
				{
					return;
				}
				yexmzd transition = new yexmzd(from, to);
				yexmzc timing;
				// Same flow as RecordPrimary, but against the entry's xdxmiy map.
				if (!entry.xdxmiy.TryGetValue(transition, out timing))
				{
					timing = new yexmzc(transition.From, transition.To);
					entry.xdxmiy.Add(transition, timing);
				}
				timing.Mark();
			}
		}

		private void RecordTertiary(string key, string from, string to)
		{
			lock (this.syncRoot)
			{
				yexmze entry = this.GetEntry(key);
				if (entry == null)
				{
					return;
				}
				yexmzd transition = new yexmzd(from, to);
				yexmzc timing;
				// Same flow again, against the entry's xdxmja map.
				if (!entry.xdxmja.TryGetValue(transition, out timing))
				{
					timing = new yexmzc(transition.From, transition.To);
					entry.xdxmja.Add(transition, timing);
				}
				timing.Mark();
			}
		}

		private yexmze GetEntry(string key)
		{
			if (key == null)
			{
				return null;
			}
			yexmze entry;
			if (this.entries.TryGetValue(key, out entry))
			{
				return entry;
			}
			return null;
		}

		public string lghrcu(string value)
		{
			// Null or empty input returns an empty string without creating a yexnay.
			if (string.IsNullOrEmpty(value))
			{
				return string.Empty;
			}
			yexnay hash = new yexnay(0);
			// The UTF-8 bytes of value are fed to a new yexnay in one call, and its fuqvsx bytes
			// come back as Base64.
			hash.uumajh(Encoding.UTF8.GetBytes(value), 0, Encoding.UTF8.GetByteCount(value));
			return Convert.ToBase64String(hash.fuqvsx);
		}

		private object syncRoot;

		private Dictionary<string, yexmze> entries;
	}
}

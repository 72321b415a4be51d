/*
 * Abstract per-Type cache of strings with time-based expiry, guarded by a single lock. ygxnba
 * stores a value with its UTC time unless a fresh entry already exists, and ygxnaz returns a value
 * only while it is fresh. ygxnbc decides freshness from the ycxxku duration in the settings. If
 * the settings or that duration are null, no entry counts as fresh, so reads return null and
 * writes always overwrite. ygxnbb is a separate lookup that does not use the cache.
 */
using System;
using System.Collections.Generic;

namespace IronXL.Extensions
{
	internal abstract class yexmus : yexmxb, yexmxu
	{
		private Dictionary<Type, string> cachedValues;
		private Dictionary<Type, DateTime> cacheTimes;
		private yexmxa settings;
		private object syncRoot;
		private yexmxb fallback;

		public abstract string pojbck { get; }

		public yexmxb pojbci
		{
			get { return fallback; }
			set { fallback = value; }
		}

		public yexmxa pojbcj
		{
			get { return settings; }
			set { settings = value; }
		}

		public yexmus()
		{
			syncRoot = new object();
			cacheTimes = new Dictionary<Type, DateTime>();
			settings = new yexmxa();
			cachedValues = new Dictionary<Type, string>();
		}

		public virtual string ygxnaz(Type type)
		{
			if (type == null)
			{
				throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(83095), yexryu.qobowp(1005)));
			}
			// ygxnbc reads cacheTimes without locking, so it is called only while syncRoot is
			// held.
			lock (syncRoot)
			{
				if (ygxnbc(type))
				{
					string value;
					if (cachedValues.TryGetValue(type, out value))
					{
						// A stored null value cannot be told apart from a miss.
						return value;
					}
				}
				return null;
			}
		}

		public virtual void ygxnba(Type type, string value)
		{
			if (type == null)
			{
				throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(83114), yexryu.qobowp(1139)));
			}
			lock (syncRoot)
			{
				// A fresh entry cannot be replaced until it expires; stale or missing entries are
				// overwritten.
				if (ygxnbc(type))
				{
					return;
				}
				cachedValues[type] = value;
				cacheTimes[type] = DateTime.UtcNow;
			}
		}

		public virtual object ygxnbb(Type type)
		{
			// ygxnbb asks yexmxv.llpcrl first and only then the fallback, which may pass the
			// request on to its own fallback.
			object result = yexmxv.llpcrl.ygxnbb(type);
			if (result != null)
			{
				return result;
			}
			yexmxb parent = pojbci;
			if (parent != null)
			{
				return parent.ygxnbb(type);
			}
			return null;
		}

		protected virtual bool ygxnbc(Type type)
		{
			yexmxa current = pojbcj;
			if (current == null)
			{
				return false;
			}
			TimeSpan? duration = current.ycxxku;
			if (!duration.HasValue)
			{
				return false;
			}
			DateTime storedAt;
			if (cacheTimes.TryGetValue(type, out storedAt))
			{
				// With a 10-minute duration, a value stored at time t is fresh while now is before
				// t+10min; at exactly t+10min it has expired.
				return storedAt.Add(duration.Value) > DateTime.UtcNow;
			}
			return false;
		}
	}
}

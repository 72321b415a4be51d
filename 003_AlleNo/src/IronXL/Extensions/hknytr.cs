/*
 * Caches one string per Type, with the UTC time it was stored, behind a single lock. naixau treats
 * an entry as fresh only while its stored time plus Settings.tscxou lies in the future. uwqhty
 * returns a value only while it is fresh, and uwqhtz writes only when no fresh entry exists.
 * yewtlx does not use this cache: it asks hknywi.kytmnu first and then the Fallback chain.
 */
using System;
using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal abstract class hknytr : hknyvr, hknywh
    {
        /// <summary>
        /// Holds the same keys as timestamps, since both are written together in uwqhtz.
        /// </summary>
        private Dictionary<Type, string> values;

        private Dictionary<Type, DateTime> timestamps;

        /// <summary>
        /// Starts as a new hknyvq but can be set to null; naixau then reports every entry as stale.
        /// </summary>
        private hknyvq settings;

        /// <summary>
        /// Guards both dictionaries. naixau reads timestamps without taking this lock, so callers
        /// must already hold it.
        /// </summary>
        private object sync;

        private hknyvr fallback;

        public abstract string Name
        {
            get;
        }

        public hknyvr Fallback
        {
            get
            {
                return this.fallback;
            }
            set
            {
                this.fallback = value;
            }
        }

        public hknyvq Settings
        {
            get
            {
                return this.settings;
            }
            set
            {
                this.settings = value;
            }
        }

        public hknytr()
        {
            this.sync = new object();
            this.values = new Dictionary<Type, string>();
            this.timestamps = new Dictionary<Type, DateTime>();
            this.settings = new hknyvq();
        }

        /// <summary>
        /// A stale or missing entry gives null, and so does a fresh entry whose stored value was
        /// null.
        /// </summary>
        public virtual string uwqhty(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }
            lock (this.sync)
            {
                // If tscxou is null, nothing is ever fresh, so this method always returns null.
                if (!this.naixau(type))
                {
                    return null;
                }
                string result;
                if (this.values.TryGetValue(type, out result))
                {
                    return result;
                }
                return null;
            }
        }

        public virtual void uwqhtz(Type type, string value)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }
            lock (this.sync)
            {
                // A fresh entry is kept and the new value is dropped. Storing resets the
                // timestamp, which restarts the expiry window.
                if (this.naixau(type))
                {
                    return;
                }
                this.values[type] = value;
                this.timestamps[type] = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Returns the first non-null result. It returns null when hknywi.kytmnu finds nothing and
        /// Fallback is null.
        /// </summary>
        public virtual object yewtlx(Type type)
        {
            object result = hknywi.kytmnu.yewtlx(type);
            if (result != null)
            {
                return result;
            }
            hknyvr next = this.Fallback;
            if (next != null)
            {
                return next.yewtlx(type);
            }
            return null;
        }

        protected virtual bool naixau(Type type)
        {
            hknyvq current = this.Settings;
            if (current == null)
            {
                return false;
            }
            TimeSpan? expiration = current.tscxou;
            if (!expiration.HasValue)
            {
                return false;
            }
            DateTime storedAt;
            if (!this.timestamps.TryGetValue(type, out storedAt))
            {
                return false;
            }
            // Worked case: tscxou is 10 minutes and the value was stored at time T. At T+5min this
            // is true, so a get returns the value and a set is ignored. At T+11min it is false, so
            // a get returns null and a set replaces the value.
            return storedAt.Add(expiration.Value) > DateTime.UtcNow;
        }
    }
}

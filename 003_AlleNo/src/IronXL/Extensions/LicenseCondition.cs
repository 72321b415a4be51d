/*
 * Base for license conditions: it holds a key, an optional expiration date and a list of
 * listeners. Its Validate compares that date against a value read from a store keyed by a prefix,
 * the condition's Name and its Key. Subclasses announce property reads through NotifyListeners,
 * passing the condition and its arguments. The explicit hknyvw implementation routes to the
 * virtual Validate, so subclass overrides run first and may call down here.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace IronXL.Extensions
{
	internal abstract class LicenseCondition : hknyvw
	{
		public abstract string Name { get; }

		public virtual string Key
		{
			get
			{
				return this.key;
			}
			set
			{
				this.key = value;
			}
		}

		public virtual DateTime? ExpirationDate
		{
			get
			{
				this.NotifyListeners(new object[]
				{
					this.Name,
					hknzkg.nwhvvs(hkocxb.eudxrw("", 61476), hkocwy.eudxrm(964))
				});
				return this.expirationDate;
			}
			set
			{
				this.expirationDate = value;
			}
		}

		public virtual IEnumerable<hknyvv> Listeners
		{
			get
			{
				return this.listeners;
			}
		}

		public virtual hknyyg Validate(hknyvr context, Type type, object instance)
		{
			hknyvm options = default(hknyvm);
			string text = default(string);
			// With no expiration date set, the condition is not time-limited and yqbmqr is
			// returned without consulting the context.
			if (this.expirationDate != null)
			{
				text = string.Empty;
				options = (hknyvm)context.yewtlx(typeof(hknyvm));
				// The store key's prefix comes from an options service in the context; without
				// that service it stays empty.
				if (options != null)
				{
					text = options.yqbmqr;
				}
				// An IOException while building or reading the store is swallowed, so the method
				// then returns yqbmqr as if no date applied.
				try
				{
					hknzbm store = new hknzbm(text + this.Name + this.Key);
					if (context.uydkxe != null && context.uydkxe.tscxov)
					{
						options = (hknyvm)context.yewtlx(typeof(hknyvm));
						if (options != null && options.yqbmqp)
						{
							return hknyyg.yqbmqq;
						}
					}
					// yqbmqq results when the stored ivncsi value is later than the expiration
					// date.
					if (this.expirationDate.Value < store.ivncsi)
					{
						return hknyyg.yqbmqq;
					}
				}
				catch (IOException)
				{
				}
			}
			return hknyyg.yqbmqr;
		}

		public virtual void AddListener(hknyvv listener)
		{
			if (listener == null)
			{
				throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 60134), hkocwy.eudxrm(965)));
			}
			this.listeners.Add(listener);
		}

		public virtual void RemoveListener(hknyvv listener)
		{
			if (listener == null)
			{
				throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 61110), hkocwy.eudxrm(966)));
			}
			this.listeners.Remove(listener);
		}

		public virtual void NotifyListeners(params object[] args)
		{
			// Each listener receives this condition and the same argument array, in the order the
			// listeners were added.
			foreach (hknyvv listener in this.listeners)
			{
				listener.wjfklr(this, args);
			}
		}

		hknyyg hknyvw.ydhxmg(hknyvr context, Type type, object instance)
		{
			return this.Validate(context, type, instance);
		}

		private string key;

		private DateTime? expirationDate;

		private List<hknyvv> listeners = new List<hknyvv>();
	}
}

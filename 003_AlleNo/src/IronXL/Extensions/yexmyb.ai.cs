/*
 * Adapts a LicenseContext to the provider interfaces and falls back on an optional parent for
 * services and settings; saved license keys go straight to the context.
 */
using System;
using System.ComponentModel;

namespace IronXL.Extensions
{
	internal sealed class yexmyb : yexmxb, yexmxu
	{
		private yexmxb parent;

		private readonly LicenseContext context;

		private yexmxa settings;

		public yexmyb(LicenseContext context)
		{
			if (context == null)
			{
				throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(68219), yexryu.qobowp(1465)));
			}
			this.context = context;
			this.settings = new yexmxa();
		}

		public string pojbck
		{
			get
			{
				// Design-time and runtime use return different fixed texts.
				if (this.context.UsageMode != LicenseUsageMode.Runtime)
				{
					return yexnkv.crgplb(yexryt.qobowp(68097), yexryu.qobowp(1466));
				}
				return yexnkv.crgplb(yexryt.qobowp(68134), yexryu.qobowp(1467));
			}
		}

		public yexmxb pojbci
		{
			get
			{
				return this.parent;
			}
			set
			{
				this.parent = value;
			}
		}

		public yexmxa pojbcj
		{
			get
			{
				// With a parent set, the parent's settings win and values stored by the setter
				// stay hidden.
				if (this.parent == null)
				{
					return this.settings;
				}
				return this.parent.pojbcj;
			}
			set
			{
				this.settings = value;
			}
		}

		public object ygxnbb(Type serviceType)
		{
			// Only a null answer from the context walks up the parent chain, which ends with null
			// at the root.
			object service = this.context.GetService(serviceType);
			if (service != null)
			{
				return service;
			}
			yexmxb parentProvider = this.pojbci;
			if (parentProvider == null)
			{
				return null;
			}
			return parentProvider.ygxnbb(serviceType);
		}

		public string ygxnaz(Type type)
		{
			return this.context.GetSavedLicenseKey(type, null);
		}

		public void ygxnba(Type type, string key)
		{
			this.context.SetSavedLicenseKey(type, key);
		}
	}
}

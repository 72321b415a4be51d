/*
 * Holds process-wide switches for three optional features and the license they depend on, all as
 * static state shared across threads. Each switch is computed lazily on first read and can be
 * overridden by its setter, which logs the change and starts or stops the matching component.
 * cilpxl must run first: it loads the license once, stores the context, then starts whichever
 * features are on. The forwarding methods do nothing until their feature is on and its client
 * exists, and cilpxq tears down the tracker and client without changing the switches.
 */
using System;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.IO.Compression;
using System.Collections.Generic;
using System.Threading;
using System.Reflection;
using System.Diagnostics;

namespace AlleNo.Extensions
{
	internal static partial class tmsjyr
	{
        private static readonly tmsjys usageTracker = new tmsjys();

		/// <summary>
		/// Created under syncRoot by StartAnalytics or the oxparh setter and cleared under it on
		/// disable or cilpxq; readers outside the lock check it for null first.
		/// </summary>
		private static tmsjyu? analyticsClient;

		/// <summary>
		/// Guards creation and teardown of analyticsClient so two threads cannot each create a
		/// client.
		/// </summary>
		private static readonly object syncRoot = new object();

		/// <summary>
		/// Null means not yet computed; the matching getter fills it on first read.
		/// </summary>
		private static bool? trackingEnabled;

		private static bool? reportingEnabled;

		private static bool? analyticsEnabled;

		private static tmsjwt? license;

		private static tmsjyd? licenseContext;

		public static bool oxparf
		{
			get
			{
				if (!trackingEnabled.HasValue)
				{
					trackingEnabled = cilpxs();
				}
				return trackingEnabled.HasValue ? trackingEnabled.Value : false;
			}
			set
			{
				// Tracking can only change once a license is loaded and its rnnmez is true;
				// otherwise the message is logged and the old value is kept.
				if (oxpari == null)
				{
					IronSoftware.Logger.Log(tmskab.vsvfkf(15387), (ConsoleColor)tmskac.vsvfki(4));
					return;
				}
				if (oxpari != null && !oxpari.rnnmez)
				{
					IronSoftware.Logger.Log(tmskab.vsvfkf(15553), (ConsoleColor)tmskac.vsvfki(4));
					return;
				}
				trackingEnabled = value;
				if (value)
				{
					IronSoftware.Logger.Log(tmskab.vsvfkf(15494), (ConsoleColor)tmskac.vsvfki(4));
					usageTracker.gyfgvz(oxpari?.rnnmee, oxparj);
				}
				else
				{
					IronSoftware.Logger.Log(tmskab.vsvfkf(15727), (ConsoleColor)tmskac.vsvfki(4));
					usageTracker.gyfgwa();
				}
			}
		}

		public static bool oxparg
		{
			get
			{
				if (!reportingEnabled.HasValue)
				{
					// DefaultReporting gives null when a debugger is attached but no license is
					// loaded; the getter then returns false yet leaves the field null, so the next
					// read computes it again.
					reportingEnabled = DefaultReporting();
				}
				return reportingEnabled.HasValue ? reportingEnabled.Value : false;
			}
			set
			{
				reportingEnabled = value;
				if (reportingEnabled.Value)
				{
                    IronSoftware.Logger.Log(tmskab.vsvfkf(15647), (ConsoleColor)tmskac.vsvfki(4));
				}
				else
				{
					IronSoftware.Logger.Log(tmskab.vsvfkf(15842), (ConsoleColor)tmskac.vsvfki(4));
				}
			}
		}

		public static bool oxparh
		{
			get
			{
				if (!analyticsEnabled.HasValue)
				{
					analyticsEnabled = cilpxs();
				}
				return analyticsEnabled.HasValue ? analyticsEnabled.Value : false;
			}
			set
			{
				analyticsEnabled = value;
				if (analyticsEnabled.Value)
				{
					IronSoftware.Logger.Log(tmskab.vsvfkf(15837), (ConsoleColor)tmskac.vsvfki(4));
					object obj = syncRoot;
					bool lockTaken = false;
					try
					{
						Monitor.Enter(obj, ref lockTaken);
						if (analyticsClient == null)
						{
							// Without both license and context no client is made, but the flag
							// still stays true, so a later cilpxl call creates the client through
							// StartAnalytics.
							if (oxpari != null && oxparj != null)
							{
								analyticsClient = new tmsjyu();
								analyticsClient.rgbmuc(oxpari?.rnnmee, oxparj);
							}
						}
						// Returning here skips the disable path below, and the finally block still
						// releases the lock.
						return;
					}
					finally
					{
						if (lockTaken)
						{
							Monitor.Exit(obj);
						}
					}
				}
				IronSoftware.Logger.Log(tmskab.vsvfkf(15807), (ConsoleColor)tmskac.vsvfki(4));
				object obj2 = syncRoot;
				bool lockTaken2 = false;
				try
				{
					Monitor.Enter(obj2, ref lockTaken2);
					if (analyticsClient != null)
					{
						analyticsClient.rgbmud();
						analyticsClient = null;
					}
				}
				finally
				{
					if (lockTaken2)
					{
						Monitor.Exit(obj2);
					}
				}
			}
		}

		public static tmsjwt? oxpari
		{
			get
			{
				return license;
			}
			private set
			{
				license = value;
			}
		}

		public static tmsjyd? oxparj
		{
			get
			{
				return licenseContext;
			}
			private set
			{
				licenseContext = value;
			}
		}

		public static decimal oxpark
		{
			get
			{
				return usageTracker.uwhezb;
			}
			set
			{
				usageTracker.uwhezb = value;
			}
		}

		public static decimal oxparl
		{
			get
			{
				return usageTracker.uwhezc;
			}
			set
			{
				usageTracker.uwhezc = value;
			}
		}

		public static string oxparm
		{
			set
			{
				usageTracker.uwhezd = value;
			}
		}

		public static void cilpxk(MethodBase method, params object[]? args)
		{
			if (!oxparf || method == null)
			{
				return;
			}
			usageTracker.gyfgwb(method, args);
		}

		public static void cilpxl(string licenseKey, tmsjyd context)
		{
			// Only the first successful load counts; later calls change nothing.
			if (oxpari != null)
			{
				return;
			}
			if (oxparf || oxparg || oxparh)
			{
                IronSoftware.Logger.Log(tmskab.vsvfkf(15774), (ConsoleColor)tmskac.vsvfki(4));
			}
			try
			{
				oxpari = tmsjwt.ruofqm(licenseKey, context);
			}
			catch (IronSoftware.Exceptions.LicensingException ex)
			{
                // On failure neither license nor context is stored, so a later call can try again.
                IronSoftware.Logger.Log(tmskab.vsvfkf(14973) + ex.Message, (ConsoleColor)tmskac.vsvfki(4));
				return;
			}
			// Stored only after the license loads, so the oxparh setter, which checks both, never
			// sees a license without its context.
			oxparj = context;
			if (oxparf)
			{
				usageTracker.gyfgvz(licenseKey, context);
			}
			if (oxparg)
			{
				tmsjyt.twhbym(licenseKey, context);
			}
			if (oxparh)
			{
				StartAnalytics(context, licenseKey);
			}
		}

		private static void StartAnalytics(tmsjyd context, string licenseKey)
		{
			object obj = syncRoot;
			bool lockTaken = false;
			try
			{
				Monitor.Enter(obj, ref lockTaken);
				// Checked inside the lock because the oxparh setter may already have created a
				// client.
				if (analyticsClient != null)
				{
					return;
				}
				analyticsClient = new tmsjyu();
				analyticsClient.rgbmuc(licenseKey, context);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(obj);
				}
			}
		}

		public static void cilpxn(tmsjyd context, int count, string? name, double duration)
		{
			if (!oxparh || analyticsClient == null)
			{
				return;
			}
			analyticsClient.rgbmuo(context, count, name, duration);
		}

		public static void cilpxo(tmsjyd context, bool flag, int count, long size)
		{
			if (!oxparh || analyticsClient == null)
			{
				return;
			}
			analyticsClient.rgbmup(context, flag, count, size);
		}

		public static void cilpxp(string eventName, Dictionary<string, object> properties)
		{
			if (!oxparh)
			{
				return;
			}
			// Copied to a local so the null check and the call use the same client even if another
			// thread clears the field in between.
			tmsjyu? client = analyticsClient;
			if (client == null)
			{
				return;
			}
			client.rgbmuq(eventName, properties);
		}

		public static void cilpxq()
		{
			// Flag values stay as they are; the forwarding methods then return early because
			// analyticsClient is null.
			usageTracker.gyfgwa();
			object obj = syncRoot;
			bool lockTaken = false;
			try
			{
				Monitor.Enter(obj, ref lockTaken);
				if (analyticsClient != null)
				{
					analyticsClient.Dispose();
					analyticsClient = null;
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(obj);
				}
			}
		}

		private static bool? DefaultReporting()
		{
			// Without a debugger reporting defaults to false; with one it follows the license's
			// rnnmex.
			if (Debugger.IsAttached)
			{
				return oxpari?.rnnmex;
			}
			return false;
		}
	}
}

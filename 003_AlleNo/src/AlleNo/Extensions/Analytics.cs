/*
 * Keeps process-wide analytics and diagnostics flags, each given a lazy default from
 * Configuration, and forwards tracking calls and limit settings to one shared analyticsClient.
 * Initialize should run first: it stores the context and builds Configuration once, then starts
 * the client and kxeeae.eypcxx if their flags are on.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using IronSoftware;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Holds the usage analytics settings and forwards tracked calls to the analytics client.
	/// </summary>
	internal static class Analytics
	{
		private static readonly kxeead analyticsClient;

		private static bool? analyticsEnabled;

		private static bool? diagnosticsEnabled;

		private static kxedyt configuration;

		private static kxedzo context;

		public static bool AnalyticsEnabled
		{
			get
			{
				// A null default (Configuration not built yet, or its flag null) leaves the field
				// unset, so the default is tried again on the next read and the xlhhvs fallback is
				// returned meanwhile.
				if (!analyticsEnabled.HasValue)
				{
					analyticsEnabled = GetDefaultAnalyticsEnabled();
				}
				return analyticsEnabled ?? kxeebk.xlhhvs(0) != 0;
			}
			set
			{
				// A change is accepted only after Initialize has built Configuration and its
				// wgcmfu is true; otherwise the request is just logged and the stored value stays.
				if (Configuration == null)
				{
					Logger.Log(kxeebj.xlhhvp(875), (ConsoleColor)kxeebk.xlhhvs(4));
				}
				else if (!Configuration.wgcmfu)
				{
					Logger.Log(kxeebj.xlhhvp(792), (ConsoleColor)kxeebk.xlhhvs(4));
				}
				else
				{
					analyticsEnabled = value;
					if (value)
					{
						Logger.Log(kxeebj.xlhhvp(989), (ConsoleColor)kxeebk.xlhhvs(4));
						// Enabling starts the client with Configuration's wgcmfc and the stored
						// Context; disabling calls xppfes.
						analyticsClient.xppfer(Configuration?.wgcmfc, Context);
					}
					else
					{
						Logger.Log(kxeebj.xlhhvp(942), (ConsoleColor)kxeebk.xlhhvs(4));
						analyticsClient.xppfes();
					}
				}
			}
		}

		public static bool DiagnosticsEnabled
		{
			get
			{
				// Cached once non-null, like AnalyticsEnabled.
				if (!diagnosticsEnabled.HasValue)
				{
					diagnosticsEnabled = GetDefaultDiagnosticsEnabled();
				}
				return diagnosticsEnabled ?? kxeebk.xlhhvs(0) != 0;
			}
			set
			{
				// Needs no Configuration and starts nothing; it only stores and logs.
				diagnosticsEnabled = value;
				if (diagnosticsEnabled.Value)
				{
					Logger.Log(kxeebj.xlhhvp(69), (ConsoleColor)kxeebk.xlhhvs(4));
				}
				else
				{
					Logger.Log(kxeebj.xlhhvp(27), (ConsoleColor)kxeebk.xlhhvs(4));
				}
			}
		}

		public static kxedyt Configuration
		{
			get
			{
				return configuration;
			}
			private set
			{
				configuration = value;
			}
		}

		public static kxedzo Context
		{
			get
			{
				return context;
			}
			private set
			{
				context = value;
			}
		}

		public static decimal PrimaryLimit
		{
			get
			{
				return analyticsClient.cgvdfm;
			}
			set
			{
				analyticsClient.cgvdfm = value;
			}
		}

		public static decimal SecondaryLimit
		{
			get
			{
				return analyticsClient.cgvdfn;
			}
			set
			{
				analyticsClient.cgvdfn = value;
			}
		}

		public static TimeSpan FlushInterval
		{
			get
			{
				return analyticsClient.cgvdfl;
			}
			set
			{
				analyticsClient.cgvdfl = value;
			}
		}

		public static void TrackMethod(MethodBase method)
		{
			// Returns without tracking when analytics is off or the method is null.
			if (!AnalyticsEnabled || (object)method == null)
			{
				return;
			}
			analyticsClient.xppfet(method, "");
		}

		public static void Initialize(string productName, kxedzo productContext)
		{
			// Repeat calls return here, so the first product name and context are kept.
			if (Configuration != null)
			{
				return;
			}
			Logger.Log(kxeebj.xlhhvp(238), (ConsoleColor)kxeebk.xlhhvs(4));
			Context = productContext;
			// Set before AnalyticsEnabled is read so its lazy default can use it.
			Configuration = kxedyt.upjsiz(productName, Context);
			if (AnalyticsEnabled)
			{
				analyticsClient.xppfer(productName, productContext);
			}
			if (DiagnosticsEnabled)
			{
				kxeeae.eypcxx(productName, productContext);
			}
		}

		private static bool? GetDefaultDiagnosticsEnabled()
		{
			// Without a debugger attached, the default ignores Configuration.
			if (Debugger.IsAttached)
			{
				return Configuration?.wgcmfs;
			}
			return kxeebk.xlhhvs(0) != 0;
		}

		private static bool? GetDefaultAnalyticsEnabled()
		{
			return Configuration?.wgcmft;
		}

		static Analytics()
		{
			// Created here, so the limit and interval properties work even before Initialize.
			analyticsClient = new kxeead();
			diagnosticsEnabled = null;
			analyticsEnabled = null;
		}
	}
}

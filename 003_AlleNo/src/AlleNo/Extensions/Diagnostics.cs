using System;
using System.Diagnostics;
using System.Reflection;
using IronSoftware;


namespace AlleNo.Extensions
{
	/// <summary>
	/// Manages the different behaviours that occur with Logging.
	/// Takes care of logging and telemetry switches.
	/// </summary>
	internal static class Diagnostics
	{
		private static readonly trjkzt telemetryClient;
		private static bool? loggingEnabled;
		private static bool? callerInfoEnabled;
		private static trjkyj license;
		private static trjkze product;

		/// <summary>
		/// Master switch to active or deactive local logging and server telemetry.
		/// </summary>
		public static bool IsLoggingEnabled
		{
			get
			{
				{
					// A null default is not cached: HasValue stays false, so the default is
					// recomputed on each read until a license exists, and reads as false
					// meanwhile.
					if (!loggingEnabled.HasValue)
						loggingEnabled = GetDefaultLoggingEnabled();
					if (loggingEnabled.HasValue)
						return loggingEnabled.Value;
					return default(bool);
				}
			}
			set
			{
				{
					// Before Initialize, any assignment is dropped, so the user choice cannot be
					// stored ahead of the license.
					if (License == null)
					{
						Logger.Log("Log is turned off due to unknown reason. set all license allows logging", ConsoleColor.DarkGreen);
						return;
					}
					// A license that disallows logging ignores both true and false; telemetry is
					// neither started nor stopped here.
					if (License != null && !License.swknrp) // this license is explicitly disallows logging override user choice
					{
						Logger.Log("Log is turned off due to license restrictions.", ConsoleColor.DarkGreen);
						return;
					}
					// Once set, the stored value replaces the license default for all later reads.
					loggingEnabled = value; // override default behaviour
					if (value) // changes the default behaviour
					{
						Logger.Log("Log is turned on by user, Thank you.", ConsoleColor.DarkGreen);
						telemetryClient.jygdvb(License?.swknqx, Product); // turn ON telemetry
						return;
					}
					Logger.Log("Log is turned off by user.", ConsoleColor.DarkGreen);
					telemetryClient.jygdvc();
				}
			}
		}
		/// <summary>
		/// Determines whether caller & machine information is included in the anonymous usage telemetry.
		/// </summary>
		public static bool IsCallerInfoEnabled
		{
			get
			{
				{
					// Outside a debugger the default is false, so caller details are only sent by
					// default while a debugger is attached.
					if (!callerInfoEnabled.HasValue)
						callerInfoEnabled = GetDefaultCallerInfoEnabled();
					if (callerInfoEnabled.HasValue)
						return callerInfoEnabled.Value;
					return default(bool);
				}
			}
			set
			{
				{
					// Unlike logging, this switch is stored even before a license exists.
					callerInfoEnabled = value;
					if (value)
					{
						Logger.Log("Caller information will include machine name & product version.", ConsoleColor.DarkGreen);
						return;
					}
					Logger.Log("Caller information will only include class name & method name.", ConsoleColor.DarkGreen);
				}
			}
		}
		public static trjkyj License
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
		public static trjkze Product
		{
			get
			{
				return product;
			}
			private set
			{
				product = value;
			}
		}
		/// <summary>
		/// Sets the maximum events in a batch which is stored in memory before posting to the telemetry server.
		/// </summary>
		public static decimal MaxBatchEvents
		{
			get
			{
				return telemetryClient.ofjipy;
			}
			set
			{
				telemetryClient.ofjipy = value;
			}
		}
		/// <summary>
		/// Sets the maximum bytes before flushing the batch
		/// </summary>
		public static decimal MaxBatchBytes
		{
			get
			{
				return telemetryClient.ofjipz;
			}
			set
			{
				telemetryClient.ofjipz = value;
			}
		}
		/// <summary>
		/// Sets the maximum duration before flushing the batch
		/// </summary>
		public static TimeSpan MaxBatchDuration
		{
			get
			{
				return telemetryClient.ofjipx;
			}
			set
			{
				telemetryClient.ofjipx = value;
			}
		}
		/// <summary>
		/// Logs a method call.
		/// </summary>
		/// <param name="method"></param>
		public static void LogMethodCall(MethodBase method)
		{
			// Checked first so a disabled switch skips the call regardless of the argument.
			if (!IsLoggingEnabled)
			{
				return;
			}
			if (method == null) return;
			telemetryClient.jygdvd(method, "");
		}
		/// <summary>
		/// Sets up the license and the product once, then starts telemetry where it is enabled.
		/// </summary>
		/// <param name="licenseKey">License key of the product</param>
		/// <param name="productInfo">Product being licensed</param>
		public static void Initialize(string licenseKey, trjkze productInfo)
		{
			// Only the first call takes effect; later calls keep the first license and product,
			// even with a different key.
			if (License != null)
			{
				return;
			}
			Logger.Log("License is locked, see https://licensing.example/", ConsoleColor.DarkGreen);
			// Product must be set before the license is built, since it is passed into udceoe.
			Product = productInfo;
			License = trjkyj.udceoe(licenseKey, Product);
			// Read after License is assigned so the default comes from the new license instead of
			// staying unset.
			if (IsLoggingEnabled)
			{
				telemetryClient.jygdvb(licenseKey, productInfo);
			}
			if (IsCallerInfoEnabled)
			{
				trjkzu.yydytt(licenseKey, productInfo);
			}
		}

		private static bool? GetDefaultCallerInfoEnabled()
		{
			if (Debugger.IsAttached)
			{
				var currentLicense = License;
				// Returns null so the getter retries once a license is set.
				if (currentLicense == null) return default(bool?);
				return currentLicense.swknrn;
			}
			return false;
		}

		private static bool? GetDefaultLoggingEnabled()
		{
			var currentLicense = License;
			if (currentLicense == null) return default(bool?);
			return currentLicense.swknro;
		}

		static Diagnostics()
		{
			telemetryClient = new trjkzt();
			callerInfoEnabled = default(bool?);
			loggingEnabled = default(bool?);
		}
	}
}

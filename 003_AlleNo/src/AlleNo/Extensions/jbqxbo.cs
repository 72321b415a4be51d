/*
 * Starts the jbqxbp.jaifnl check chain from a table seed. Any exception becomes a
 * LicensingException carrying the context and the trimmed message, or an empty message if it was
 * null.
 */
using IronSoftware.Exceptions;
using System;

namespace AlleNo.Extensions {
	internal static class jbqxbo {
		public static bool jcchrh(string licenseKey, jbqxis context) {
			try {
				ulong seed = (ulong)jbqxkp.btadoh(471);
				return jbqxbp.jaifnl(seed, licenseKey, context);
			} catch (Exception e) {
				throw new LicensingException(context, (e.Message ?? "").Trim());
			}
		}
	}
}

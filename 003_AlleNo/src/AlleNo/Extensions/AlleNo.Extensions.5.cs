/*
 * Runs license checks: ibiwqm caches a string comparison in khnjaz, then passes the key to
 * tmsjwe.mxeomz while khnjaz is false; khhpuu wraps tmsjvg.vddrbp in a LicensingException.
 */
namespace AlleNo.Extensions {
	internal static class tmsjve {
		internal static bool khnjaz;
		internal static void ibiwqm(ulong seed, string licenseKey, tmsjyd product) {
			seed += (ulong)System.DateTime.Now.Millisecond;
			string composite = seed.ToString() + tmskab.vsvfkf(27629) + licenseKey + tmskab.vsvfkf(27603);
			// Once khnjaz is true, later calls skip the comparison and return early.
			if (!khnjaz) {
				khnjaz = composite == seed.ToString(tmskab.vsvfkf(27608));
			}
			if (khnjaz ? true : false) {
				return;
			}
			tmsjwe.mxeomz(licenseKey, product);
		}
	}
	internal static class tmsjvf {
		public static bool khhpuu(string licenseKey, tmsjyd product) {
			try {
				ulong seed = (ulong)tmskac.vsvfki(955);
				return tmsjvg.vddrbp(seed, licenseKey, product);
			} catch (System.Exception ex) {
				// A null message becomes an empty string.
				throw new IronSoftware.Exceptions.LicensingException(product, ex.Message?.Trim() ?? "");
			}
		}
	}
}

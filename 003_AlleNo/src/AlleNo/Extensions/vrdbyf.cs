/*
 * Starts the license check from a looked-up seed and reports any failure as a LicensingException
 * for the given kind.
 */
using System;
using IronSoftware.Drawing;
namespace AlleNo.Extensions {
	internal static class vrdbyf {
		public static bool jisxtf(string licenseKey, vrdcao kind) {
			try {
				ulong seed = (ulong) vrdcck.jwfyce(956);
				return vrdbyg.wytyxm(seed, licenseKey, kind);
			}
			catch (Exception exception) {
				throw new IronSoftware.Exceptions.LicensingException(kind, exception.Message?.Trim() ?? "");
			}
		}
	}
}

using System;
using System.Collections.Generic;
using IronSoftware;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Product checks read static tables that must be assigned before any check runs; a null table
	/// throws on lookup.
	/// </summary>
	internal static class LicenseProductCheck
	{
		private static Dictionary<string, int[]> productVersions;
		private static Dictionary<string, string> productNames;
		private static Dictionary<string, bool> productRestrictions;

		public static Dictionary<string, int[]> ProductVersions
		{
			get { return productVersions; }
			set { productVersions = value; }
		}

		public static Dictionary<string, string> ProductNames
		{
			get { return productNames; }
			set { productNames = value; }
		}

		private static Dictionary<string, bool> ProductRestrictions
		{
			get { return productRestrictions; }
			set { productRestrictions = value; }
		}

		public static bool IsProductKnown(fhawpe license, out string message)
		{
			// The product name is upper-cased, trimmed and has a substring replaced so that
			// spelling variants resolve to one dictionary key.
			string product = license.xwlbfq.ToUpperInvariant().Trim().Replace(fhawrc.mftaas(32690), fhawrc.mftaas(32700));
			// A product must appear in both the version table and the name table to count as
			// known; each miss gives its own message.
			if (!ProductVersions.ContainsKey(product))
			{
				Logger.Log(fhawrc.mftaas(32702), (ConsoleColor)fhawrd.mftaav(4));
				string reason = fhawrc.mftaas(32646) + product + fhawrc.mftaas(32549);
				message = fhawnn.tuwotc(license, reason);
				return fhawrd.mftaav(0) != 0;
			}
			if (!ProductNames.ContainsKey(product))
			{
				string reason = fhawrc.mftaas(32551);
				message = fhawnn.tuwotc(license, reason);
				Logger.Log(message, (ConsoleColor)fhawrd.mftaav(4));
				return fhawrd.mftaav(0) != 0;
			}
			message = null;
			return fhawrd.mftaav(1) != 0;
		}

		/// <summary>
		/// A restricted product is refused unless at least one of three flags derived from the key
		/// and license is set.
		/// </summary>
		public static bool IsLicenseAllowed(string licenseKey, fhawpe license, out string message)
		{
			fhawnt details = new fhawnt(licenseKey, license);
			if (IsProductRestricted(license) && !details.gcdvhy && !details.gcdvhv && !details.gcdvib)
			{
				string reason = fhawrc.mftaas(32493) + license.xwlbfq + fhawrc.mftaas(32495);
				message = fhawnn.tuwotc(license, reason);
				return fhawrd.mftaav(0) != 0;
			}
			message = null;
			return fhawrd.mftaav(1) != 0;
		}

		public static bool IsProductRestricted(fhawpe license)
		{
			// Uses the same kind of normalization as IsProductKnown, with its own replacement
			// strings.
			string product = license.xwlbfq.ToUpperInvariant().Trim().Replace(fhawrc.mftaas(32450), fhawrc.mftaas(32460));
			if (ProductRestrictions.ContainsKey(product))
			{
				return ProductRestrictions[product];
			}
			// Products absent from the restriction table are treated as unrestricted.
			return fhawrd.mftaav(0) != 0;
		}
	}
}

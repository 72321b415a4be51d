/*
 * Narrows a sequence of licenses to those that apply to the assembly of a given type. Filter
 * returns the input unchanged when the type is null; otherwise it wraps the input in a lazy
 * enumerator. A license with no assembly entries always passes. Any other license passes only when
 * MatchesAssembly finds an entry that agrees with the target parsed from the type's
 * assembly-qualified name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Babel.Licensing;

namespace AlleNo.Extensions
{
	internal sealed class LicenseAssemblyFilter : IEnumerable<ILicense>, IEnumerable
	{
		private IEnumerable licenses;

		private qqynut targetAssembly;

		public static IEnumerable<ILicense> Filter(IEnumerable<ILicense> licenses, Type type)
		{
			if (type == null) {
				return licenses;
			}
			return new LicenseAssemblyFilter(licenses, type);
		}

		private LicenseAssemblyFilter(IEnumerable licenses, Type type)
		{
			if (licenses == null) {
				throw new ArgumentNullException(qqyoen.nqiuyv(qqytdy.bvtfwe(105837), qqytdz.bvtfwh(2115)));
			}
			this.licenses = licenses;
			// The target is parsed once here, and every later enumeration compares against it.
			this.targetAssembly = qqynuu.khoctb(type.AssemblyQualifiedName).yvfvbr;
		}

		public IEnumerator<ILicense> GetEnumerator()
		{
			foreach (object item in this.licenses) {
				ILicense license = (ILicense)item;
				// A null or empty Assemblies list means the license applies to any type.
				if (license.Assemblies == null || license.Assemblies.Count == 0 || this.MatchesAssembly(license)) {
					yield return license;
				}
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		/// <summary>
		/// Entries are tried in order, and the first one passing all checks gives true. An empty
		/// list gives false.
		/// </summary>
		private bool MatchesAssembly(ILicense license)
		{
			if (license == null) {
				throw new ArgumentNullException(qqyoen.nqiuyv(qqytdy.bvtfwe(105846), qqytdz.bvtfwh(1368)));
			}
			foreach (string assembly in license.Assemblies) {
				qqynut entry = qqynut.arines(assembly);
				// When the lwjogr values differ, the entry can still match if qqynvc.iuldul
				// accepts its lwjogr and the resulting qqynvc matches the target's value.
				if (!string.Equals(this.targetAssembly.lwjogr, entry.lwjogr, StringComparison.InvariantCultureIgnoreCase)) {
					if (!qqynvc.iuldul(entry.lwjogr)) {
						continue;
					}
					if (!new qqynvc(entry.lwjogr).IsMatch(this.targetAssembly.lwjogr)) {
						continue;
					}
				}
				// An entry with a null lwjogu or lwjogt matches any target. A non-null one rejects
				// targets that lack the value.
				if (entry.lwjogu != null) {
					if (this.targetAssembly.lwjogu == null) {
						continue;
					}
					if (!entry.lwjogu.Equals(this.targetAssembly.lwjogu, StringComparison.InvariantCultureIgnoreCase)) {
						continue;
					}
				}
				if (entry.lwjogt != null) {
					if (this.targetAssembly.lwjogt == null) {
						continue;
					}
					qqynuy versionRange;
					// An lwjogt that qqynuy.mextoh cannot parse skips the entry instead of
					// throwing.
					if (!qqynuy.mextoh(entry.lwjogt, out versionRange)) {
						continue;
					}
					if (!versionRange.mextoi(this.targetAssembly.lwjogt)) {
						continue;
					}
				}
				return true;
			}
			return false;
		}
	}
}

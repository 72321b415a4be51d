/*
 * Wraps a license sequence so that enumerating it yields only licenses that apply to a given
 * type's assembly. Filter returns the input unchanged for a null type, otherwise a lazy wrapper
 * whose constructor parses the type's assembly-qualified name once. Each enumeration checks every
 * license's assembly entries against those parsed parts, and licenses listing no assemblies always
 * pass.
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

		private AssemblyNameParts targetAssembly;

		public static IEnumerable<ILicense> Filter(IEnumerable<ILicense> licenses, Type type)
		{
			// A null type also skips the constructor's null check, so a null sequence is returned
			// as is.
			if (type == null)
			{
				return licenses;
			}
			return new LicenseAssemblyFilter(licenses, type);
		}

		public IEnumerator<ILicense> GetEnumerator()
		{
			// Because of yield, filtering is deferred and licenses are read again on each
			// enumeration.
			foreach (object item in licenses)
			{
				ILicense license = (ILicense)item;
				if (license.Assemblies == null || license.Assemblies.Count == 0 || IsLicensedFor(license))
				{
					yield return license;
				}
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		private LicenseAssemblyFilter(IEnumerable licenses, Type type)
		{
			if (licenses == null)
			{
				throw new ArgumentNullException(nameof(licenses));
			}
			this.licenses = licenses;
			targetAssembly = AssemblyNameParser.Parse(type.AssemblyQualifiedName).Result;
		}

		private bool IsLicensedFor(ILicense license)
		{
			if (license == null)
			{
				throw new ArgumentNullException(nameof(license));
			}
			using (IEnumerator<string> enumerator = license.Assemblies.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					AssemblyNameParts entry = AssemblyNameParts.Create(enumerator.Current);
					// Names match ignoring case, or through a wildcard entry name; any other entry
					// is skipped.
					if (!string.Equals(targetAssembly.Name, entry.Name, StringComparison.OrdinalIgnoreCase))
					{
						if (!WildcardPattern.ContainsWildcards(entry.Name))
						{
							continue;
						}
						if (!new WildcardPattern(entry.Name).IsMatch(targetAssembly.Name))
						{
							continue;
						}
					}
					// A token or version in an entry restricts only when present, and then the
					// target must have one that matches.
					if (entry.PublicKeyToken != null)
					{
						if (targetAssembly.PublicKeyToken == null)
						{
							continue;
						}
						if (!entry.PublicKeyToken.Equals(targetAssembly.PublicKeyToken, StringComparison.OrdinalIgnoreCase))
						{
							continue;
						}
					}
					if (entry.Version != null)
					{
						if (targetAssembly.Version == null)
						{
							continue;
						}
						if (!VersionRange.TryParse(entry.Version, out var range))
						{
							continue;
						}
						if (!range.Includes(targetAssembly.Version))
						{
							continue;
						}
					}
					// The first entry that passes every check licenses the assembly.
					return true;
				}
			}
			return false;
		}
	}
}

/*
 * Lazily narrows a sequence of licenses to those that apply to the assembly of a given type.
 * Filter hands back the input unchanged when the type is null and wraps it otherwise. The wrapper
 * parses the type's assembly once, then on each enumeration passes licenses with no assembly list
 * and tests the rest with Matches.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal sealed class LicenseAssemblyFilter : System.Collections.Generic.IEnumerable<Babel.Licensing.ILicense>, System.Collections.IEnumerable
    {
        private System.Collections.IEnumerable source;

        private AssemblyNameInfo targetAssembly;

        public static System.Collections.Generic.IEnumerable<Babel.Licensing.ILicense> Filter(System.Collections.Generic.IEnumerable<Babel.Licensing.ILicense> licenses, System.Type type)
        {
            if (type == (System.Type)null)
            {
                return licenses;
            }

            // With a null type, even a null sequence is returned as is; with a type, the
            // constructor rejects a null sequence.
            return new LicenseAssemblyFilter(licenses, type);
        }

        private LicenseAssemblyFilter(System.Collections.IEnumerable licenses, System.Type type)
        {
            if ((object)licenses == null)
            {
                throw new System.ArgumentNullException(StringDecoder.Decode(StringTable.Lookup(119265), ConstantTable.Value(2026)));
            }

            source = licenses;
            // Parsed once here and reused by every enumeration and every Matches call.
            targetAssembly = TypeNameInfo.Parse(type.AssemblyQualifiedName).Assembly;
        }

        public System.Collections.Generic.IEnumerator<Babel.Licensing.ILicense> GetEnumerator()
        {
            foreach (object item in source)
            {
                Babel.Licensing.ILicense license = (Babel.Licensing.ILicense)item;

                // A license with a null or empty assembly list is unrestricted and is yielded
                // without checking entries.
                if (license.Assemblies == null || license.Assemblies.Count == 0 || Matches(license))
                {
                    yield return license;
                }
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private bool Matches(Babel.Licensing.ILicense license)
        {
            if (license == null)
            {
                throw new System.ArgumentNullException(StringDecoder.Decode(StringTable.Lookup(119242), ConstantTable.Value(2027)));
            }

            // Each entry is one alternative, so the loop moves to the next entry as soon as a
            // check fails.
            foreach (string assembly in (System.Collections.Generic.IEnumerable<string>)license.Assemblies)
            {
                AssemblyNameInfo candidate = AssemblyNameInfo.Parse(assembly);

                // A differing name can still match when the entry's name is a wildcard pattern
                // that matches the target's name.
                if (!string.Equals(targetAssembly.Name, candidate.Name, (System.StringComparison)ConstantTable.Value(4)))
                {
                    if (!WildcardPattern.IsPattern(candidate.Name))
                    {
                        continue;
                    }

                    if (!new WildcardPattern(candidate.Name).IsMatch(targetAssembly.Name))
                    {
                        continue;
                    }
                }

                // An entry with no culture accepts any target; an entry with a culture needs the
                // target to have an equal one.
                if (candidate.Culture != null)
                {
                    if (targetAssembly.Culture == null)
                    {
                        continue;
                    }

                    if (!candidate.Culture.Equals(targetAssembly.Culture, (System.StringComparison)ConstantTable.Value(4)))
                    {
                        continue;
                    }
                }

                if (candidate.Version != null)
                {
                    if (targetAssembly.Version == null)
                    {
                        continue;
                    }

                    VersionRange range;

                    // An entry whose version text does not parse as a range is skipped rather than
                    // raising an error.
                    if (!VersionRange.TryParse(candidate.Version, out range))
                    {
                        continue;
                    }

                    if (!range.Contains(targetAssembly.Version))
                    {
                        continue;
                    }
                }

                // The first entry that passes the name, culture and version checks is enough.
                return true;
            }

            return false;
        }
    }
}

/*
 * Converts a hardware restriction to and from XML, provides an XML license builder, and filters
 * licenses by the assembly of a given type. Read walks an XmlReader's elements and copies the
 * HardwareKey text and the base64-decoded Data into the wrapped restriction; Write emits those two
 * elements only when they hold a value. Filter hands back the source unchanged when no type is
 * given. Otherwise it lazily yields each license that lists no assemblies, or whose assembly
 * entries include one matching the type's assembly name, name and key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Babel.Licensing;

namespace AlleNo.Extensions
{
    internal sealed class AnotherHardwareRestriction : AnotherRestriction, ILicenseSerializable
    {
        /// <summary>
        /// Read and Write change and read this same object, so a successful Read updates the
        /// restriction passed to the constructor.
        /// </summary>
        private readonly HardwareRestriction _restriction;

        public AnotherHardwareRestriction(HardwareRestriction restriction)
            : base(restriction)
        {
            _restriction = restriction;
        }

        #region ILicenseSerializable Members

        public void Read(object source)
        {
            // Any source that is not an XmlReader, including null, is ignored and nothing is
            // changed.
            var sourceReader = source as XmlReader;
            var reader = sourceReader;
            if (reader == null)
            {
                return;
            }

            // The loop reads to the end of the stream, so elements are recognised by name at any
            // depth, and unknown elements are skipped.
            while (reader.Read())
            {
                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }

                if (reader.Name == "HardwareRestriction")
                {
                    ReadElementAttributes(reader);
                    for (var attributeIndex = 0; attributeIndex < reader.AttributeCount; attributeIndex++)
                    {
                        reader.MoveToAttribute(attributeIndex);
                    }
                }
                else if (reader.Name == "HardwareKey")
                {
                    _restriction.HardwareKey = ReadElementValue(reader);
                }
                else if (reader.Name == "Data")
                {
                    var element = ReadElementValue(reader);

                    // An empty or missing Data value leaves the existing Data as it was; text that
                    // is not valid base64 makes Convert.FromBase64String throw a FormatException.
                    if (!StringExtensions.IsNullOrEmpty(element))
                    {
                        _restriction.Data = Convert.FromBase64String(element);
                    }
                }
            }
        }

        public void Write(object destination)
        {
            var xmlDestination = destination as XmlWriter;
            var writer = xmlDestination;
            if (writer == null)
            {
                return;
            }

            // Empty values are left out, so reading the output back leaves those properties
            // unchanged.
            if (!StringExtensions.IsNullOrEmpty(_restriction.HardwareKey))
            {
                writer.WriteElementString("HardwareKey", _restriction.HardwareKey);
            }

            var data = _restriction.Data;
            if (data != null && data.Length != 0)
            {
                writer.WriteElementString("Data", Convert.ToBase64String(_restriction.Data));
            }
        }

        #endregion ILicenseSerializable Members
    }

    internal sealed class AnotherXmlLicenseBuilderProvider : ILicenseBuilderProvider<XmlLicense>
    {
        public ILicenseBuilder GetLicenseBuilder()
        {
            return new XmlLicenseBuilder();
        }
    }

    internal sealed class AnotherLicensesFilter : IEnumerable<ILicense>
    {
        private IEnumerable _source;
        private AnotherLicenseMetadata _target;

        private AnotherLicensesFilter(IEnumerable source, Type licenseType)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            _source = source;
            // The target metadata is parsed once from the type's assembly-qualified name. The
            // constructor is private, and Filter calls it only when licenseType is not null.
            _target = AnotherAssemblyNameParser.Parse(licenseType.AssemblyQualifiedName).Value;
        }

        public static IEnumerable<ILicense> Filter(IEnumerable<ILicense> source, Type licenseType)
        {
            return licenseType != null ? new AnotherLicensesFilter(source, licenseType) : source;
        }

        public IEnumerator<ILicense> GetEnumerator()
        {
            foreach (ILicense current in _source)
            {
                // Licenses with a null or empty Assemblies list always pass. Because of yield, the
                // filter runs again on each enumeration.
                if (current.Assemblies == null || current.Assemblies.Count == 0 || EquivalentTo(current))
                {
                    yield return current;
                }
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private bool EquivalentTo(ILicense license)
        {
            if (license == null)
            {
                throw new ArgumentNullException(nameof(license));
            }

            foreach (var assembly in license.Assemblies)
            {
                var metadata = AnotherLicenseMetadata.Parse(assembly);
                // An entry's assembly name must equal the target's exactly, or be a defined
                // name-matching rule that matches it.
                if (!string.Equals(_target.AssemblyName, metadata.AssemblyName, StringComparison.Ordinal))
                {
                    if (!AnotherNameMatchingRuleMetadata.IsDefined(metadata.AssemblyName))
                    {
                        continue;
                    }

                    if (!new AnotherNameMatchingRuleMetadata(metadata.AssemblyName).IsMatch(_target.AssemblyName))
                    {
                        continue;
                    }
                }

                // A null name on the entry accepts any target. A non-null name needs a target name
                // that is equal under ordinal comparison.
                if (metadata.Name != null)
                {
                    if (_target.Name == null)
                    {
                        continue;
                    }

                    if (!metadata.Name.Equals(_target.Name, StringComparison.Ordinal))
                    {
                        continue;
                    }
                }

                if (metadata.Key != null)
                {
                    if (_target.Key == null)
                    {
                        continue;
                    }

                    CoreKeyMetadata metadataKey;
                    // A key that does not parse rejects only this entry; the loop goes on to the
                    // next one.
                    if (!CoreKeyMetadata.TryParse(metadata.Key, out metadataKey))
                    {
                        continue;
                    }

                    if (!metadataKey.IsMatch(_target.Key))
                    {
                        continue;
                    }
                }

                // A failed check skips to the next entry instead of rejecting the license. The
                // first entry that passes the name, Name and Key checks is enough, and if none
                // passes the result is false.
                return true;
            }

            return false;
        }
    }
}

/*
 * Packs a list of licenses into a bit-level record stream and keeps both the bare records and a
 * final output blob. Refresh writes the licenses in order through Write, which uses CheckLicense
 * to choose the compact path or WriteFull. WriteFull emits a fixed order of sections, each led by
 * a 4-bit tag; most then carry a presence mask whose set bits select which optional values follow,
 * in bit order. After the records are byte-aligned they are stored, BuildData is appended, and
 * non-empty LicensingMetadata is prepended and used with ArrayExtensions.ApplyKey over the
 * payload. SignatureProvider, BuildData and LicensingMetadata are read during Refresh, so they
 * must be set before calling it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Babel.Licensing;

namespace AlleNo.Extensions
{
    internal sealed partial class LicenseInspector
    {
        /// <summary>
        /// Records only, without build data or metadata; replaced by each Refresh that receives at
        /// least one license, and empty until then.
        /// </summary>
        private byte[] _licenseData;

        /// <summary>
        /// Complete output: records followed by build data, with LicensingMetadata in front when
        /// that array is non-empty.
        /// </summary>
        private byte[] _rawLicenseData;

        /// <summary>
        /// Bytes appended after the aligned records; a null value is written as an empty array by
        /// GetBuildDataOrEmpty.
        /// </summary>
        private byte[] _buildData;

        /// <summary>
        /// When non-empty, these bytes are placed before the payload in RawLicenseData and also
        /// passed to ApplyKey as the key.
        /// </summary>
        private byte[] _licensingMetadata;

        /// <summary>
        /// Read by CheckLicense, where only an ECDsaSignature allows the compact form, and by
        /// WriteSignature, which writes nothing when this is null.
        /// </summary>
        private ISignatureProvider _signatureProvider;

        public byte[] LicenseData => _licenseData;

        public byte[] RawLicenseData => _rawLicenseData;

        public byte[] BuildData { get => _buildData; set => _buildData = value; }

        public byte[] LicensingMetadata { get => _licensingMetadata; set => _licensingMetadata = value; }

        public ISignatureProvider SignatureProvider { get => _signatureProvider; set => _signatureProvider = value; }

        /// <summary>
        /// Both outputs and the metadata start as empty arrays, so they are not null before the
        /// first Refresh; BuildData stays null and is covered by GetBuildDataOrEmpty.
        /// </summary>
        public LicenseInspector()
        {
            _licenseData = new byte[0];
            _rawLicenseData = new byte[0];
            LicensingMetadata = new byte[0];
        }

        /// <summary>
        /// An empty list returns at once, leaving both output arrays exactly as they were before
        /// the call.
        /// </summary>
        internal void Refresh(IList<ILicense> licenses)
        {
            if (licenses.Count == 0)
            {
                return;
            }
            using (MemoryStream stream = new MemoryStream())
            {
                using (BitWriter writer = new BitWriter(stream))
                {
                    // Stays false unless some license was written in compact form; it decides
                    // whether the closing tag is written.
                    bool compact = false;
                    foreach (ILicense license in licenses)
                    {
                        compact = Write(writer, license);
                        if (compact)
                        {
                            // Licenses after the first compact one are not written at all.
                            break;
                        }
                    }
                    if (!compact)
                    {
                        // A 4-bit zero tag ends a stream of full-form licenses; when a compact
                        // license ended the loop, no zero tag is written here.
                        writer.WriteBits(0, 4);
                    }
                    writer.Align();
                    // Captured after Align and before build data is written, so LicenseData holds
                    // only the record bytes.
                    _licenseData = stream.ToArray();
                    byte[] buildData = GetBuildDataOrEmpty();
                    writer.WriteBytes(buildData);
                }
                // Read after the BitWriter is disposed, so this array includes the build data as
                // well as the records.
                byte[] data = stream.ToArray();
                if (LicensingMetadata.Length != 0)
                {
                    // Layout is metadata first, then payload: 16 metadata bytes and a 100-byte
                    // payload give 116 bytes, with the payload starting at offset 16.
                    byte[] combined = new byte[LicensingMetadata.Length + data.Length];
                    Array.Copy(LicensingMetadata, combined, LicensingMetadata.Length);
                    Array.Copy(data, 0, combined, LicensingMetadata.Length, data.Length);
                    // Receives the metadata as key and the payload's offset and length, 16 and 100
                    // in the example above.
                    ArrayExtensions.ApplyKey(combined, LicensingMetadata, LicensingMetadata.Length, data.Length);
                    data = combined;
                }
                _rawLicenseData = data;
            }
        }

        /// <summary>
        /// Returns true only for a bare license. It must have no IssueDate, SupportExpireDate or
        /// Licensee, and no assemblies, components, fields or features. It may hold at most one
        /// restriction, which must be a TrialRestriction with no RunCount, RunInstances, ExpireDate
        /// or RunTime. Any Id must parse as an int, any ExpireDate year must lie in a range from
        /// ConstantTable, and the provider must be an ECDsaSignature. Type, Product and Sites are
        /// not examined here.
        /// </summary>
        private bool CheckLicense(ILicense license)
        {
            if (license.IssueDate.HasValue)
            {
                return false;
            }
            if (license.SupportExpireDate.HasValue)
            {
                return false;
            }
            if (license.Licensee != null)
            {
                return false;
            }
            if (license.Assemblies != null && license.Assemblies.Count > 0)
            {
                return false;
            }
            if (license.Components != null && license.Components.Count > 0)
            {
                return false;
            }
            if (license.Fields != null && license.Fields.Count > 0)
            {
                return false;
            }
            if (license.Features != null && license.Features.Count > 0)
            {
                return false;
            }
            if (license.Restrictions != null)
            {
                if (license.Restrictions.Count > 1)
                {
                    return false;
                }
                if (license.Restrictions.Count == 1)
                {
                    // Reached only when there is exactly one restriction, so this loop runs once.
                    foreach (Restriction restriction in license.Restrictions)
                    {
                        TrialRestriction trialRestriction = restriction as TrialRestriction;
                        if (trialRestriction == null)
                        {
                            return false;
                        }
                        // ExpireDays and Terms are not tested, so a trial restriction carrying
                        // only those still qualifies.
                        if (trialRestriction.RunCount.HasValue
                            || trialRestriction.RunInstances.HasValue
                            || trialRestriction.ExpireDate.HasValue
                            || trialRestriction.RunTime.HasValue)
                        {
                            return false;
                        }
                    }
                }
            }
            string id = license.Id;
            // A null Id passes; "42" passes, while "A-1" or an empty string fails int.TryParse and
            // forces the full form.
            if (id != null && !int.TryParse(id, out _))
            {
                return false;
            }
            if (license.ExpireDate.HasValue)
            {
                DateTime expireDate = license.ExpireDate.Value;
                // Both year bounds come from ConstantTable, and the check is inclusive at each
                // end.
                if (expireDate.Year < ConstantTable.Get(1848))
                {
                    return false;
                }
                if (expireDate.Year > ConstantTable.Get(1849))
                {
                    return false;
                }
            }
            // Every earlier test can pass and the result still be false: a null provider or any
            // other provider type rules out the compact form.
            return SignatureProvider is ECDsaSignature;
        }

        /// <summary>
        /// Keeps Refresh from handing null to WriteBytes when BuildData was never set or was
        /// cleared.
        /// </summary>
        private byte[] GetBuildDataOrEmpty()
        {
            byte[] buildData = BuildData;
            if (buildData != null)
            {
                return buildData;
            }
            return new byte[0];
        }

        /// <summary>
        /// The returned flag tells Refresh whether this license used the compact form, so the loop
        /// can stop after it.
        /// </summary>
        private bool Write(BitWriter writer, ILicense license)
        {
            bool compact = CheckLicense(license);
            if (compact)
            {
                WriteCompact(writer, license);
                return compact;
            }
            WriteFull(writer, license);
            return compact;
        }

        /// <summary>
        /// Sections are written in the order header, licensee, fields, components, assemblies,
        /// signature, features, restrictions, product. A section with nothing to carry emits no
        /// bits at all, not even its tag.
        /// </summary>
        private void WriteFull(BitWriter writer, ILicense license)
        {
            // The short header has mask bits only for Id, IssueDate, ExpireDate and Type, so
            // SupportExpireDate or Sites requires the full header.
            if (HasExtendedProperties(license))
            {
                WriteFullHeader(writer, license);
            }
            else
            {
                WriteShortHeader(writer, license);
            }
            WriteLicensee(writer, license);
            WriteFields(writer, license);
            WriteComponents(writer, license);
            WriteAssemblies(writer, license);
            WriteSignature(writer, license);
            WriteFeatures(writer, license);
            WriteRestrictions(writer, license);
            WriteProduct(writer, license);
        }

        private bool HasExtendedProperties(ILicense license)
        {
            if (license.SupportExpireDate.HasValue)
            {
                return true;
            }
            if (license.Sites.HasValue)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes a tag from ConstantTable and the algorithm name, followed by the provider's own
        /// serialized state when it implements ILicenseSerializable.
        /// </summary>
        private void WriteSignature(BitWriter writer, ILicense license)
        {
            ISignatureProvider provider = SignatureProvider;
            if (provider == null)
            {
                return;
            }
            writer.WriteBits(ConstantTable.Get(21), 4);
            writer.WriteString(provider.AlgorithmName);
            ILicenseSerializable serializable = provider as ILicenseSerializable;
            if (serializable == null)
            {
                return;
            }
            // The provider writes into a separate stream through a BinaryWriter; those bytes then
            // go out as one aligned block.
            MemoryStream stream = new MemoryStream();
            using (BinaryWriter binaryWriter = new BinaryWriter(stream))
            {
                serializable.Write(binaryWriter);
            }
            // Moves to a byte boundary before the serialized bytes, so the block starts on a whole
            // byte.
            writer.Align();
            writer.WriteBytes(stream.ToArray());
        }

        private void WriteRestrictions(BitWriter writer, ILicense license)
        {
            if (license.Restrictions == null)
            {
                return;
            }
            foreach (Restriction restriction in license.Restrictions)
            {
                WriteRestriction(writer, restriction);
            }
        }

        /// <summary>
        /// Each known type writes tag 8 and a 3-bit kind code: beta 1, domain 2, hardware 3, trial
        /// 4, usage 5 or 6, any other type 7. The presence mask follows, with bit 0 always meaning
        /// the Id and ExpireDate shared by every restriction.
        /// </summary>
        private void WriteRestriction(BitWriter writer, Restriction restriction)
        {
            if (restriction is TrialRestriction trialRestriction)
            {
                bool[] flags = new bool[6];
                // Example: Id set and RunCount 5 give flags 0 and 2, so the mask is 1 + 4 = 5;
                // that writes 8, 4, 5, then the bound properties, then varuint 5.
                flags[0] = CheckBoundProperties(trialRestriction);
                flags[1] = trialRestriction.ExpireDays.HasValue;
                flags[2] = trialRestriction.RunCount.HasValue;
                flags[3] = trialRestriction.RunInstances.HasValue;
                flags[4] = trialRestriction.RunTime.HasValue;
                flags[5] = !string.IsNullOrEmpty(trialRestriction.Terms);
                int mask = CalculateMask(flags);
                // A trial restriction with nothing set is left out entirely rather than written as
                // an empty record.
                if (mask == 0)
                {
                    return;
                }
                writer.WriteBits(8, 4);
                writer.WriteBits(4, 3);
                // The mask takes six bits because six flags exist; the values below follow in the
                // same bit order as the flags.
                writer.WriteBits(mask, 6);
                if ((mask & 1) != 0)
                {
                    WriteBoundProperties(writer, trialRestriction);
                }
                if ((mask & 2) != 0)
                {
                    writer.WriteVarUInt((uint)trialRestriction.ExpireDays.Value);
                }
                if ((mask & 4) != 0)
                {
                    writer.WriteVarUInt((uint)trialRestriction.RunCount.Value);
                }
                if ((mask & 8) != 0)
                {
                    writer.WriteVarUInt((uint)trialRestriction.RunInstances.Value);
                }
                if ((mask & 16) != 0)
                {
                    // RunTime goes out as its signed 64-bit tick count.
                    writer.WriteVarInt64(trialRestriction.RunTime.Value.Ticks);
                }
                if ((mask & 32) != 0)
                {
                    writer.WriteString(trialRestriction.Terms);
                }
                return;
            }
            if (restriction is HardwareRestriction hardwareRestriction)
            {
                bool[] flags = new bool[3];
                flags[0] = CheckBoundProperties(hardwareRestriction);
                flags[1] = !string.IsNullOrEmpty(hardwareRestriction.HardwareKey);
                flags[2] = !ArrayExtensions.IsNullOrEmpty(hardwareRestriction.Data);
                int mask = CalculateMask(flags);
                if (mask == 0)
                {
                    // A hardware restriction with no data at all is skipped without writing any
                    // bits.
                    return;
                }
                writer.WriteBits(8, 4);
                writer.WriteBits(3, 3);
                writer.WriteBits(mask, 3);
                if ((mask & 1) != 0)
                {
                    WriteBoundProperties(writer, hardwareRestriction);
                }
                if ((mask & 2) != 0)
                {
                    writer.WriteString(hardwareRestriction.HardwareKey);
                }
                if ((mask & 4) != 0)
                {
                    // Hardware data bytes are written only when the array is non-null and
                    // non-empty.
                    writer.WriteBytes(hardwareRestriction.Data);
                }
                return;
            }
            if (restriction is DomainRestriction domainRestriction)
            {
                bool[] flags = new bool[3];
                flags[0] = CheckBoundProperties(domainRestriction);
                flags[1] = !string.IsNullOrEmpty(domainRestriction.Domain);
                flags[2] = !string.IsNullOrEmpty(domainRestriction.Role);
                int mask = CalculateMask(flags);
                if (mask == 0)
                {
                    // A domain restriction with nothing set is skipped in the same way.
                    return;
                }
                writer.WriteBits(8, 4);
                writer.WriteBits(2, 3);
                writer.WriteBits(mask, 3);
                if ((mask & 1) != 0)
                {
                    WriteBoundProperties(writer, domainRestriction);
                }
                if ((mask & 2) != 0)
                {
                    writer.WriteString(domainRestriction.Domain);
                }
                if ((mask & 4) != 0)
                {
                    writer.WriteString(domainRestriction.Role);
                }
                return;
            }
            if (restriction is UsageRestriction usageRestriction)
            {
                string usage = usageRestriction.Usage;
                // Computed once because it decides the kind code and mask width as well as flag 3.
                bool hasProcessList = !string.IsNullOrEmpty(usageRestriction.ProcessList);
                bool[] flags = new bool[4];
                flags[0] = CheckBoundProperties(usageRestriction);
                flags[1] = !string.IsNullOrEmpty(usage);
                flags[2] = usageRestriction.CanRunInVirtualEnvironment.HasValue;
                flags[3] = hasProcessList;
                int mask = CalculateMask(flags);
                if (mask == 0)
                {
                    return;
                }
                writer.WriteBits(8, 4);
                // The kind code gives the mask width: 6 is followed by a 4-bit mask that includes
                // the process-list bit, 5 by a 3-bit mask without it.
                writer.WriteBits(hasProcessList ? 6 : 5, 3);
                writer.WriteBits(mask, hasProcessList ? 4 : 3);
                if ((mask & 1) != 0)
                {
                    WriteBoundProperties(writer, usageRestriction);
                }
                if ((mask & 2) != 0)
                {
                    // Usage is reduced to one boolean: true only when it matches a decoded table
                    // string, ignoring case; any other non-empty value is written as false.
                    writer.WriteBoolean(string.Equals(StringDecoder.Decode(StringTable.Get(66769), ConstantTable.Get(1850)), usage, StringComparison.OrdinalIgnoreCase));
                }
                if ((mask & 4) != 0)
                {
                    // Reached only when CanRunInVirtualEnvironment has a value, so .Value cannot
                    // throw here.
                    writer.WriteBoolean(usageRestriction.CanRunInVirtualEnvironment.Value);
                }
                if ((mask & 8) != 0)
                {
                    writer.WriteString(usageRestriction.ProcessList);
                }
                return;
            }
            if (restriction is BetaRestriction betaRestriction)
            {
                bool[] flags = new bool[3];
                flags[0] = CheckBoundProperties(betaRestriction);
                flags[1] = !string.IsNullOrEmpty(betaRestriction.BuildType);
                flags[2] = !string.IsNullOrEmpty(betaRestriction.RecentChanges);
                int mask = CalculateMask(flags);
                if (mask == 0)
                {
                    // A beta restriction with no bound properties, build type or recent changes is
                    // skipped.
                    return;
                }
                writer.WriteBits(8, 4);
                writer.WriteBits(1, 3);
                writer.WriteBits(mask, 3);
                if ((mask & 1) != 0)
                {
                    WriteBoundProperties(writer, betaRestriction);
                }
                if ((mask & 2) != 0)
                {
                    writer.WriteString(betaRestriction.BuildType);
                }
                if ((mask & 4) != 0)
                {
                    writer.WriteString(betaRestriction.RecentChanges);
                }
                return;
            }
            // Any other restriction type always writes kind 7 and its name, even with no other
            // data, unlike the masked types above.
            writer.WriteBits(8, 4);
            writer.WriteBits(7, 3);
            writer.WriteString(restriction.Name);
            // A type that does not implement ILicenseSerializable ends after its name, with no
            // length field.
            if (!(restriction is ILicenseSerializable licenseSerializable))
            {
                return;
            }
            MemoryStream memoryStream = new MemoryStream();
            using (BinaryWriter binaryWriter = new BinaryWriter(memoryStream))
            {
                licenseSerializable.Write(binaryWriter);
            }
            byte[] data = memoryStream.ToArray();
            // The byte count goes out before alignment, so a zero length needs no padding and no
            // payload.
            writer.WriteVarInt(data.Length);
            // With no serialized bytes the record ends after the zero length, skipping both Align
            // and the raw bytes.
            if (data.Length == 0)
            {
                return;
            }
            writer.Align();
            writer.WriteRawBytes(data);
        }

        /// <summary>
        /// Every feature writes tag 7 and its name, even when its mask is 0. Example: Id and Data
        /// set give mask 1 + 16 = 17, so the Id string and then the data bytes follow.
        /// </summary>
        private static void WriteFeatures(BitWriter writer, ILicense license)
        {
            if (license.Features == null)
            {
                return;
            }
            foreach (Feature feature in license.Features)
            {
                bool[] flags = new bool[5];
                flags[0] = !string.IsNullOrEmpty(feature.Id);
                flags[1] = feature.ExpireDate.HasValue;
                flags[2] = !string.IsNullOrEmpty(feature.Description);
                // Key and Data count as present only when non-null and non-empty, so an empty
                // array is not written.
                flags[3] = feature.Key != null && feature.Key.Length > 0;
                flags[4] = feature.Data != null && feature.Data.Length > 0;
                int mask = CalculateMask(flags);
                writer.WriteBits(7, 4);
                writer.WriteString(feature.Name);
                writer.WriteBits(mask, 5);
                if ((mask & 1) != 0)
                {
                    writer.WriteString(feature.Id);
                }
                if ((mask & 2) != 0)
                {
                    writer.WriteDate(feature.ExpireDate.Value);
                }
                if ((mask & 4) != 0)
                {
                    writer.WriteString(feature.Description);
                }
                if ((mask & 8) != 0)
                {
                    writer.WriteBytes(feature.Key);
                }
                if ((mask & 16) != 0)
                {
                    writer.WriteBytes(feature.Data);
                }
            }
        }

        /// <summary>
        /// Each field writes tag 6 and a 2-bit mask for Id and Name; its Value always follows as
        /// UTF-8 bytes, whatever the mask.
        /// </summary>
        private static void WriteFields(BitWriter writer, ILicense license)
        {
            if (license.Fields == null)
            {
                return;
            }
            foreach (Field field in license.Fields)
            {
                bool[] flags = new bool[2];
                flags[0] = !string.IsNullOrEmpty(field.Id);
                flags[1] = !string.IsNullOrEmpty(field.Name);
                int mask = CalculateMask(flags);
                writer.WriteBits(6, 4);
                writer.WriteBits(mask, 2);
                if ((mask & 1) != 0)
                {
                    writer.WriteString(field.Id);
                }
                if ((mask & 2) != 0)
                {
                    writer.WriteString(field.Name);
                }
                byte[] bytes = Encoding.UTF8.GetBytes(field.Value);
                writer.WriteBytes(bytes);
            }
        }

        /// <summary>
        /// One tag 5 and one string for each component name, in list order.
        /// </summary>
        private static void WriteComponents(BitWriter writer, ILicense license)
        {
            if (license.Components == null)
            {
                return;
            }
            foreach (string component in license.Components)
            {
                writer.WriteBits(5, 4);
                writer.WriteString(component);
            }
        }

        /// <summary>
        /// Each assembly string is split into parts; the simple name is always written, then a
        /// 3-bit mask covers culture, version and public key token.
        /// </summary>
        private static void WriteAssemblies(BitWriter writer, ILicense license)
        {
            if (license.Assemblies == null)
            {
                return;
            }
            foreach (string assembly in license.Assemblies)
            {
                AssemblyNameParts parts = AssemblyNameParts.Parse(assembly);
                bool[] flags = new bool[3];
                flags[0] = !string.IsNullOrEmpty(parts.Culture);
                flags[1] = !string.IsNullOrEmpty(parts.Version);
                flags[2] = !string.IsNullOrEmpty(parts.PublicKeyToken);
                int mask = CalculateMask(flags);
                // This tag comes from ConstantTable rather than a literal like the other sections.
                writer.WriteBits(ConstantTable.Get(32), 4);
                writer.WriteString(parts.Name);
                writer.WriteBits(mask, 3);
                if ((mask & 1) != 0)
                {
                    writer.WriteString(parts.Culture);
                }
                if ((mask & 2) != 0)
                {
                    writer.WriteString(parts.Version);
                }
                if ((mask & 4) != 0)
                {
                    writer.WriteString(parts.PublicKeyToken);
                }
            }
        }

        /// <summary>
        /// A product with every text property null or empty writes nothing at all; otherwise tag 4
        /// and a 6-bit mask lead the present values.
        /// </summary>
        private static void WriteProduct(BitWriter writer, ILicense license)
        {
            Product product = license.Product;
            if (product == null)
            {
                return;
            }
            bool[] flags = new bool[6];
            flags[0] = !string.IsNullOrEmpty(product.Id);
            flags[1] = !string.IsNullOrEmpty(product.Name);
            flags[2] = !string.IsNullOrEmpty(product.Version);
            flags[3] = !string.IsNullOrEmpty(product.Copyright);
            flags[4] = !string.IsNullOrEmpty(product.Url);
            flags[5] = !string.IsNullOrEmpty(product.Description);
            int mask = CalculateMask(flags);
            if (mask == 0)
            {
                return;
            }
            writer.WriteBits(4, 4);
            writer.WriteBits(mask, 6);
            if ((mask & 1) != 0)
            {
                writer.WriteString(product.Id);
            }
            if ((mask & 2) != 0)
            {
                writer.WriteString(product.Name);
            }
            if ((mask & 4) != 0)
            {
                writer.WriteString(product.Version);
            }
            if ((mask & 8) != 0)
            {
                writer.WriteString(product.Copyright);
            }
            if ((mask & 16) != 0)
            {
                writer.WriteString(product.Url);
            }
            if ((mask & 32) != 0)
            {
                writer.WriteString(product.Description);
            }
        }

        /// <summary>
        /// Uses the full form only when Url or non-empty Data is present, since the short form has
        /// mask bits only for Id, Name, ContactInfo and Company.
        /// </summary>
        private static void WriteLicensee(BitWriter writer, ILicense license)
        {
            Licensee licensee = license.Licensee;
            if (licensee == null)
            {
                return;
            }
            if (HasExtendedLicensee(licensee))
            {
                WriteFullLicensee(writer, licensee);
                return;
            }
            WriteShortLicensee(writer, licensee);
        }

        /// <summary>
        /// Tag 1 and a 4-bit mask. Example: Id and ExpireDate present give mask 1 + 4 = 5, so the
        /// Id string and then one date are written.
        /// </summary>
        private static void WriteShortHeader(BitWriter writer, ILicense license)
        {
            bool[] flags = new bool[4];
            flags[0] = !string.IsNullOrEmpty(license.Id);
            flags[1] = license.IssueDate.HasValue;
            flags[2] = license.ExpireDate.HasValue;
            flags[3] = !string.IsNullOrEmpty(license.Type);
            int mask = CalculateMask(flags);
            // With no Id, dates or Type the header is left out completely.
            if (mask == 0)
            {
                return;
            }
            writer.WriteBits(1, 4);
            writer.WriteBits(mask, 4);
            if ((mask & 1) != 0)
            {
                writer.WriteString(license.Id);
            }
            if ((mask & 2) != 0)
            {
                writer.WriteDate(license.IssueDate.Value);
            }
            if ((mask & 4) != 0)
            {
                writer.WriteDate(license.ExpireDate.Value);
            }
            if ((mask & 8) != 0)
            {
                writer.WriteString(license.Type);
            }
        }

        /// <summary>
        /// The tag comes from ConstantTable and the mask is given eight bits, though only six flags
        /// exist, so the top two bits are always zero.
        /// </summary>
        private static void WriteFullHeader(BitWriter writer, ILicense license)
        {
            bool[] flags = new bool[6];
            flags[0] = !string.IsNullOrEmpty(license.Id);
            flags[1] = license.IssueDate.HasValue;
            flags[2] = license.ExpireDate.HasValue;
            flags[3] = !string.IsNullOrEmpty(license.Type);
            flags[4] = license.SupportExpireDate.HasValue;
            flags[5] = license.Sites.HasValue;
            int mask = CalculateMask(flags);
            if (mask == 0)
            {
                return;
            }
            writer.WriteBits(ConstantTable.Get(33), 4);
            writer.WriteBits(mask, 8);
            if ((mask & 1) != 0)
            {
                writer.WriteString(license.Id);
            }
            if ((mask & 2) != 0)
            {
                writer.WriteDate(license.IssueDate.Value);
            }
            if ((mask & 4) != 0)
            {
                writer.WriteDate(license.ExpireDate.Value);
            }
            if ((mask & 8) != 0)
            {
                writer.WriteString(license.Type);
            }
            if ((mask & 16) != 0)
            {
                writer.WriteDate(license.SupportExpireDate.Value);
            }
            if ((mask & 32) != 0)
            {
                // Sites is written as a variable-length integer.
                writer.WriteVarInt(license.Sites.Value);
            }
        }

        /// <summary>
        /// Url alone is enough; otherwise Data must be non-null and non-empty for the full form to
        /// be chosen.
        /// </summary>
        private static bool HasExtendedLicensee(Licensee licensee)
        {
            if (!string.IsNullOrEmpty(licensee.Url))
            {
                return true;
            }
            if (licensee.Data != null)
            {
                return licensee.Data.Length > 0;
            }
            return false;
        }

        /// <summary>
        /// Tag 3, then a 4-bit mask for Id, Name, ContactInfo and Company; a licensee with none of
        /// these writes no bits.
        /// </summary>
        private static void WriteShortLicensee(BitWriter writer, Licensee licensee)
        {
            bool[] flags = new bool[4];
            flags[0] = !string.IsNullOrEmpty(licensee.Id);
            flags[1] = !string.IsNullOrEmpty(licensee.Name);
            flags[2] = !string.IsNullOrEmpty(licensee.ContactInfo);
            flags[3] = !string.IsNullOrEmpty(licensee.Company);
            int mask = CalculateMask(flags);
            if (mask == 0)
            {
                return;
            }
            writer.WriteBits(3, 4);
            writer.WriteBits(mask, 4);
            if ((mask & 1) != 0)
            {
                writer.WriteString(licensee.Id);
            }
            if ((mask & 2) != 0)
            {
                writer.WriteString(licensee.Name);
            }
            if ((mask & 4) != 0)
            {
                writer.WriteString(licensee.ContactInfo);
            }
            if ((mask & 8) != 0)
            {
                writer.WriteString(licensee.Company);
            }
        }

        /// <summary>
        /// The tag comes from ConstantTable, followed by a 6-bit mask; only this form can carry the
        /// Url and the Data bytes.
        /// </summary>
        private static void WriteFullLicensee(BitWriter writer, Licensee licensee)
        {
            bool[] flags = new bool[6];
            flags[0] = !string.IsNullOrEmpty(licensee.Id);
            flags[1] = !string.IsNullOrEmpty(licensee.Name);
            flags[2] = !string.IsNullOrEmpty(licensee.ContactInfo);
            flags[3] = !string.IsNullOrEmpty(licensee.Company);
            flags[4] = !string.IsNullOrEmpty(licensee.Url);
            flags[5] = licensee.Data != null && licensee.Data.Length > 0;
            int mask = CalculateMask(flags);
            if (mask == 0)
            {
                return;
            }
            writer.WriteBits(ConstantTable.Get(22), 4);
            writer.WriteBits(mask, 6);
            if ((mask & 1) != 0)
            {
                writer.WriteString(licensee.Id);
            }
            if ((mask & 2) != 0)
            {
                writer.WriteString(licensee.Name);
            }
            if ((mask & 4) != 0)
            {
                writer.WriteString(licensee.ContactInfo);
            }
            if ((mask & 8) != 0)
            {
                writer.WriteString(licensee.Company);
            }
            if ((mask & 16) != 0)
            {
                writer.WriteString(licensee.Url);
            }
            if ((mask & 32) != 0)
            {
                writer.WriteBytes(licensee.Data);
            }
        }

        /// <summary>
        /// Serves as bit 0 of each restriction mask: true when the shared Id or ExpireDate is set.
        /// </summary>
        private bool CheckBoundProperties(Restriction restriction)
        {
            if (!string.IsNullOrEmpty(restriction.Id))
            {
                return true;
            }
            return restriction.ExpireDate.HasValue;
        }

        /// <summary>
        /// flags[1] is never set, so bit value 2 is always clear; the 3-bit mask is 1 for Id only,
        /// 4 for ExpireDate only, or 5 for both.
        /// </summary>
        private void WriteBoundProperties(BitWriter writer, Restriction restriction)
        {
            bool[] flags = new bool[3];
            flags[0] = !string.IsNullOrEmpty(restriction.Id);
            flags[2] = restriction.ExpireDate.HasValue;
            int mask = CalculateMask(flags);
            // Written even when zero, but callers reach this only after CheckBoundProperties
            // returned true, so at least one bit is set.
            writer.WriteBits(mask, 3);
            if ((mask & 1) != 0)
            {
                writer.WriteString(restriction.Id);
            }
            if ((mask & 4) != 0)
            {
                writer.WriteDate(restriction.ExpireDate.Value);
            }
        }

        /// <summary>
        /// Packs flags into an int with flags[0] in bit 0, flags[1] in bit 1, and so on.
        /// </summary>
        private static int CalculateMask(params bool[] flags)
        {
            int mask = 0;
            // Walks from the last flag down and shifts left each step: {true, false, true} gives
            // 1, then 10, then 101, which is 5.
            for (int i = flags.Length - 1; i >= 0; i--)
            {
                mask = (mask << 1) | (flags[i] ? 1 : 0);
            }
            return mask;
        }
    }
}

/*
 * Turns a list of license objects into one serial byte array. Serialize writes each license
 * through the bit writer: a license that passes IsCompact is written in a short form and ends the
 * list, while any other license gets a full run of tagged records from WriteFullLicense. Every
 * record is a 4-bit tag, then often a flag mask whose bit i says whether the i-th optional value
 * follows, as built by ToFlags. Serialize keeps the unsigned bytes in Data, appends Signature, and
 * can place Prefix in front to give Serial.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Babel.Licensing;

namespace AlleNo.Extensions
{
    internal sealed partial class SerialBuilder
    {
        /// <summary>
        /// Bytes written before the signature is appended, captured by Serialize; empty until
        /// Serialize runs on a non-empty list.
        /// </summary>
        private byte[] data;
        /// <summary>
        /// Final output of Serialize: the data plus the signature bytes, with Prefix in front when
        /// Prefix is non-empty.
        /// </summary>
        private byte[] serial;
        /// <summary>
        /// Appended after Data by Serialize; null is allowed and then appends an empty array (see
        /// GetSignature).
        /// </summary>
        private byte[] signature;
        /// <summary>
        /// When non-empty, Serialize copies these bytes to the front of the serial and passes them
        /// to a transform over the rest of it.
        /// </summary>
        private byte[] prefix;
        /// <summary>
        /// Read by IsCompact, where only an ECDsaSignature allows the compact form, and by
        /// WriteSignatureProvider, where null means no provider record is written.
        /// </summary>
        private ISignatureProvider signatureProvider;

        public byte[] Data
        {
            get { return data; }
        }

        public byte[] Serial
        {
            get { return serial; }
        }

        public byte[] Signature
        {
            get { return signature; }
            set { signature = value; }
        }

        public byte[] Prefix
        {
            get { return prefix; }
            set { prefix = value; }
        }

        public ISignatureProvider SignatureProvider
        {
            get { return signatureProvider; }
            set { signatureProvider = value; }
        }

        /// <summary>
        /// All arrays start empty so Data, Serial and Prefix.Length can be read before Serialize
        /// runs; Signature starts null.
        /// </summary>
        public SerialBuilder()
        {
            data = new byte[0];
            Prefix = new byte[0];
            serial = new byte[0];
        }

        /// <summary>
        /// On an empty list nothing is written and Data and Serial keep their earlier values.
        /// </summary>
        internal void Serialize(IList<ILicense> licenses)
        {
            if (licenses.Count == 0)
                return;

            MemoryStream stream = new MemoryStream();
            using (pymnrq writer = new pymnrq(stream))
            {
                // Stays false unless some license takes the compact form.
                bool compact = false;
                foreach (ILicense license in licenses)
                {
                    // A compact license ends the loop, so any licenses after it in the list are
                    // not written.
                    compact = WriteLicense(writer, license);
                    if (compact)
                        break;
                }

                // Full-form records are closed by a tag of 0; the compact form has no closing tag.
                if (!compact)
                    writer.lqbilt(0, 4);

                writer.lqbilr();
                // Taken before the signature is written, so Data holds the record bytes without
                // the signature.
                data = stream.ToArray();
                byte[] signatureBytes = GetSignature();
                writer.lqbimb(signatureBytes);
            }

            // Read after the using block so every write, including the signature, is in the
            // buffer.
            byte[] buffer = stream.ToArray();
            if (Prefix.Length != 0)
            {
                byte[] prefixed = new byte[Prefix.Length + buffer.Length];
                // The serialized bytes go right after room for the prefix; for example, a 4-byte
                // prefix and 100 bytes give a 104-byte array with the data at offset 4.
                System.Array.Copy(buffer, 0, prefixed, Prefix.Length, buffer.Length);
                // Runs before the prefix bytes are copied in, so it works on the data region only
                // (offset Prefix.Length, length buffer.Length), with Prefix as a parameter.
                pymnqy.rucorf(prefixed, Prefix, Prefix.Length, buffer.Length);
                System.Array.Copy(Prefix, prefixed, Prefix.Length);
                buffer = prefixed;
            }
            serial = buffer;
        }

        /// <summary>
        /// Decides whether a license can use the short form. Any issue date, support expire date,
        /// licensee, non-empty assembly, component, field or feature list, or non-empty restriction
        /// list rules it out.
        /// </summary>
        private bool IsCompact(ILicense license)
        {
            if (license.IssueDate.HasValue)
                return false;
            if (license.SupportExpireDate.HasValue)
                return false;
            if (license.Licensee != null)
                return false;

            if (license.Assemblies != null && license.Assemblies.Count > 0)
                return false;
            if (license.Components != null && license.Components.Count > 0)
                return false;
            if (license.Fields != null && license.Fields.Count > 0)
                return false;
            if (license.Features != null && license.Features.Count > 0)
                return false;

            if (license.Restrictions != null)
            {
                if (license.Restrictions.Count > 0)
                {
                    return false;
                }
                else if (license.Restrictions.Count == 0)
                {
                    foreach (Restriction restriction in license.Restrictions)
                    {
                        TrialRestriction trial = restriction as TrialRestriction;
                        if (trial == null)
                            return false;

                        if (trial.RunCount.HasValue || trial.RunInstances.HasValue || trial.ExpireDate.HasValue || trial.RunTime.HasValue)
                            return false;
                    }
                }
            }

            // A null Id is allowed, but a non-null Id must parse as an int: "42" passes, while
            // "A-1" or an empty string does not.
            string id = license.Id;
            if (id != null)
            {
                int number;
                if (!int.TryParse(id, out number))
                    return false;
            }

            // An expire date is allowed only when its year lies within the range given by the two
            // fixed bounds below.
            if (license.ExpireDate.HasValue)
            {
                DateTime expireDate = license.ExpireDate.Value;
                if (expireDate.Year < pymsha.mckicj(1793))
                    return false;
                if (expireDate.Year > pymsha.mckicj(1794))
                    return false;
            }

            // Even when every field check passes, the compact form is used only with an
            // ECDsaSignature provider; any other provider, or none, gives false.
            return SignatureProvider is ECDsaSignature;
        }

        /// <summary>
        /// Stands in an empty array for a null Signature, so the write after it always gets an
        /// array.
        /// </summary>
        private byte[] GetSignature()
        {
            byte[] bytes = Signature;
            if (bytes != null)
                return bytes;
            return new byte[0];
        }

        /// <summary>
        /// Returns whether the compact form was used; Serialize uses that to stop the loop.
        /// </summary>
        private bool WriteLicense(pymnrq writer, ILicense license)
        {
            bool compact = IsCompact(license);
            if (compact)
            {
                ycnqdn(writer, license);
                return compact;
            }
            WriteFullLicense(writer, license);
            return compact;
        }

        /// <summary>
        /// Records go out in a fixed order: header, licensee, restrictions, product, assemblies,
        /// components, fields, features, then signature provider.
        /// </summary>
        private void WriteFullLicense(pymnrq writer, ILicense license)
        {
            // Picks the extended header only when a support expire date is present, because only
            // that header has a bit for it.
            if (HasSupportExpireDate(license))
                WriteExtendedHeader(writer, license);
            else
                WriteHeader(writer, license);

            WriteLicensee(writer, license);
            WriteRestrictions(writer, license);
            WriteProduct(writer, license);
            WriteAssemblies(writer, license);
            WriteComponents(writer, license);
            WriteFields(writer, license);
            WriteFeatures(writer, license);
            WriteSignatureProvider(writer, license);
        }

        private bool HasSupportExpireDate(ILicense license)
        {
            return license.SupportExpireDate.HasValue;
        }

        /// <summary>
        /// Writes a tag and the provider's algorithm name; a provider that also implements
        /// ILicenseSerializable adds its own data as one byte block.
        /// </summary>
        private void WriteSignatureProvider(pymnrq writer, ILicense license)
        {
            ISignatureProvider provider = SignatureProvider;
            if (provider == null)
                return;

            writer.lqbilt(pymsha.mckicj(26), 4);
            writer.lqbilz(provider.AlgorithmName);

            ILicenseSerializable serializable = provider as ILicenseSerializable;
            if (serializable == null)
                return;

            // The provider writes into a separate stream through a BinaryWriter, and the result is
            // added as a single byte array.
            MemoryStream stream = new MemoryStream();
            using (BinaryWriter binaryWriter = new BinaryWriter(stream))
            {
                serializable.Write(binaryWriter);
            }
            writer.lqbilr();
            writer.lqbimb(stream.ToArray());
        }

        private void WriteRestrictions(pymnrq writer, ILicense license)
        {
            if (license.Restrictions != null)
            {
                foreach (Restriction restriction in license.Restrictions)
                    WriteRestriction(writer, restriction);
            }
        }

        /// <summary>
        /// Each known restriction type is written as tag 8, a 3-bit subtype, a flag mask, then the
        /// values whose bits are set. A known type with no values set writes nothing at all.
        /// </summary>
        private void WriteRestriction(pymnrq writer, Restriction restriction)
        {
            TrialRestriction trial = restriction as TrialRestriction;
            if (trial != null)
            {
                // Flag order sets the bits: info 1, expire days 2, run count 4, run instances 8,
                // run time 16, terms 32; six flags, so the mask is written in 6 bits.
                bool[] trialFlags = new bool[6];
                trialFlags[0] = HasRestrictionInfo(trial);
                trialFlags[1] = trial.ExpireDays.HasValue;
                trialFlags[2] = trial.RunCount.HasValue;
                trialFlags[3] = trial.RunInstances.HasValue;
                trialFlags[4] = trial.RunTime.HasValue;
                trialFlags[5] = !string.IsNullOrEmpty(trial.Terms);
                int trialMask = ToFlags(trialFlags);

                if (trialMask != 0)
                {
                    writer.lqbilt(8, 4);
                    writer.lqbilt(4, 3);
                    writer.lqbilt(trialMask, 6);

                    if ((trialMask & 1) != 0)
                        WriteRestrictionInfo(writer, trial);
                    if ((trialMask & 2) != 0)
                        writer.lqbima((uint)trial.ExpireDays.Value);
                    if ((trialMask & 4) != 0)
                        writer.lqbima((uint)trial.RunCount.Value);
                    if ((trialMask & 8) != 0)
                        writer.lqbima((uint)trial.RunInstances.Value);
                    // The run time goes out as its tick count.
                    if ((trialMask & 16) != 0)
                        writer.lqbily(trial.RunTime.Value.Ticks);
                    if ((trialMask & 32) != 0)
                        writer.lqbilz(trial.Terms);
                }
                // Returns here so a trial restriction never reaches the other type checks below.
                return;
            }

            if (restriction is HardwareRestriction)
            {
                HardwareRestriction hardware = (HardwareRestriction)restriction;
                bool[] hardwareFlags = new bool[3];
                hardwareFlags[0] = HasRestrictionInfo(hardware);
                hardwareFlags[1] = !string.IsNullOrEmpty(hardware.HardwareKey);
                // Bit 4 is set when this helper returns false for the hardware data.
                hardwareFlags[2] = !pymnqy.rucorh(hardware.Data);
                int hardwareMask = ToFlags(hardwareFlags);

                if (hardwareMask != 0)
                {
                    writer.lqbilt(8, 4);
                    writer.lqbilt(3, 3);
                    writer.lqbilt(hardwareMask, 3);

                    if ((hardwareMask & 1) != 0)
                        WriteRestrictionInfo(writer, hardware);
                    if ((hardwareMask & 2) != 0)
                        writer.lqbilz(hardware.HardwareKey);
                    if ((hardwareMask & 4) != 0)
                        writer.lqbimb(hardware.Data);
                }
            }
            else if (restriction is DomainRestriction)
            {
                DomainRestriction domain = (DomainRestriction)restriction;
                bool[] domainFlags = new bool[3];
                domainFlags[0] = HasRestrictionInfo(domain);
                domainFlags[1] = !string.IsNullOrEmpty(domain.Domain);
                domainFlags[2] = !string.IsNullOrEmpty(domain.Role);
                int domainMask = ToFlags(domainFlags);

                if (domainMask != 0)
                {
                    writer.lqbilt(8, 4);
                    writer.lqbilt(2, 3);
                    writer.lqbilt(domainMask, 3);

                    if ((domainMask & 1) != 0)
                        WriteRestrictionInfo(writer, domain);
                    if ((domainMask & 2) != 0)
                        writer.lqbilz(domain.Domain);
                    if ((domainMask & 4) != 0)
                        writer.lqbilz(domain.Role);
                }
            }
            else if (restriction is UsageRestriction)
            {
                // Subtype 6 is used when a process list is present, with a 4-bit mask; otherwise
                // it is subtype 5 with a 3-bit mask. For example, info and process list only gives
                // mask 1 | 8 = 9 under subtype 6.
                UsageRestriction usageRestriction = (UsageRestriction)restriction;
                string usage = usageRestriction.Usage;
                bool hasProcessList = !string.IsNullOrEmpty(usageRestriction.ProcessList);
                bool[] usageFlags = new bool[4];
                usageFlags[0] = HasRestrictionInfo(usageRestriction);
                usageFlags[1] = !string.IsNullOrEmpty(usage);
                usageFlags[2] = usageRestriction.CanRunInVirtualEnvironment.HasValue;
                usageFlags[3] = hasProcessList;
                int usageMask = ToFlags(usageFlags);

                if (usageMask != 0)
                {
                    writer.lqbilt(8, 4);
                    writer.lqbilt(hasProcessList ? 6 : 5, 3);
                    writer.lqbilt(usageMask, hasProcessList ? 4 : 3);

                    if ((usageMask & 1) != 0)
                        WriteRestrictionInfo(writer, usageRestriction);
                    // Writes the usage not as text but as a single bool: whether it equals a fixed
                    // string, ignoring case.
                    if ((usageMask & 2) != 0)
                        writer.lqbils(string.Equals(pymoah.vflain(pymsgz.mckicg(126139), pymsha.mckicj(1795)), usage, StringComparison.OrdinalIgnoreCase));
                    if ((usageMask & 4) != 0)
                        writer.lqbils(usageRestriction.CanRunInVirtualEnvironment.Value);
                    if ((usageMask & 8) != 0)
                        writer.lqbilz(usageRestriction.ProcessList);
                }
            }
            else if (restriction is BetaRestriction)
            {
                BetaRestriction beta = (BetaRestriction)restriction;
                bool[] betaFlags = new bool[3];
                betaFlags[0] = HasRestrictionInfo(beta);
                betaFlags[1] = !string.IsNullOrEmpty(beta.BuildType);
                betaFlags[2] = !string.IsNullOrEmpty(beta.RecentChanges);
                int betaMask = ToFlags(betaFlags);

                if (betaMask != 0)
                {
                    writer.lqbilt(8, 4);
                    writer.lqbilt(1, 3);
                    writer.lqbilt(betaMask, 3);

                    if ((betaMask & 1) != 0)
                        WriteRestrictionInfo(writer, beta);
                    if ((betaMask & 2) != 0)
                        writer.lqbilz(beta.BuildType);
                    if ((betaMask & 4) != 0)
                        writer.lqbilz(beta.RecentChanges);
                }
            }
            else
            {
                // Any other restriction type is written by its Name under a separate subtype, with
                // no flag mask.
                writer.lqbilt(8, 4);
                writer.lqbilt(pymsha.mckicj(23), 3);
                writer.lqbilz(restriction.Name);

                // Serializable restrictions add a byte length and then, only when that length is
                // non-zero, the bytes themselves; others write just the name.
                if (restriction is ILicenseSerializable)
                {
                    ILicenseSerializable serializable = (ILicenseSerializable)restriction;
                    MemoryStream stream = new MemoryStream();
                    using (BinaryWriter binaryWriter = new BinaryWriter(stream))
                    {
                        serializable.Write(binaryWriter);
                    }
                    byte[] bytes = stream.ToArray();

                    writer.lqbilx(bytes.Length);
                    if (bytes.Length != 0)
                    {
                        writer.lqbilr();
                        writer.lqbilv(bytes);
                    }
                }
            }
        }

        /// <summary>
        /// Every feature is written with its name, whether or not it has values, then a 5-bit mask:
        /// Id 1, expire date 2, description 4, key 8, data 16.
        /// </summary>
        private static void WriteFeatures(pymnrq writer, ILicense license)
        {
            if (license.Features != null)
            {
                foreach (Feature feature in license.Features)
                {
                    bool[] featureFlags = new bool[]
                    {
                        !string.IsNullOrEmpty(feature.Id),
                        feature.ExpireDate.HasValue,
                        !string.IsNullOrEmpty(feature.Description),
                        feature.Key != null && feature.Key.Length > 0,
                        feature.Data != null && feature.Data.Length > 0,
                    };

                    int mask = ToFlags(featureFlags);
                    writer.lqbilt(pymsha.mckicj(23), 4);
                    writer.lqbilz(feature.Name);
                    writer.lqbilt(mask, 5);

                    if ((mask & 1) != 0)
                        writer.lqbilz(feature.Id);
                    if ((mask & 2) != 0)
                        writer.lqbimd(feature.ExpireDate.Value);
                    if ((mask & 4) != 0)
                        writer.lqbilz(feature.Description);
                    if ((mask & 8) != 0)
                        writer.lqbimb(feature.Key);
                    if ((mask & 16) != 0)
                        writer.lqbimb(feature.Data);
                }
            }
        }

        /// <summary>
        /// Each field record has tag 6 and a 2-bit mask for Id and Name. The value is always
        /// written as UTF-8 bytes, so a null Value makes Encoding.GetBytes throw
        /// ArgumentNullException.
        /// </summary>
        private static void WriteFields(pymnrq writer, ILicense license)
        {
            if (license.Fields != null)
            {
                foreach (Field field in license.Fields)
                {
                    bool[] fieldFlags = new bool[]
                    {
                        !string.IsNullOrEmpty(field.Id),
                        !string.IsNullOrEmpty(field.Name),
                    };
                    int mask = ToFlags(fieldFlags);
                    writer.lqbilt(6, 4);
                    writer.lqbilt(mask, 2);

                    if ((mask & 1) != 0)
                        writer.lqbilz(field.Id);
                    if ((mask & 2) != 0)
                        writer.lqbilz(field.Name);
                    byte[] buffer = Encoding.UTF8.GetBytes(field.Value);
                    writer.lqbimb(buffer);
                }
            }
        }

        /// <summary>
        /// Each component string becomes its own tag-5 record; a null or empty list writes nothing.
        /// </summary>
        private static void WriteComponents(pymnrq writer, ILicense license)
        {
            if (license.Components != null)
            {
                foreach (string component in license.Components)
                {
                    writer.lqbilt(5, 4);
                    writer.lqbilz(component);
                }
            }
        }

        /// <summary>
        /// Each assembly string is parsed first. The igesjs part is always written, and the other
        /// three parts are written only if non-empty, flagged in a 3-bit mask.
        /// </summary>
        private static void WriteAssemblies(pymnrq writer, ILicense license)
        {
            if (license.Assemblies != null)
            {
                foreach (string assembly in license.Assemblies)
                {
                    pymnqp assemblyName = pymnqp.xosmds(assembly);
                    bool[] assemblyFlags = new bool[]
                    {
                        !string.IsNullOrEmpty(assemblyName.igesju),
                        !string.IsNullOrEmpty(assemblyName.igesjt),
                        !string.IsNullOrEmpty(assemblyName.igesjv),
                    };

                    int mask = ToFlags(assemblyFlags);
                    writer.lqbilt(pymsha.mckicj(13), 4);
                    writer.lqbilz(assemblyName.igesjs);
                    writer.lqbilt(mask, 3);

                    if ((mask & 1) != 0)
                        writer.lqbilz(assemblyName.igesju);
                    if ((mask & 2) != 0)
                        writer.lqbilz(assemblyName.igesjt);
                    if ((mask & 4) != 0)
                        writer.lqbilz(assemblyName.igesjv);
                }
            }
        }

        /// <summary>
        /// No record is written when Product is null or when all six text fields are empty (mask
        /// 0).
        /// </summary>
        private static void WriteProduct(pymnrq writer, ILicense license)
        {
            Product product = license.Product;
            if (product == null)
                return;

            bool[] productFlags = new bool[]
            {
                !string.IsNullOrEmpty(product.Id),
                !string.IsNullOrEmpty(product.Name),
                !string.IsNullOrEmpty(product.Version),
                !string.IsNullOrEmpty(product.Copyright),
                !string.IsNullOrEmpty(product.Url),
                !string.IsNullOrEmpty(product.Description),
            };

            int mask = ToFlags(productFlags);
            if (mask == 0)
                return;

            writer.lqbilt(4, 4);
            writer.lqbilt(mask, 6);

            if ((mask & 1) != 0)
                writer.lqbilz(product.Id);
            if ((mask & 2) != 0)
                writer.lqbilz(product.Name);
            if ((mask & 4) != 0)
                writer.lqbilz(product.Version);
            if ((mask & 8) != 0)
                writer.lqbilz(product.Copyright);
            if ((mask & 16) != 0)
                writer.lqbilz(product.Url);
            if ((mask & 32) != 0)
                writer.lqbilz(product.Description);
        }

        /// <summary>
        /// Picks the extended licensee record when Url or Data is present, since only that form has
        /// bits for them.
        /// </summary>
        private static void WriteLicensee(pymnrq writer, ILicense license)
        {
            Licensee licensee = license.Licensee;
            if (licensee == null)
                return;

            if (HasExtendedLicenseeInfo(licensee))
            {
                WriteExtendedLicenseeInfo(writer, licensee);
                return;
            }
            WriteLicenseeInfo(writer, licensee);
        }

        /// <summary>
        /// Tag 1 with a 4-bit mask: Id 1, issue date 2, expire date 4, type 8. If none are set, the
        /// header is left out.
        /// </summary>
        private static void WriteHeader(pymnrq writer, ILicense license)
        {
            bool[] headerFlags = new bool[]
            {
                !string.IsNullOrEmpty(license.Id),
                license.IssueDate.HasValue,
                license.ExpireDate.HasValue,
                !string.IsNullOrEmpty(license.Type)
            };

            int mask = ToFlags(headerFlags);
            if (mask == 0)
                return;

            writer.lqbilt(1, 4);
            writer.lqbilt(mask, 4);

            if ((mask & 1) != 0)
                writer.lqbilz(license.Id);
            if ((mask & 2) != 0)
                writer.lqbimd(license.IssueDate.Value);
            if ((mask & 4) != 0)
                writer.lqbimd(license.ExpireDate.Value);
            if ((mask & 8) != 0)
                writer.lqbilz(license.Type);
        }

        /// <summary>
        /// Same layout as WriteHeader, with bit 16 for the support expire date, under its own tag
        /// and with the mask written in 8 bits.
        /// </summary>
        private static void WriteExtendedHeader(pymnrq writer, ILicense license)
        {
            bool[] headerFlags = new bool[]
            {
                !string.IsNullOrEmpty(license.Id),
                license.IssueDate.HasValue,
                license.ExpireDate.HasValue,
                !string.IsNullOrEmpty(license.Type),
                license.SupportExpireDate.HasValue
            };

            int mask = ToFlags(headerFlags);
            if (mask == 0)
                return;

            writer.lqbilt(pymsha.mckicj(35), 4);
            writer.lqbilt(mask, 8);

            if ((mask & 1) != 0)
                writer.lqbilz(license.Id);
            if ((mask & 2) != 0)
                writer.lqbimd(license.IssueDate.Value);
            if ((mask & 4) != 0)
                writer.lqbimd(license.ExpireDate.Value);
            if ((mask & 8) != 0)
                writer.lqbilz(license.Type);
            if ((mask & 16) != 0)
                writer.lqbimd(license.SupportExpireDate.Value);
        }

        /// <summary>
        /// True when the licensee has a non-empty Url or a non-empty Data array.
        /// </summary>
        private static bool HasExtendedLicenseeInfo(Licensee licensee)
        {
            return string.IsNullOrEmpty(licensee.Url) == false || licensee.Data != null && licensee.Data.Length > 0;
        }

        /// <summary>
        /// Tag 3 with a 4-bit mask for Id, name, contact info and company; an all-empty licensee
        /// writes nothing.
        /// </summary>
        private static void WriteLicenseeInfo(pymnrq writer, Licensee licensee)
        {
            bool[] licenseeFlags = new bool[]
            {
                !string.IsNullOrEmpty(licensee.Id),
                !string.IsNullOrEmpty(licensee.Name),
                !string.IsNullOrEmpty(licensee.ContactInfo),
                !string.IsNullOrEmpty(licensee.Company),
            };
            int mask = ToFlags(licenseeFlags);
            if (mask == 0)
                return;

            writer.lqbilt(3, 4);
            writer.lqbilt(mask, 4);

            if ((mask & 1) != 0)
                writer.lqbilz(licensee.Id);
            if ((mask & 2) != 0)
                writer.lqbilz(licensee.Name);
            if ((mask & 4) != 0)
                writer.lqbilz(licensee.ContactInfo);
            if ((mask & 8) != 0)
                writer.lqbilz(licensee.Company);
        }

        /// <summary>
        /// Adds Url (bit 16) and Data (bit 32) to the four basic values, so the mask is 6 bits
        /// wide.
        /// </summary>
        private static void WriteExtendedLicenseeInfo(pymnrq writer, Licensee licensee)
        {
            bool[] licenseeFlags = new bool[]
            {
                !string.IsNullOrEmpty(licensee.Id),
                !string.IsNullOrEmpty(licensee.Name),
                !string.IsNullOrEmpty(licensee.ContactInfo),
                !string.IsNullOrEmpty(licensee.Company),
                !string.IsNullOrEmpty(licensee.Url),
                licensee.Data != null && licensee.Data.Length > 0
            };
            int mask = ToFlags(licenseeFlags);
            if (mask == 0)
                return;

            writer.lqbilt(pymsha.mckicj(27), 4);
            writer.lqbilt(mask, 6);

            if ((mask & 1) != 0)
                writer.lqbilz(licensee.Id);
            if ((mask & 2) != 0)
                writer.lqbilz(licensee.Name);
            if ((mask & 4) != 0)
                writer.lqbilz(licensee.ContactInfo);
            if ((mask & 8) != 0)
                writer.lqbilz(licensee.Company);
            if ((mask & 16) != 0)
                writer.lqbilz(licensee.Url);
            if ((mask & 32) != 0)
                writer.lqbimb(licensee.Data);
        }

        /// <summary>
        /// Decides bit 1 in each restriction mask: true if the restriction has a non-empty Id or an
        /// expire date, the only two values WriteRestrictionInfo writes.
        /// </summary>
        private bool HasRestrictionInfo(Restriction restriction)
        {
            if (string.IsNullOrEmpty(restriction.Id) == false)
                return true;
            return restriction.ExpireDate.HasValue;
        }

        /// <summary>
        /// The Id sets bit 1 and the expire date sets bit 4, leaving bit 2 clear; the reads below
        /// test those same bits.
        /// </summary>
        private void WriteRestrictionInfo(pymnrq writer, Restriction restriction)
        {
            bool[] infoFlags = new bool[3];
            infoFlags[0] = !string.IsNullOrEmpty(restriction.Id);
            infoFlags[2] = restriction.ExpireDate.HasValue;

            int mask = ToFlags(infoFlags);
            writer.lqbilt(mask, 3);

            if ((mask & 1) != 0)
                writer.lqbilz(restriction.Id);
            if ((mask & 4) != 0)
                writer.lqbimd(restriction.ExpireDate.Value);
        }

        /// <summary>
        /// Element i becomes bit i. Walking from the last element down, each step shifts left and
        /// ORs in the flag; for {true, false, true}: 1, then 2, then 5. Only the first 31 flags fit
        /// in the int.
        /// </summary>
        private static int ToFlags(params bool[] flags)
        {
            int mask = 0;
            for (int index = flags.Length - 1; index >= 0; index--)
            {
                mask <<= 1;
                mask |= flags[index] ? 1 : 0;
            }
            return mask;
        }
    }
}

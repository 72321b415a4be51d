using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Babel.Licensing;

// ReSharper disable once CheckNamespace
namespace AlleNo.Extensions
{

    /// <summary>
    /// Class for generating new custom licences.
    /// </summary>
    internal sealed partial class LicenseGenerator
    {
        #region private

        private byte[] publicKey;
        private byte[] privateKey;
        private byte[] obfuscatedAssemblies;
        private byte[] obfuscatedProperties;
        private ISignatureProvider signatureProvider;
        #endregion

        /// <summary>
        /// Constructs a new <see cref="LicenseGenerator"/>
        /// </summary>
        public LicenseGenerator()
        {
            this.publicKey = new byte[0];
            this.privateKey = new byte[0];
            this.ObfuscatedProperties = new byte[0];
        }

        public byte[] PublicKey
        {
            get { return this.publicKey; }
        }

        public byte[] PrivateKey
        {
            get { return this.privateKey; }
        }

        public byte[] ObfuscatedAssemblies
        {
            get { return this.obfuscatedAssemblies; }
            set { this.obfuscatedAssemblies = value; }
        }

        public byte[] ObfuscatedProperties
        {
            get { return this.obfuscatedProperties; }
            set { this.obfuscatedProperties = value; }
        }

        public ISignatureProvider SignatureProvider
        {
            get { return this.signatureProvider; }
            set { this.signatureProvider = value; }
        }

        /// <summary>
        /// Writes the record list for the licenses and builds PublicKey and PrivateKey from it. An
        /// empty list returns at once and leaves both keys as they were.
        /// </summary>
        internal void WriteObfuscatedAssemblies( IList<ILicense> licenses )
        {
            byte[] buffer;
            int count = licenses.Count;
            if ( count == 0 ) return;

            MemoryStream newstream = new MemoryStream();
            using ( GeneratorStream gout = new GeneratorStream( newstream ) )
            {
                bool written = false;
                // Licenses that fail VerifyLicense are written in full, one after another, until
                // one passes and gets the compact form, which ends the loop. Licenses after that
                // one are never written.
                foreach ( ILicense license in licenses )
                {
                    written = this.WriteLicense( gout, license );
                    if ( written )
                    {
                        break;
                    }
                }

                if ( !written )
                {
                    // Four-bit tag 0 closes the list when no compact record was written.
                    gout.Write( 0, 4 ); // none
                }
                gout.Finish();

                // PublicKey is a snapshot taken right after Finish, so it holds the records but
                // not the assembly bytes appended below.
                this.publicKey = newstream.ToArray();
                byte[] assemblies = this.GetObfuscatedAssemblies();
                gout.Write( assemblies );
            }

            // Read after the using block ends. MemoryStream.ToArray still works even if disposing
            // the generator stream closed the stream.
            buffer = newstream.ToArray();
            // With a non-empty prefix, the result is prefix followed by the records, and
            // ByteArrays.Transform gets the prefix as its argument plus the offset and length of
            // the appended part. Example: a 16-byte prefix and 40 bytes of records give 56 bytes,
            // with the range starting at 16 and 40 long.
            if ( this.ObfuscatedProperties.Length > 0 )
            {
                byte[] newbuffer = new byte[ this.ObfuscatedProperties.Length + buffer.Length ];
                Array.Copy( this.ObfuscatedProperties, newbuffer, this.ObfuscatedProperties.Length );
                Array.Copy( buffer, 0, newbuffer, this.ObfuscatedProperties.Length, buffer.Length );
                ByteArrays.Transform( newbuffer, this.ObfuscatedProperties, this.ObfuscatedProperties.Length, buffer.Length );
                buffer = newbuffer;
            }
            this.privateKey = buffer;
        }

        /// <summary>
        /// Returns true only when the license fits the compact form. It must have no issue date,
        /// support date or licensee. It must have no assemblies, components, fields or features. It
        /// may have at most one restriction, which must be a trial with none of run count, run
        /// instances, expire date or run time set. Any Id must parse as an int, any expire year
        /// must lie within the bounds from ConstantTable, and the signer must be ECDsaSignature.
        /// </summary>
        private bool VerifyLicense( ILicense license )
        {
            if ( license.IssueDate.HasValue )
            {
                return false;
            }

            if ( license.SupportExpireDate.HasValue )
            {
                return false;
            }

            if ( license.Licensee != null )
            {
                return false;
            }

            if ( license.Assemblies != null && license.Assemblies.Count > 0 ) return false;
            if ( license.Components != null && license.Components.Count > 0 ) return false;
            if ( license.Fields != null && license.Fields.Count > 0 ) return false;
            if ( license.Features != null && license.Features.Count > 0 ) return false;

            if ( license.Restrictions != null )
            {
                if ( license.Restrictions.Count > 1 )
                {
                    return false;
                }

                if ( license.Restrictions.Count == 1 )
                {
                    foreach ( Restriction restriction in license.Restrictions )
                    {
                        TrialRestriction trial = restriction as TrialRestriction;
                        if ( trial == null )
                        {
                            return false;
                        }

                        // ExpireDays is the only trial setting the compact form allows.
                        if ( trial.RunCount.HasValue || trial.RunInstances.HasValue
                            || trial.ExpireDate.HasValue || trial.RunTime.HasValue )
                        {
                            return false;
                        }
                    }
                }
            }

            string id = license.Id;
            if ( id != null )
            {
                // An empty Id also fails int.TryParse and forces the full form.
                if ( !int.TryParse( id, out var value ) ) return false;
            }

            if ( license.ExpireDate.HasValue )
            {
                DateTime expireDate = license.ExpireDate.Value;
                if ( expireDate.Year < ConstantTable.Get( 1838 ) )
                {
                    return false;
                }

                if ( expireDate.Year > ConstantTable.Get( 1839 ) )
                {
                    return false;
                }
            }

            return this.SignatureProvider is ECDsaSignature;
        }

        /// <summary>
        /// Null assembly bytes count as empty, so nothing extra is appended.
        /// </summary>
        private byte[] GetObfuscatedAssemblies()
        {
            var bytes = this.ObfuscatedAssemblies;
            if ( bytes != null )
            {
                return bytes;
            }
            return new byte[ 0 ];
        }

        private bool WriteLicense( GeneratorStream stream, ILicense license )
        {
            bool valid = this.VerifyLicense( license );

            if ( valid )
            {
                this.WriteCompactLicense( stream, license );
                return valid;
            }

            this.WriteFullLicense( stream, license );
            return valid;
        }

        /// <summary>
        /// Records are written in a fixed sequence: header, licensee, product, assemblies,
        /// components, fields, features, restrictions, signature.
        /// </summary>
        private void WriteFullLicense( GeneratorStream stream, ILicense license )
        {
            // A support expire date or a site count needs the extended header, since the plain one
            // has no flag bits for them.
            if ( this.HasSupportInfo( license ) )
            {
                WriteExtendedLicenseHeader( stream, license );
            }
            else
            {
                WriteLicenseHeader( stream, license );
            }

            WriteLicensee( stream, license );
            WriteProduct( stream, license );
            WriteAssemblyList( stream, license );
            WriteLicenseComponents( stream, license );
            WriteLicenseFields( stream, license );
            WriteLicenseFeatures( stream, license );
            this.WriteRestrictions( stream, license );
            this.WriteSignature( stream, license );
        }

        private bool HasSupportInfo( ILicense license )
        {
            if ( license.SupportExpireDate.HasValue )
            {
                return true;
            }

            if ( license.Sites.HasValue )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes nothing without a provider. Otherwise it writes a tag and the algorithm name, and
        /// for a serializable provider it calls Finish before appending the provider's bytes.
        /// </summary>
        private void WriteSignature( GeneratorStream stream, ILicense license )
        {
            ISignatureProvider provider = this.SignatureProvider;
            if ( provider == null )
            {
                return;
            }

            stream.Write( ConstantTable.Get( 17 ), 4 );
            stream.Write( provider.AlgorithmName );

            ILicenseSerializable serializable = provider as ILicenseSerializable;
            if ( serializable == null )
            {
                return;
            }

            MemoryStream mem = new MemoryStream();
            using ( BinaryWriter writer = new BinaryWriter( mem ) )
            {
                serializable.Write( writer );
            }

            stream.Finish();
            stream.Write( mem.ToArray() );
        }

        private void WriteRestrictions( GeneratorStream stream, ILicense license )
        {
            if ( license.Restrictions == null ) return;

            foreach ( Restriction restriction in license.Restrictions )
            {
                this.WriteRestriction( stream, restriction );
            }
        }

        /// <summary>
        /// Each kind writes the 4-bit restriction tag 8, a 3-bit kind code and then a presence mask
        /// as wide as its flag array. A kind whose mask is 0 writes nothing at all.
        /// </summary>
        private void WriteRestriction( GeneratorStream stream, Restriction restriction )
        {
            TrialRestriction trial = restriction as TrialRestriction;
            if ( trial != null )
            {
                bool[] temp = new bool[ 6 ];
                temp[ 0 ] = this.HasRestrictionHeader( trial );
                temp[ 1 ] = trial.ExpireDays.HasValue;
                temp[ 2 ] = trial.RunCount.HasValue;
                temp[ 3 ] = trial.RunInstances.HasValue;
                temp[ 4 ] = trial.RunTime.HasValue;
                temp[ 5 ] = !string.IsNullOrEmpty( trial.Terms );
                int flags = Count( temp );
                // A trial with no optional values leaves no record.
                if ( flags == 0 ) return;

                stream.Write( 8, 4 ); // restriction
                stream.Write( 4, 3 ); // trial
                stream.Write( flags, 6 );

                if ( ( flags & 1 ) != 0 ) this.WriteRestrictionHeader( stream, trial );
                if ( ( flags & 2 ) != 0 ) stream.WriteUInt32( (uint)trial.ExpireDays.Value );
                if ( ( flags & 4 ) != 0 ) stream.WriteUInt32( (uint)trial.RunCount.Value );
                if ( ( flags & 8 ) != 0 ) stream.WriteUInt32( (uint)trial.RunInstances.Value );
                if ( ( flags & 16 ) != 0 ) stream.WriteInt64( trial.RunTime.Value.Ticks );
                if ( ( flags & 32 ) != 0 ) stream.Write( trial.Terms );
                return;
            }

            if ( restriction is HardwareRestriction )
            {
                HardwareRestriction hardware = (HardwareRestriction)restriction;
                bool[] temp = new bool[ 3 ];
                temp[ 0 ] = this.HasRestrictionHeader( hardware );
                temp[ 1 ] = !string.IsNullOrEmpty( hardware.HardwareKey );
                temp[ 2 ] = !ByteArrays.IsNullOrEmpty( hardware.Data );
                int flags = Count( temp );
                if ( flags == 0 ) return;

                stream.Write( 8, 4 ); // restriction
                stream.Write( 3, 3 ); // hardware
                stream.Write( flags, 3 );

                if ( ( flags & 1 ) != 0 ) this.WriteRestrictionHeader( stream, hardware );
                if ( ( flags & 2 ) != 0 ) stream.Write( hardware.HardwareKey );
                if ( ( flags & 4 ) != 0 ) stream.Write( hardware.Data );
                return;
            }

            if ( restriction is DomainRestriction )
            {
                DomainRestriction domain = (DomainRestriction)restriction;
                bool[] temp = new bool[ 3 ];
                temp[ 0 ] = this.HasRestrictionHeader( domain );
                temp[ 1 ] = !string.IsNullOrEmpty( domain.Domain );
                temp[ 2 ] = !string.IsNullOrEmpty( domain.Role );
                int flags = Count( temp );
                if ( flags == 0 ) return;

                stream.Write( 8, 4 ); // restriction
                stream.Write( 2, 3 ); // domain
                stream.Write( flags, 3 );

                if ( ( flags & 1 ) != 0 ) this.WriteRestrictionHeader( stream, domain );
                if ( ( flags & 2 ) != 0 ) stream.Write( domain.Domain );
                if ( ( flags & 4 ) != 0 ) stream.Write( domain.Role );
                return;
            }

            if ( restriction is UsageRestriction )
            {
                UsageRestriction usage = (UsageRestriction)restriction;
                string usageName = usage.Usage;
                bool hasProcessList = !string.IsNullOrEmpty( usage.ProcessList );
                bool[] temp = new bool[ 4 ];
                temp[ 0 ] = this.HasRestrictionHeader( usage );
                temp[ 1 ] = !string.IsNullOrEmpty( usageName );
                temp[ 2 ] = usage.CanRunInVirtualEnvironment.HasValue;
                temp[ 3 ] = hasProcessList;
                int flags = Count( temp );
                if ( flags == 0 ) return;

                stream.Write( 8, 4 ); // restriction
                // Kind 6 marks a process list and carries a 4-bit mask; kind 5 has only 3 bits.
                // Bit 3 is set only when a process list exists, so the width always fits the mask.
                stream.Write( hasProcessList ? 6 : 5, 3 ); // usage
                stream.Write( flags, hasProcessList ? 4 : 3 );

                if ( ( flags & 1 ) != 0 ) this.WriteRestrictionHeader( stream, usage );
                if ( ( flags & 2 ) != 0 )
                {
                    // Only a bool is stored: whether the usage name matches the decrypted table
                    // string, ignoring case.
                    stream.Write( string.Equals( StringDecryptor.Decrypt( StringTable.Get( 84972 ), ConstantTable.Get( 1840 ) ), usageName, StringComparison.OrdinalIgnoreCase ) );
                }
                if ( ( flags & 4 ) != 0 ) stream.Write( usage.CanRunInVirtualEnvironment.Value );
                if ( ( flags & 8 ) != 0 ) stream.Write( usage.ProcessList );
                return;
            }

            if ( restriction is BetaRestriction )
            {
                BetaRestriction beta = (BetaRestriction)restriction;
                bool[] temp = new bool[ 3 ];
                temp[ 0 ] = this.HasRestrictionHeader( beta );
                temp[ 1 ] = !string.IsNullOrEmpty( beta.BuildType );
                temp[ 2 ] = !string.IsNullOrEmpty( beta.RecentChanges );
                int flags = Count( temp );
                if ( flags == 0 ) return;

                stream.Write( 8, 4 ); // restriction
                stream.Write( 1, 3 ); // beta
                stream.Write( flags, 3 );

                if ( ( flags & 1 ) != 0 ) this.WriteRestrictionHeader( stream, beta );
                if ( ( flags & 2 ) != 0 ) stream.Write( beta.BuildType );
                if ( ( flags & 4 ) != 0 ) stream.Write( beta.RecentChanges );
                return;
            }

            // Any other restriction type is written by name under the custom code and is never
            // skipped, even without data.
            stream.Write( 8, 4 ); // restriction
            stream.Write( ConstantTable.Get( 16 ), 3 ); // custom
            stream.Write( restriction.Name );

            ILicenseSerializable serializable = restriction as ILicenseSerializable;
            if ( serializable == null ) return;

            MemoryStream mem = new MemoryStream();
            using ( BinaryWriter writer = new BinaryWriter( mem ) )
            {
                serializable.Write( writer );
            }

            byte[] data = mem.ToArray();
            // The length is always written, including 0. Data bytes follow only when there are
            // some, placed raw after Finish.
            stream.WriteInt32( data.Length );
            if ( data.Length == 0 ) return;

            stream.Finish();
            stream.WriteRaw( data );
        }

        /// <summary>
        /// Every feature writes a record, even with an empty mask, and its name always follows the
        /// 5-bit mask.
        /// </summary>
        private static void WriteLicenseFeatures( GeneratorStream stream, ILicense license )
        {
            if ( license.Features == null ) return;

            foreach ( Feature feature in license.Features )
            {
                bool[] temp = new bool[ 5 ];
                temp[ 0 ] = !string.IsNullOrEmpty( feature.Id );
                temp[ 1 ] = feature.ExpireDate.HasValue;
                temp[ 2 ] = !string.IsNullOrEmpty( feature.Description );
                temp[ 3 ] = feature.Key != null && feature.Key.Length > 0;
                temp[ 4 ] = feature.Data != null && feature.Data.Length > 0;
                int features = Count( temp );

                stream.Write( ConstantTable.Get( 16 ), 4 ); // feature
                stream.Write( features, 5 );

                // always write
                stream.Write( feature.Name );

                if ( ( features & 1 ) != 0 ) stream.Write( feature.Id );
                if ( ( features & 2 ) != 0 ) stream.Write( feature.ExpireDate.Value );
                if ( ( features & 4 ) != 0 ) stream.Write( feature.Description );
                if ( ( features & 8 ) != 0 ) stream.Write( feature.Key );
                if ( ( features & 16 ) != 0 ) stream.Write( feature.Data );
            }
        }

        /// <summary>
        /// Each field writes Id and Name only when present, then its value as UTF-8 bytes.
        /// </summary>
        private static void WriteLicenseFields( GeneratorStream stream, ILicense license )
        {
            if ( license.Fields == null ) return;

            foreach ( Field field in license.Fields )
            {
                bool[] temp = new bool[ 2 ];
                temp[ 0 ] = !string.IsNullOrEmpty( field.Id );
                temp[ 1 ] = !string.IsNullOrEmpty( field.Name );
                int flags = Count( temp );

                stream.Write( 6, 4 ); // field
                stream.Write( flags, 2 );

                if ( ( flags & 1 ) != 0 ) stream.Write( field.Id );
                if ( ( flags & 2 ) != 0 ) stream.Write( field.Name );

                // Field.Value must not be null: Encoding.UTF8.GetBytes throws
                // ArgumentNullException on null.
                byte[] value = Encoding.UTF8.GetBytes( field.Value );
                stream.Write( value );
            }
        }

        private static void WriteLicenseComponents( GeneratorStream stream, ILicense license )
        {
            if ( license.Components == null ) return;

            foreach ( string component in license.Components )
            {
                stream.Write( 5, 4 ); // component
                stream.Write( component );
            }
        }

        /// <summary>
        /// Each assembly name is split, and a 3-bit mask records which of version, culture and
        /// token follow the plain name.
        /// </summary>
        private static void WriteAssemblyList( GeneratorStream stream, ILicense license )
        {
            if ( license.Assemblies == null ) return;

            foreach ( string assembly in license.Assemblies )
            {
                ObfuscatedString name = ObfuscatedString.Create( assembly );
                bool[] temp = new bool[ 3 ];
                temp[ 0 ] = !string.IsNullOrEmpty( name.Version );
                temp[ 1 ] = !string.IsNullOrEmpty( name.Culture );
                temp[ 2 ] = !string.IsNullOrEmpty( name.Token );
                int flags = Count( temp );

                stream.Write( ConstantTable.Get( 28 ), 4 ); // assembly
                stream.Write( flags, 3 );
                stream.Write( name.Plain );

                if ( ( flags & 1 ) != 0 ) stream.Write( name.Version );
                if ( ( flags & 2 ) != 0 ) stream.Write( name.Culture );
                if ( ( flags & 4 ) != 0 ) stream.Write( name.Token );
            }
        }

        private static void WriteProduct( GeneratorStream stream, ILicense license )
        {
            if ( license.Product == null ) return;

            Product product = license.Product;
            bool[] temp = new bool[ 6 ];
            temp[ 0 ] = !string.IsNullOrEmpty( product.Id );
            temp[ 1 ] = !string.IsNullOrEmpty( product.Name );
            temp[ 2 ] = !string.IsNullOrEmpty( product.Version );
            temp[ 3 ] = !string.IsNullOrEmpty( product.Copyright );
            temp[ 4 ] = !string.IsNullOrEmpty( product.Url );
            temp[ 5 ] = !string.IsNullOrEmpty( product.Description );
            int flags = Count( temp );
            // A product with all six values empty writes no record.
            if ( flags == 0 ) return;

            stream.Write( 4, 4 ); // product
            stream.Write( flags, 6 );

            if ( ( flags & 1 ) != 0 ) stream.Write( product.Id );
            if ( ( flags & 2 ) != 0 ) stream.Write( product.Name );
            if ( ( flags & 4 ) != 0 ) stream.Write( product.Version );
            if ( ( flags & 8 ) != 0 ) stream.Write( product.Copyright );
            if ( ( flags & 16 ) != 0 ) stream.Write( product.Url );
            if ( ( flags & 32 ) != 0 ) stream.Write( product.Description );
        }

        private static void WriteLicensee( GeneratorStream stream, ILicense license )
        {
            if ( license.Licensee == null ) return;

            Licensee licensee = license.Licensee;
            // A URL or non-empty data needs the extended licensee record with a 6-bit mask.
            // Otherwise the 4-bit form is used.
            if ( HasExtendedLicenseeInfo( licensee ) )
            {
                WriteExtendedLicensee( stream, licensee );
                return;
            }
            WriteLicenseeHeader( stream, licensee );
        }

        private static void WriteLicenseHeader( GeneratorStream stream, ILicense license )
        {
            bool[] temp = new bool[ 4 ];
            temp[ 0 ] = !string.IsNullOrEmpty( license.Id );
            temp[ 1 ] = license.IssueDate.HasValue;
            temp[ 2 ] = license.ExpireDate.HasValue;
            temp[ 3 ] = !string.IsNullOrEmpty( license.Type );
            int flags = Count( temp );
            // Without id, dates or type, no header record is written.
            if ( flags == 0 ) return;

            stream.Write( 1, 4 ); // license
            stream.Write( flags, 4 );

            if ( ( flags & 1 ) != 0 ) stream.Write( license.Id );
            if ( ( flags & 2 ) != 0 ) stream.Write( license.IssueDate.Value );
            if ( ( flags & 4 ) != 0 ) stream.Write( license.ExpireDate.Value );
            if ( ( flags & 8 ) != 0 ) stream.Write( license.Type );
        }

        private static void WriteExtendedLicenseHeader( GeneratorStream stream, ILicense license )
        {
            bool[] temp = new bool[ 6 ];
            temp[ 0 ] = !string.IsNullOrEmpty( license.Id );
            temp[ 1 ] = license.IssueDate.HasValue;
            temp[ 2 ] = license.ExpireDate.HasValue;
            temp[ 3 ] = !string.IsNullOrEmpty( license.Type );
            temp[ 4 ] = license.SupportExpireDate.HasValue;
            temp[ 5 ] = license.Sites.HasValue;
            int flags = Count( temp );
            if ( flags == 0 ) return;

            stream.Write( ConstantTable.Get( 29 ), 4 ); // license
            // Eight bits are written although only bits 0 to 5 can be set.
            stream.Write( flags, 8 );

            if ( ( flags & 1 ) != 0 ) stream.Write( license.Id );
            if ( ( flags & 2 ) != 0 ) stream.Write( license.IssueDate.Value );
            if ( ( flags & 4 ) != 0 ) stream.Write( license.ExpireDate.Value );
            if ( ( flags & 8 ) != 0 ) stream.Write( license.Type );
            if ( ( flags & 16 ) != 0 ) stream.Write( license.SupportExpireDate.Value );
            if ( ( flags & 32 ) != 0 ) stream.WriteInt32( license.Sites.Value );
        }

        private static bool HasExtendedLicenseeInfo( Licensee licensee )
        {
            if ( !string.IsNullOrEmpty( licensee.Url ) )
            {
                return true;
            }

            // Null or empty data alone does not select the extended form.
            if ( licensee.Data != null )
            {
                return licensee.Data.Length > 0;
            }

            return false;
        }

        private static void WriteLicenseeHeader( GeneratorStream stream, Licensee licensee )
        {
            bool[] temp = new bool[ 4 ];
            temp[ 0 ] = !string.IsNullOrEmpty( licensee.Id );
            temp[ 1 ] = !string.IsNullOrEmpty( licensee.Name );
            temp[ 2 ] = !string.IsNullOrEmpty( licensee.ContactInfo );
            temp[ 3 ] = !string.IsNullOrEmpty( licensee.Company );
            int flags = Count( temp );
            if ( flags == 0 ) return;

            stream.Write( 3, 4 ); // licensee
            stream.Write( flags, 4 );

            if ( ( flags & 1 ) != 0 ) stream.Write( licensee.Id );
            if ( ( flags & 2 ) != 0 ) stream.Write( licensee.Name );
            if ( ( flags & 4 ) != 0 ) stream.Write( licensee.ContactInfo );
            if ( ( flags & 8 ) != 0 ) stream.Write( licensee.Company );
        }

        private static void WriteExtendedLicensee( GeneratorStream stream, Licensee licensee )
        {
            bool[] temp = new bool[ 6 ];
            temp[ 0 ] = !string.IsNullOrEmpty( licensee.Id );
            temp[ 1 ] = !string.IsNullOrEmpty( licensee.Name );
            temp[ 2 ] = !string.IsNullOrEmpty( licensee.ContactInfo );
            temp[ 3 ] = !string.IsNullOrEmpty( licensee.Company );
            temp[ 4 ] = !string.IsNullOrEmpty( licensee.Url );
            temp[ 5 ] = licensee.Data != null && licensee.Data.Length > 0;
            int flags = Count( temp );
            if ( flags == 0 ) return;

            stream.Write( ConstantTable.Get( 18 ), 4 ); // licensee
            stream.Write( flags, 6 );

            if ( ( flags & 1 ) != 0 ) stream.Write( licensee.Id );
            if ( ( flags & 2 ) != 0 ) stream.Write( licensee.Name );
            if ( ( flags & 4 ) != 0 ) stream.Write( licensee.ContactInfo );
            if ( ( flags & 8 ) != 0 ) stream.Write( licensee.Company );
            if ( ( flags & 16 ) != 0 ) stream.Write( licensee.Url );
            if ( ( flags & 32 ) != 0 ) stream.Write( licensee.Data );
        }

        private bool HasRestrictionHeader( Restriction restriction )
        {
            if ( !string.IsNullOrEmpty( restriction.Id ) )
            {
                return true;
            }

            return restriction.ExpireDate.HasValue;
        }

        /// <summary>
        /// Id maps to mask value 1 and ExpireDate to value 4, matching the checks below. The mask
        /// is written in 3 bits.
        /// </summary>
        private void WriteRestrictionHeader( GeneratorStream stream, Restriction restriction )
        {
            bool[] temp = new bool[ 3 ];
            temp[ 0 ] = !string.IsNullOrEmpty( restriction.Id );
            temp[ 2 ] = restriction.ExpireDate.HasValue;
            int flags = Count( temp );

            stream.Write( (long)flags, 3 );

            if ( ( flags & 1 ) != 0 ) stream.Write( restriction.Id );
            if ( ( flags & 4 ) != 0 ) stream.Write( restriction.ExpireDate.Value );
        }

        /// <summary>
        /// Packs the flags into an int with value[i] as bit i. Example: (true, false, true) gives
        /// binary 101, which is 5. The result fits in as many bits as there are flags, which is the
        /// width each caller writes.
        /// </summary>
        private static int Count( params bool[] value )
        {
            int ret = 0;
            for ( int i = value.Length - 1; i >= 0; --i )
            {
                ret <<= 1;
                ret |= value[ i ] ? 1 : 0;
            }
            return ret;
        }
    }
}

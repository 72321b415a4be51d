/*
 * Turns a license text into a StringLicenseData by reading a fixed binary layout, and builds
 * request parameters from a service configuration. TryParse converts the text to bytes and reads
 * the fields in a strict order: header, name length, seconds offset, signature, skipped string,
 * name and key. It keeps the licensee, issue date, signature and key. CreateRequestParameters
 * works only from the configuration and its license, and does not use parsed data.
 */
using System;
using System.IO;
using System.Text;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    internal sealed class StringLicenseData
    {
        public static bool TryParse(string text, out StringLicenseData licenseData)
        {
            licenseData = null;
            // Null or empty text is rejected before any decoding, with the same result as a bad
            // header.
            if (string.IsNullOrEmpty(text))
            {
                return fkgozg.fmodpn(1) != 0;
            }
            try
            {
                byte[] array = fkgjoj.ahjdhl(text);
                if (array == null)
                {
                    return fkgozg.fmodpn(1) != 0;
                }
                MemoryStream input = new MemoryStream(array);
                BinaryReader binaryReader = new BinaryReader(input);
                // The first five bytes must decode as UTF-8 to the expected marker; any other
                // prefix rejects the input without reading further.
                if (Encoding.UTF8.GetString(binaryReader.ReadBytes(fkgozg.fmodpn(5))) != fkgjxv.ueyice(fkgozf.fmodpk(65856), fkgozg.fmodpn(939)))
                {
                    return fkgozg.fmodpn(1) != 0;
                }
                binaryReader.ReadInt32();
                // This byte is the length of the licensee name, which is read further on, after
                // the signature and the skipped string.
                int num = (int)binaryReader.ReadByte();
                DateTime dateTime = new DateTime(fkgozg.fmodpn(1814), fkgozg.fmodpn(0), fkgozg.fmodpn(0), fkgozg.fmodpn(1), fkgozg.fmodpn(1), fkgozg.fmodpn(1), fkgozg.fmodpn(1), (DateTimeKind)fkgozg.fmodpn(0));
                binaryReader.ReadInt32();
                // The issue date is stored as whole seconds added to the base date above; for
                // example a value of 86400 gives one day after it.
                ulong num2 = binaryReader.ReadUInt64();
                int count = (int)binaryReader.ReadByte();
                byte[] buffer = binaryReader.ReadBytes(count);
                binaryReader.ReadInt32();
                StringLicenseData.ReadNullTerminatedString(binaryReader);
                string licenseeName = fkgjoj.ahjdhj(binaryReader.ReadBytes(num), fkgozg.fmodpn(1) != 0);
                dateTime = dateTime.AddSeconds((double)num2);
                binaryReader.ReadInt32();
                // Whatever follows the last skipped Int32 is taken as the license key, so the key
                // has no length prefix and must end the data.
                byte[] licenseKey = binaryReader.ReadBytes((int)(input.Length - input.Position));
                licenseData = new StringLicenseData(licenseeName, dateTime, buffer, licenseKey);
                return fkgozg.fmodpn(0) != 0;
            }
            catch (Exception)
            {
                return fkgozg.fmodpn(1) != 0;
            }
        }

        public static fkgjnr CreateRequestParameters(Babel.Licensing.BabelServiceConfiguration configuration)
        {
            Babel.Licensing.ILicense license = configuration.License;
            fkgjnr parameters = new fkgjnr();
            if (license != null)
            {
                // The license id is added only when the configuration holds a license.
                parameters.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(65865), fkgozg.fmodpn(1109)), license.Id);
            }
            string text = configuration.ApiKey;
            if (text == null)
            {
                // A null API key becomes empty so that the byte conversion always gets a string.
                text = string.Empty;
            }
            byte[] array = fkgjoj.ahjdir(text);
            StringBuilder stringBuilder = new StringBuilder();
            // Without a licensee the builder stays empty, and the final value comes from the API
            // key bytes alone.
            Babel.Licensing.Licensee licensee = (license != null) ? license.Licensee : null;
            if (licensee != null)
            {
                string text2 = licensee.Name;
                if (text2 == null)
                {
                    text2 = string.Empty;
                }
                stringBuilder.Append(text2);
                string text3 = licensee.ContactInfo;
                if (text3 == null)
                {
                    text3 = string.Empty;
                }
                stringBuilder.Append(text3);
            }
            byte[] array2 = fkgjoj.ahjdir(stringBuilder.ToString());
            // The combined buffer holds the API key bytes, followed by the licensee bytes copied
            // in after them.
            byte[] array3 = new byte[array.Length + array2.Length];
            Array.Copy(array, array3, array.Length);
            Array.Copy(array2, fkgozg.fmodpn(1), array3, array.Length, array2.Length);
            parameters.hujcfq(fkgjxv.ueyice(fkgozf.fmodpk(65894), fkgozg.fmodpn(659)), fkgjoj.ahjdit(array3));
            return parameters;
        }

        private StringLicenseData(string licensee, DateTime issueDate, byte[] signature, byte[] licenseKey)
        {
            this.licensee = licensee;
            this.issueDate = issueDate;
            this.signature = signature;
            this.licenseKey = licenseKey;
        }

        /// <summary>
        /// Each byte is cast straight to a char, so multi-byte UTF-8 characters are not decoded;
        /// the terminating zero is consumed and not included.
        /// </summary>
        private static string ReadNullTerminatedString(BinaryReader reader)
        {
            StringBuilder stringBuilder = new StringBuilder();
            for (;;)
            {
                byte b = reader.ReadByte();
                if (b == 0)
                {
                    break;
                }
                stringBuilder.Append((char)b);
            }
            return stringBuilder.ToString();
        }

        private readonly string licensee;

        private readonly DateTime issueDate;

        private readonly byte[] signature;

        private readonly byte[] licenseKey;

        /// <summary>
        /// Returns the stored array itself, so a caller that changes it changes this object's
        /// signature.
        /// </summary>
        public byte[] Signature
        {
            get
            {
                return signature;
            }
        }
    }
}

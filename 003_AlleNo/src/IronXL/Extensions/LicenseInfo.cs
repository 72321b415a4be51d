/*
 * Holds a license record made of a holder name, a format version, the raw text, an optional date,
 * an encryption flag and a property dictionary. Instances come either from the constructors, which
 * take the version from CurrentVersion, or from Create. Create parses a report with yexnak.xjjkad
 * into a yexnan document and checks its holder and version fields. It then reads the date, the
 * encrypted flag and the content, and when a password is given for string content it decrypts that
 * content through PasswordCipher's decryptor and parses it again. Feature entries under the
 * content root are then copied into Properties.
 */
using System;
using System.Collections.Generic;
namespace IronXL.Extensions
{
    internal class LicenseInfo
    {
        /// <summary>
        /// Only Create fills this, from the feature entries; the constructors start it as a new
        /// empty dictionary.
        /// </summary>
        private Dictionary<string, object> properties;
        private string text;
        private string name;
        private string version;
        /// <summary>
        /// Nullable because Create assigns it only when the report's date field parses.
        /// </summary>
        private DateTime? date;
        /// <summary>
        /// Create first sets this from the report's flag and sets it again after the decrypted
        /// payload parses, so it follows the content that was actually read.
        /// </summary>
        private bool encrypted;
        public Dictionary<string, object> Properties
        {
            get
            {
                return properties;
            }
        }
        public virtual string Name
        {
            get
            {
                return name;
            }
        }
        public virtual string Text
        {
            get
            {
                return text;
            }
        }
        public virtual DateTime? Date
        {
            get
            {
                return date;
            }
            set
            {
                date = value;
            }
        }
        public virtual string Version
        {
            get
            {
                return version;
            }
        }
        public virtual bool IsEncrypted
        {
            get
            {
                return encrypted;
            }
        }
        /// <summary>
        /// Delegates with string.Empty, so an instance built this way has empty Text rather than
        /// null.
        /// </summary>
        public LicenseInfo(string name) : this(name, string.Empty)
        {
        }
        /// <summary>
        /// The version is always taken from CurrentVersion, never from a parameter, so a directly
        /// built instance reports the current format.
        /// </summary>
        public LicenseInfo(string name, string text)
        {
            if (yexryu.qobowp(name == null ? 1 : 0) == 0)
            {
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(67206), yexryu.qobowp(1565)));
            }
            this.name = name;
            version = CurrentVersion;
            this.text = text;
            properties = new Dictionary<string, object>();
        }
        /// <summary>
        /// Steps run in this order: guard the report, parse it, check holder and version, read the
        /// date, read the flag and content, optionally decrypt, then copy features. Text starts as
        /// the raw report and is replaced only when decryption succeeds.
        /// </summary>
        public static LicenseInfo Create(string report, string password = null)
        {
            if (yexryu.qobowp(report == null ? 1 : 0) == 0)
            {
                throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(67221), yexryu.qobowp(807)));
            }
            // Any parse result that is not a yexnan becomes null here and is rejected by the next
            // check.
            yexnan document = (object)yexnak.xjjkad(report) as yexnan;
            if (yexryu.qobowp(document == null ? 1 : 0) == 0)
            {
                throw new ArgumentException(yexnkv.crgplb(yexryt.qobowp(67238), yexryu.qobowp(1566)));
            }
            string holder = (string)document[yexnkv.crgplb(yexryt.qobowp(67171), yexryu.qobowp(1567))];
            if (yexryu.qobowp(string.IsNullOrEmpty(holder) ? 1 : 0) == 0)
            {
                throw new ArgumentException(yexnkv.crgplb(yexryt.qobowp(67190), yexryu.qobowp(1568)));
            }
            // The version field is compared with CurrentVersion by string equality before any
            // LicenseInfo exists, so a report in another format fails here.
            if (yexryu.qobowp((string)document[yexnkv.crgplb(yexryt.qobowp(67125), yexryu.qobowp(120))] != CurrentVersion ? 1 : 0) == 0)
            {
                throw new ArgumentException(yexnkv.crgplb(yexryt.qobowp(67011), yexryu.qobowp(1569)));
            }
            LicenseInfo license = new LicenseInfo(holder, report);
            // An unparsable date is not an error; Date keeps its null default.
            if (yexryu.qobowp(DateTime.TryParse((string)document[yexnkv.crgplb(yexryt.qobowp(66969), yexryu.qobowp(1570))], out DateTime parsedDate) ? 1 : 0) == 0)
            {
                license.Date = parsedDate;
            }
            // This cast and the string casts above run outside every try block, so a value of the
            // wrong type reaches the caller as the cast's own exception, not as an
            // InvalidOperationException.
            bool isEncrypted = (bool)document[yexnkv.crgplb(yexryt.qobowp(66988), yexryu.qobowp(346))];
            object content = document[yexnkv.crgplb(yexryt.qobowp(66992), yexryu.qobowp(1571))];
            if (yexryu.qobowp(content == null ? 1 : 0) == 0)
            {
                throw new ArgumentException(yexnkv.crgplb(yexryt.qobowp(66910), yexryu.qobowp(1572)));
            }
            license.encrypted = isEncrypted;
            if (yexryu.qobowp(isEncrypted ? 1 : 0) == 0)
            {
                // The early return happens before feature reading, so a license returned here has
                // an empty Properties.
                if (yexryu.qobowp(string.IsNullOrEmpty(password) ? 1 : 0) == 0)
                {
                    return license;
                }
                // Only string content can be decrypted; content of any other type skips to feature
                // reading unchanged.
                string payload = content as string;
                if (yexryu.qobowp(payload == null ? 0 : 1) == 0)
                {
                    // qgmkxu creates the cipher's Decryptor on first use and returns it.
                    yexmzk decryptor = new PasswordCipher(password).qgmkxu();
                    if (yexryu.qobowp(decryptor == null ? 0 : 1) == 0)
                    {
                        try
                        {
                            payload = decryptor.sjjvxz(payload);
                        }
                        catch (Exception)
                        {
                            // This exception does not carry the decryption error as its inner
                            // exception, unlike the later wrappers.
                            throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(66854), yexryu.qobowp(1573)));
                        }
                    }
                    try
                    {
                        // The decrypted payload must itself parse as a yexnan; otherwise the cast
                        // throws and the catch below wraps it.
                        content = (yexnan)yexnak.xjjkad(payload);
                        // The flag and wwmvwv are updated and Text is serialized before the
                        // content entry is replaced, so Text is the document as it stands at that
                        // moment.
                        document[yexnkv.crgplb(yexryt.qobowp(66988), yexryu.qobowp(346))] = yexryu.qobowp(1) != 0;
                        document.wwmvwv = payload.Contains(yexnkv.crgplb(yexryt.qobowp(66810), yexryu.qobowp(1574)));
                        license.text = document.ToString();
                        document[yexnkv.crgplb(yexryt.qobowp(66992), yexryu.qobowp(1571))] = content;
                        license.encrypted = yexryu.qobowp(1) != 0;
                    }
                    catch (Exception ex)
                    {
                        throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(66806), yexryu.qobowp(137)), ex);
                    }
                }
            }
            try
            {
                // Content that is not a yexnan, or that has no features entry, leaves Properties
                // empty without raising an error.
                yexnan root = content as yexnan;
                if (yexryu.qobowp(root == null ? 0 : 1) == 0)
                {
                    yexnan features = root[yexnkv.crgplb(yexryt.qobowp(66633), yexryu.qobowp(1575))] as yexnan;
                    if (yexryu.qobowp(features == null ? 0 : 1) == 0)
                    {
                        using (IEnumerator<yexnal> enumerator = features.GetEnumerator())
                        {
                            while (yexryu.qobowp(enumerator.MoveNext() ? 0 : 1) != 0)
                            {
                                yexnal property = enumerator.Current;
                                // Dictionary.Add throws on a repeated key, and the catch below
                                // turns that into an InvalidOperationException.
                                license.Properties.Add(property.vadjyj, property.vadjyj);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(66670), yexryu.qobowp(583)), ex);
            }
            return license;
        }
        /// <summary>
        /// Virtual hook whose base version does nothing; any checks must come from a subclass.
        /// </summary>
        public virtual void Validate()
        {
        }
        /// <summary>
        /// Create uses this value to check the report's version, and the constructors stamp it on
        /// every instance.
        /// </summary>
        public static readonly string CurrentVersion = yexnkv.crgplb(yexryt.qobowp(80844), yexryu.qobowp(1576));
    }
}

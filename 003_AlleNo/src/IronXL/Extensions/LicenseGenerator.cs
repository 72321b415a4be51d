/*
 * Builds and checks signed license strings from a key pair and a set of license settings.
 * CreateKeys fills PrivateKey and PublicKey from a new yexmvy, and both Generate and Verify build
 * a yexnad from those two strings, so the keys come either from CreateKeys or from the setters
 * before either call. Generate copies Id, Licensee and ExpirationDate into a new
 * LicenseDefinition, turns the range and the two restrictions into constraints, and returns the
 * text produced by yexnad, optionally wrapped into lines. Verify loads a license string into a
 * yexnad and returns its verification result.
 */
using System;

namespace IronXL.Extensions
{
    internal sealed class LicenseGenerator
    {
        private string privateKey;
        private string publicKey;
        private int id;
        /// <summary>
        /// Holds only a date part; see the ExpirationDate setter.
        /// </summary>
        private DateTime? expirationDate;
        /// <summary>
        /// Either end may stay null; see Generate for how the pair becomes a constraint.
        /// </summary>
        private int? rangeStart;
        private int? rangeEnd;
        private string firstRestriction;
        private string secondRestriction;
        private string licensee;
        private yexmzz licenseType;
        public yexmzz LicenseType
        {
            get
            {
                return licenseType;
            }
            set
            {
                licenseType = value;
            }
        }
        public string PrivateKey
        {
            get
            {
                return privateKey;
            }
            set
            {
                privateKey = value;
            }
        }
        public string PublicKey
        {
            get
            {
                return publicKey;
            }
            set
            {
                publicKey = value;
            }
        }
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        public string Licensee
        {
            get
            {
                return licensee;
            }
            set
            {
                licensee = value;
            }
        }
        public DateTime? ExpirationDate
        {
            get
            {
                return expirationDate;
            }
            set
            {
                // Keeps only the date, dropping the time of day: a value at 17:30 is stored at
                // 00:00 of the same day with the same Kind. Null stays null.
                if (value?.Date is DateTime date)
                {
                    expirationDate = date;
                }
                else
                {
                    expirationDate = null;
                }
            }
        }
        public int? RangeStart
        {
            get
            {
                return rangeStart;
            }
            set
            {
                rangeStart = value;
            }
        }
        public int? RangeEnd
        {
            get
            {
                return rangeEnd;
            }
            set
            {
                rangeEnd = value;
            }
        }
        public string FirstRestriction
        {
            get
            {
                return firstRestriction;
            }
            set
            {
                firstRestriction = value;
            }
        }
        public string SecondRestriction
        {
            get
            {
                return secondRestriction;
            }
            set
            {
                secondRestriction = value;
            }
        }
        public LicenseGenerator()
        {
        }
        public string Generate(int lineLength = -1)
        {
            // Built from the current key strings through yexmvy.udppkm, then cast to yexmxm.
            yexnad generator = new yexnad((yexmxm)yexmvy.udppkm(PublicKey, PrivateKey));
            // Id is written as its decimal string, so 42 becomes "42". Licensee is copied as it
            // is, including null.
            LicenseDefinition definition = new LicenseDefinition()
            {
                uxnojg = Id.ToString(),
                uxnojh = Licensee
            };
            // Without a date, uxnojj stays null, and Validate then skips the expiry check
            // entirely.
            if (ExpirationDate != null)
            {
                definition.uxnojj = ExpirationDate.Value;
            }
            // The range object is always built but is added only if at least one end is set. With
            // RangeStart 5 and RangeEnd null, only bwdiwi is assigned and the constraint is still
            // added.
            yexmzw range = new yexmzw();
            if (RangeStart != null)
            {
                range.bwdiwi = RangeStart.Value;
            }
            if (RangeEnd != null)
            {
                range.bwdiwj = RangeEnd.Value;
            }
            if (range.bwdiwi != null || range.bwdiwj != null)
            {
                definition.uxnojr.Add(range);
            }
            // A null or empty restriction adds nothing. Each non-empty one becomes its own
            // constraint, added after the range.
            if (!string.IsNullOrEmpty(FirstRestriction))
            {
                yexmzu first = new yexmzu
                {
                    kdkvxn = FirstRestriction
                };
                definition.uxnojr.Add(first);
            }
            if (!string.IsNullOrEmpty(SecondRestriction))
            {
                yexmzv second = new yexmzv
                {
                    kpcbqb = SecondRestriction
                };
                definition.uxnojr.Add(second);
            }
            // Loads the definition into the generator before pgjdjn runs; the text is produced
            // afterwards.
            generator.pgjdjk(definition);
            generator.pgjdjn();
            // Selects the passphrase by LicenseType: numeric value 0 takes the first literal and
            // any other value takes the second.
            string licenseText = generator.jgpdfu((int)LicenseType != 0 ? "<license-passphrase-b>" : "<license-passphrase-a>");
            string licenseString = licenseText;
            // With zero or a negative length, including the default -1, the text is returned
            // unchanged. A positive length passes the text to yexmxp.coedfx.
            if (lineLength > 0)
            {
                licenseString = yexmxp.coedfx(licenseText, lineLength);
            }
            return licenseString;
        }
        /// <returns> True if the verification was successful. </returns>
        public bool Verify(string license)
        {
            // Null throws ArgumentNullException; an empty string is passed on to the validator.
            if (license == null)
            {
                throw new ArgumentNullException("value");
            }
            // Built the same way as in Generate, from both key strings.
            yexnad validator = new yexnad((yexmxm)yexmvy.udppkm(PublicKey, PrivateKey));
            validator.ycntnn(license);
            // The result of pgjdjo is returned as is. Exceptions from ycntnn or pgjdjo are not
            // caught here.
            return validator.pgjdjo();
        }
        public void CreateKeys(yexmvx keyKind = yexmvx.hmkplv)
        {
            // The default kind is yexmvx.hmkplv. Both stored keys are replaced: PrivateKey is read
            // before udppkm is called on the pair, and PublicKey is read after it.
            yexmvy keyPair = new yexmvy(keyKind);
            PrivateKey = keyPair.qitfvc;
            keyPair.udppkm();
            PublicKey = keyPair.qitfvb;
        }
    }
}

/*
 * Holds a license's owner, email, organisation, service pack and two permission flags, and
 * converts them to and from one delimited text line. Parse splits the input into segments: a
 * segment without the key/value delimiter becomes the owner name, and a keyed segment is routed
 * through the matching property setter. Text rebuilds the line from the fields and keeps the
 * result in cachedText. Every setter clears cachedText, so Text reuses its last result only until
 * a field changes. ToString returns the same string as Text.
 */
using System;
using System.Text;

namespace AlleNo.Extensions
{
    internal sealed class LicenseDetails
    {
        public string OwnerName
        {
            get
            {
                return this.ownerName;
            }
            set
            {
                this.ownerName = value;
                this.cachedText = null;
            }
        }

        public string Organisation
        {
            get
            {
                return this.organisation;
            }
            set
            {
                this.organisation = value;
                this.cachedText = null;
            }
        }

        public string Email
        {
            get
            {
                return this.email;
            }
            set
            {
                this.email = value;
                this.cachedText = null;
            }
        }

        public string ServicePack
        {
            get
            {
                return this.servicePack;
            }
            set
            {
                this.servicePack = value;
                this.cachedText = null;
            }
        }

        /// <summary>
        /// Write-only; the flag shows up only in Text, which appends a fixed marker when it is
        /// true.
        /// </summary>
        public bool AllowAllApplications
        {
            set
            {
                this.allowAllApplications = value;
                this.cachedText = null;
            }
        }

        public bool AllowUnlimitedDomains
        {
            set
            {
                this.allowUnlimitedDomains = value;
                this.cachedText = null;
            }
        }

        /// <summary>
        /// Builds the line in a fixed order: owner, email, organisation, service pack, then the two
        /// flag markers.
        /// </summary>
        public string Text
        {
            get
            {
                if (this.cachedText != null)
                {
                    return this.cachedText;
                }
                // A null owner name gives an empty builder, so the line may start directly with
                // the first labelled field.
                StringBuilder stringBuilder = new StringBuilder(this.ownerName);
                // An empty email is left out entirely. An empty organisation or service pack below
                // still writes its label, followed by a placeholder.
                if (!string.IsNullOrEmpty(this.email))
                {
                    stringBuilder.Append(qqyoen.nqiuyv(qqytdy.bvtfwe(98159), qqytdz.bvtfwh(1904)));
                    stringBuilder.Append(qqyoen.nqiuyv(qqytdy.bvtfwe(98120), qqytdz.bvtfwh(1905)));
                    stringBuilder.Append(this.email);
                }
                if (this.organisation != null)
                {
                    stringBuilder.Append(qqyoen.nqiuyv(qqytdy.bvtfwe(98120), qqytdz.bvtfwh(1905)));
                    stringBuilder.Append(qqyoen.nqiuyv(qqytdy.bvtfwe(98127), qqytdz.bvtfwh(1906)));
                    // Null means the field was never set, so it is omitted. An empty string was
                    // set on purpose, so it is shown as a fixed placeholder instead of nothing.
                    stringBuilder.Append(this.organisation.Length == 0 ? qqyoen.nqiuyv(qqytdy.bvtfwe(98216), qqytdz.bvtfwh(669)) : this.organisation);
                }
                if (this.servicePack != null)
                {
                    stringBuilder.Append(qqyoen.nqiuyv(qqytdy.bvtfwe(98120), qqytdz.bvtfwh(1905)));
                    stringBuilder.Append(qqyoen.nqiuyv(qqytdy.bvtfwe(98238), qqytdz.bvtfwh(1907)));
                    stringBuilder.Append(this.servicePack.Length == 0 ? qqyoen.nqiuyv(qqytdy.bvtfwe(98284), qqytdz.bvtfwh(1908)) : this.servicePack);
                }
                if (this.allowAllApplications)
                {
                    stringBuilder.Append(qqyoen.nqiuyv(qqytdy.bvtfwe(98297), qqytdz.bvtfwh(1909)));
                }
                if (this.allowUnlimitedDomains)
                {
                    stringBuilder.Append(qqyoen.nqiuyv(qqytdy.bvtfwe(96288), qqytdz.bvtfwh(1910)));
                }
                // The assignment stores the result, so later reads return it without rebuilding
                // until a setter clears it.
                return this.cachedText = stringBuilder.ToString();
            }
        }

        /// <summary>
        /// Throws ArgumentNullException on null input and ArgumentException on empty input or on a
        /// malformed keyed segment. Fields with no matching segment stay null or false.
        /// </summary>
        public static LicenseDetails Parse(string A_0)
        {
            if (A_0 == null)
            {
                throw new ArgumentNullException(qqyoen.nqiuyv(qqytdy.bvtfwe(96373), qqytdz.bvtfwh(1911)));
            }
            // Null is rejected above, so this catches only the empty string. Whitespace-only input
            // passes and yields details with every field unset, because every trimmed segment is
            // blank and skipped.
            if (string.IsNullOrEmpty(A_0))
            {
                throw new ArgumentException(qqyoen.nqiuyv(qqytdy.bvtfwe(96350), qqytdz.bvtfwh(1912)));
            }
            LicenseDetails details = new LicenseDetails();
            foreach (string value in A_0.Split(new char[] { (char)qqytdz.bvtfwh(1785) }))
            {
                string text = value.Trim();
                if (!string.IsNullOrEmpty(text))
                {
                    // A segment without the delimiter is a bare name. If several appear, the last
                    // one wins, because each one overwrites OwnerName.
                    if (text.IndexOf((char)qqytdz.bvtfwh(364)) < 0)
                    {
                        details.OwnerName = text;
                    }
                    else
                    {
                        string[] array2 = text.Split(new char[] { (char)qqytdz.bvtfwh(364) });
                        // The segment must split into exactly the expected number of parts. A
                        // value that itself contains the delimiter is therefore rejected, not
                        // truncated.
                        if (array2.Length != qqytdz.bvtfwh(5))
                        {
                            throw new ArgumentException(qqyoen.nqiuyv(qqytdy.bvtfwe(96456), qqytdz.bvtfwh(1913)));
                        }
                        // Keys are matched case-insensitively through invariant lowercasing. A key
                        // that matches no branch is ignored without error.
                        string text2 = array2[qqytdz.bvtfwh(1)].ToLowerInvariant();
                        if (text2 == qqyoen.nqiuyv(qqytdy.bvtfwe(96513), qqytdz.bvtfwh(1914)))
                        {
                            details.Email = array2[qqytdz.bvtfwh(0)];
                        }
                        else if (text2 == qqyoen.nqiuyv(qqytdy.bvtfwe(96535), qqytdz.bvtfwh(1915)))
                        {
                            details.Organisation = array2[qqytdz.bvtfwh(0)];
                        }
                        else if (text2 == qqyoen.nqiuyv(qqytdy.bvtfwe(96637), qqytdz.bvtfwh(1916)))
                        {
                            // This second key writes the same Organisation field, so whichever of
                            // the two keys appears later in the text wins.
                            details.Organisation = array2[qqytdz.bvtfwh(0)];
                        }
                        else if (text2 == qqyoen.nqiuyv(qqytdy.bvtfwe(96582), qqytdz.bvtfwh(1575)))
                        {
                            details.ServicePack = array2[qqytdz.bvtfwh(0)];
                        }
                        else if (text2 == qqyoen.nqiuyv(qqytdy.bvtfwe(96689), qqytdz.bvtfwh(1917)))
                        {
                            string value3 = array2[qqytdz.bvtfwh(0)];
                            // The flag is true only when the value equals a fixed string under the
                            // comparison mode given by the cast. Any other value sets it false; it
                            // does not throw.
                            details.AllowAllApplications = qqyoen.nqiuyv(qqytdy.bvtfwe(96712), qqytdz.bvtfwh(1918)).Equals(value3, (StringComparison)qqytdz.bvtfwh(4));
                        }
                        else if (text2 == qqyoen.nqiuyv(qqytdy.bvtfwe(96662), qqytdz.bvtfwh(87)))
                        {
                            string value2 = array2[qqytdz.bvtfwh(0)];
                            details.AllowUnlimitedDomains = qqyoen.nqiuyv(qqytdy.bvtfwe(96706), qqytdz.bvtfwh(1919)).Equals(value2, (StringComparison)qqytdz.bvtfwh(4));
                        }
                    }
                }
            }
            return details;
        }

        /// <summary>
        /// Used by Parse, which fills fields through the setters. ownerName stays null unless a
        /// bare segment is found.
        /// </summary>
        internal LicenseDetails()
        {
        }

        /// <summary>
        /// Fields are assigned directly. cachedText is still null after construction, so Text
        /// builds the line on first read.
        /// </summary>
        public LicenseDetails(string A_0)
        {
            if (A_0 == null)
            {
                throw new ArgumentNullException(qqyoen.nqiuyv(qqytdy.bvtfwe(96829), qqytdz.bvtfwh(1920)));
            }
            this.ownerName = A_0;
        }

        /// <summary>
        /// Only the owner name is checked. A null email is allowed, and Text then leaves the email
        /// part out.
        /// </summary>
        public LicenseDetails(string A_0, string A_1)
        {
            if (A_0 == null)
            {
                throw new ArgumentNullException(qqyoen.nqiuyv(qqytdy.bvtfwe(96778), qqytdz.bvtfwh(1921)));
            }
            this.ownerName = A_0;
            this.email = A_1;
        }

        public override string ToString()
        {
            return this.Text;
        }

        private string ownerName;

        private string organisation;

        private string email;

        private string servicePack;

        /// <summary>
        /// Null means Text must rebuild. Each setter resets it.
        /// </summary>
        private string cachedText;

        private bool allowAllApplications;

        private bool allowUnlimitedDomains;
    }
}

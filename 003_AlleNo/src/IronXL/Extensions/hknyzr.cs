/*
 * Holds a distributed license's data as a mutable record: a key fixed at construction, two text
 * values, three optional dates, two kind values, and collections of strings, hknzam and hknzan
 * items, and metadata entries. Both constructors run one shared initialization step that creates
 * the collections empty. Two boolean properties check whether the metadata holds an entry for a
 * particular name. Releasing the instance through apukxq or the finalizer clears only the license
 * key.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace IronXL.Extensions
{
    /// <summary>
    /// Contains information about a distributed license.
    /// </summary>
    internal sealed class hknyzr : hknzas
    {
        private string firstText;
        private Nullable<DateTime> firstDate;
        private Nullable<DateTime> secondDate;
        private Nullable<DateTime> thirdDate;
        private string secondText;
        private string licenseKey;

        private hknzau firstKind;
        private hknzay secondKind;
        private ICollection<string> firstStrings;
        private ICollection<string> secondStrings;
        private ICollection<hknzam> addOns;
        private ICollection<hknzan> features;
        private hknzbe metadata;

        /// <summary>
        /// The key used to generate this license.
        /// </summary>
        public string LicenseKey
        {
            get { return licenseKey; }
        }

        public string xdhnxu
        {
            get => firstText;
            set { firstText = value; }
        }

        public string xdhnxv
        {
            get => secondText;
            set { secondText = value; }
        }

        /// <summary>
        /// Gets the UTC timestamp recording when this instance was created.
        /// </summary>
        public DateTime fnuyoe
        {
            get => createdUtc;
        }

        public Nullable<DateTime> xdhnxw
        {
            get { return firstDate; }
            set { firstDate = value; }
        }

        public Nullable<DateTime> xdhnxx
        {
            get { return secondDate; }
            set { secondDate = value; }
        }

        public Nullable<DateTime> xdhnxy
        {
            get { return thirdDate; }
            set { thirdDate = value; }
        }

        public hknzau xdhnxz
        {
            get { return firstKind; }
            set { firstKind = value; }
        }

        public hknzay xdhnya
        {
            get { return secondKind; }
            set { secondKind = value; }
        }

        /// <summary>
        /// The collection properties have no setter, so callers fill the lists created at
        /// construction rather than replace them.
        /// </summary>
        public ICollection<string> xdhnyb
        {
            get { return firstStrings; }
        }

        public ICollection<string> xdhnyc
        {
            get { return secondStrings; }
        }

        public ICollection<hknzam> xdhnyd
        {
            get { return addOns; }
        }

        public ICollection<hknzan> xdhnye
        {
            get { return features; }
        }

        /// <summary>
        /// The hknzbe object is handed out as the collection itself, so entries added through it
        /// are the same ones fnuyof and fnuyog search.
        /// </summary>
        public ICollection<hknyyh> xdhnyf
        {
            get { return metadata; }
        }

        public bool fnuyof
        {
            // True only when the metadata lookup returns an entry for this name; a missing entry
            // yields null and so false.
            get { return metadata.qhehpb(hknzkg.nwhvvs(hkocxb.eudxrw("", 61059), hkocwy.eudxrm(1221))) != null; }
        }

        public bool fnuyog
        {
            get { return metadata.qhehpb(hknzkg.nwhvvs(hkocxb.eudxrw("", 62711), hkocwy.eudxrm(1222))) != null; }
        }

        /// <summary>
        /// Field initializers run before either constructor body, so this UTC timestamp is taken
        /// once, when the object is created, and never changes.
        /// </summary>
        private DateTime createdUtc = DateTime.UtcNow;

        /// <summary>
        /// Initializes a new instance of the <see cref="hknyzr"/> class.
        /// </summary>
        public hknyzr()
        {
            // With no key given, LicenseKey is an empty string rather than null until the instance
            // is released.
            this.licenseKey = string.Empty;
            InitializeCollections();
        }

        internal hknyzr(string key)
        {
            this.licenseKey = key;
            InitializeCollections();
        }

        private void InitializeCollections()
        {
            // Only firstText gets a default; secondText and the three dates stay null until set.
            firstText = string.Empty;

            metadata = new hknzbe();
            firstStrings = new List<string>();
            secondStrings = new List<string>();
            addOns = new List<hknzam>();
            features = new List<hknzan>();
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="hknyzr"/> class.
        /// </summary>
        ~hknyzr() => Dispose(false);

        /// <summary>
        /// Releases all resource used by this <see cref="hknyzr"/> object.
        /// </summary>
        public void apukxq()
        {
            Dispose(true);
            // Suppressing finalization keeps the finalizer from repeating the same clearing later.
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The flag is not checked, so both release paths do the same thing: LicenseKey returns
            // null afterwards while all other data stays readable.
            this.licenseKey = null;
        }
    }
}

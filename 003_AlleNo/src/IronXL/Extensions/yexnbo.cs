/*
 * Holds one license's data in memory: its key, serials, expiry, extended-expiry and grace dates,
 * type, state, and collections of enabled and disabled items, features and groups. Both
 * constructors go through InitializeCollections, so every collection and the serial start empty
 * rather than null. The key starts as an empty string or as whatever the caller passed. Two
 * boolean properties report whether a lookup in the license types returns a non-null entry. The
 * key is dropped either by an explicit call to pmqnkn or, failing that, by the finalizer.
 */
using System;
using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal sealed class yexnbo : yexmwv
    {
        /// <summary>
        /// Captured once, in UTC, when the instance is built; nothing in this class changes it
        /// afterwards.
        /// </summary>
        private DateTime createdUtc = DateTime.UtcNow;
        private string serial;
        private DateTime? expiryDate;
        private DateTime? extendedExpiryDate;
        private DateTime? gracePeriodEnd;
        private string instanceSerial;
        private string licenseKey;
        private yexmxr licenseType;
        private yexmyc licenseState;
        private ICollection<string> enabledItems;
        private ICollection<string> disabledItems;
        private ICollection<yexmwm> disabledFeatures;
        private ICollection<yexmwn> disabledGroups;
        private yexnbh licenseTypes; // Dictionary of license types

        /// <inheritdoc />
        public string LicenseKey => licenseKey;

        /// <inheritdoc />
        public string uxnojg
        {
            get => serial;
            set => serial = value;
        }

        /// <inheritdoc />
        public string uxnojh
        {
            get => instanceSerial;
            set => instanceSerial = value;
        }

        public DateTime CreatedUtc => createdUtc;

        /// <inheritdoc />
        public DateTime? uxnoji
        {
            get => expiryDate;
            set => expiryDate = value;
        }

        /// <inheritdoc />
        public DateTime? uxnojj
        {
            get => extendedExpiryDate;
            set => extendedExpiryDate = value;
        }

        /// <inheritdoc />
        public DateTime? uxnojk
        {
            get => gracePeriodEnd;
            set => gracePeriodEnd = value;
        }

        /// <inheritdoc />
        public yexmxr uxnojl
        {
            get => licenseType;
            set => licenseType = value;
        }

        /// <inheritdoc />
        public yexmyc uxnojm
        {
            get => licenseState;
            set => licenseState = value;
        }

        /// <inheritdoc />
        public ICollection<string> uxnojn => enabledItems;

        /// <inheritdoc />
        public ICollection<string> uxnojo => disabledItems;

        /// <inheritdoc />
        public ICollection<yexmwm> uxnojp => disabledFeatures;

        /// <inheritdoc />
        public ICollection<yexmwn> uxnojq => disabledGroups;

        /// <inheritdoc />
        public ICollection<yexmzr> uxnojr => licenseTypes;

        /// <inheritdoc />
        public bool qyrogu => licenseTypes.yffdjp(yexnkv.crgplb(yexryt.qobowp(120507), yexryu.qobowp(1869))) != null;

        /// <inheritdoc />
        public bool qyrogv => licenseTypes.yffdjp(yexnkv.crgplb(yexryt.qobowp(120395), yexryu.qobowp(1870))) != null;

        /// <summary>
        /// Produces an instance with an empty key, so LicenseKey is an empty string rather than
        /// null until the object is cleared.
        /// </summary>
        public yexnbo()
        {
            licenseKey = string.Empty;
            InitializeCollections();
        }

        /// <summary>
        /// Creates an instance holding the given license key
        /// </summary>
        /// <param name="key"></param>
        internal yexnbo(string key)
        {
            // The key is stored exactly as given, so a null argument leaves LicenseKey null from
            // the start.
            licenseKey = key;
            InitializeCollections();
        }

        /// <summary>
        /// Instantiate collections for feasibility checks
        /// </summary>
        private void InitializeCollections()
        {
            // Only serial is reset here; instanceSerial and the three date fields stay null until
            // set through their properties.
            serial = string.Empty;
            // The getter-only properties return these same references, so callers add to and
            // remove from them in place.
            enabledItems = new List<string>();
            disabledFeatures = new List<yexmwm>();
            licenseTypes = new yexnbh();
            disabledItems = new List<string>();
            disabledGroups = new List<yexmwn>();
        }

        /// <summary>
        /// Finalizer that clears the license key
        /// </summary>
        ~yexnbo()
        {
            // Runs only if pmqnkn was never called, since that method suppresses finalization.
            ClearLicenseKey(true);
        }
        /// <summary>
        /// Deallocate memory for license key
        /// </summary>
        public void pmqnkn()
        {
            ClearLicenseKey(false);
            // Once the key has been cleared explicitly, the finalizer has nothing left to do, so
            // it is skipped.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Clears the stored license key
        /// </summary>
        private void ClearLicenseKey(bool finalizing)
        {
            // After this, LicenseKey returns null, not an empty string; the finalizing flag does
            // not change the outcome.
            licenseKey = null;
        }
    }
}

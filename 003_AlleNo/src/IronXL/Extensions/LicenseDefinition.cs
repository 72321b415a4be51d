/*
 * Holds the data of one license: a key string with an optional state type and state object, an id,
 * three optional dates, a licensee, two typed values, two name lists, two entry collections and a
 * constraints collection. Every constructor passes through the three-argument one, which rejects a
 * null key and then calls Initialize to create all collections, so the collection properties are
 * non-null after construction. LicenseGenerator fills an instance through the property setters and
 * adds constraints through uxnojr. LicenseValidator reads uxnojj, uxnojg and uxnojr from the
 * parser's first item. Dispose clears only the key and the state references; the collections
 * remain.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace IronXL.Extensions
{
    /// <summary>
    /// Implements yexmwv, the type LicenseValidator.Validate accepts; Parse casts the parser's
    /// first item back to this class.
    /// </summary>
    internal sealed class LicenseDefinition : yexmwv
    {
        private string id;
        private string licenseKey;
        /// <summary>
        /// Set only through the constructor and cleared again by Dispose.
        /// </summary>
        private Type stateType;
        private object state;
        private DateTime? issueDate;
        private DateTime? expirationDate;
        private DateTime? lastDate;
        private string licensee;
        private yexmxr kind;
        private yexmyc scope;
        private List<string> primaryNames;
        private List<string> secondaryNames;
        private ICollection<yexmwm> firstEntries;
        private ICollection<yexmwn> secondEntries;
        /// <summary>
        /// Exposed as ICollection&lt;yexmzr&gt; through uxnojr, and also searched by name in the
        /// two section properties.
        /// </summary>
        private yexnbh constraints;
        public string LicenseKey
        {
            get
            {
                return licenseKey;
            }
        }
        public DateTime CreatedUtc
        {
            get
            {
                return createdUtc;
            }
        }
        public bool HasValidationSection
        {
            get
            {
                // The section counts as present whenever yffdjp returns a non-null entry for this
                // name.
                var section = constraints.yffdjp("licenseValidation");
                return section != null;
            }
        }
        public bool HasRevocationSection
        {
            get
            {
                // Same lookup as HasValidationSection, under a different section name.
                var section = constraints.yffdjp("revocationCheck");
                return section != null;
            }
        }
        public string uxnojg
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
        public DateTime? uxnoji
        {
            get
            {
                return issueDate;
            }
            set
            {
                issueDate = value;
            }
        }
        public DateTime? uxnojj
        {
            get
            {
                return expirationDate;
            }
            set
            {
                expirationDate = value;
            }
        }
        public DateTime? uxnojk
        {
            get
            {
                return lastDate;
            }
            set
            {
                lastDate = value;
            }
        }
        public string uxnojh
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
        public yexmxr uxnojl
        {
            get
            {
                return kind;
            }
            set
            {
                kind = value;
            }
        }
        public yexmyc uxnojm
        {
            get
            {
                return scope;
            }
            set
            {
                scope = value;
            }
        }
        /// <summary>
        /// Returns the live list, so callers add or remove names on it directly.
        /// </summary>
        public ICollection<string> uxnojn
        {
            get
            {
                return secondaryNames;
            }
        }
        public ICollection<string> uxnojo
        {
            get
            {
                return primaryNames;
            }
        }
        public ICollection<yexmwm> uxnojp
        {
            get
            {
                return firstEntries;
            }
        }
        public ICollection<yexmwn> uxnojq
        {
            get
            {
                return secondEntries;
            }
        }
        /// <summary>
        /// Exposes the constraints collection itself: Generate adds constraints through it and
        /// Validate iterates it.
        /// </summary>
        public ICollection<yexmzr> uxnojr
        {
            get
            {
                return constraints;
            }
        }
        /// <summary>
        /// Starts with an empty key; Generate uses this constructor and then sets values through
        /// the property setters.
        /// </summary>
        public LicenseDefinition()
            : this(string.Empty, null, null)
        {
        }
        internal LicenseDefinition(string stringDefinition)
            : this(stringDefinition, null, null)
        {
        }
        /// <summary>
        /// A field initializer runs before any constructor body, so this records the UTC moment the
        /// instance was created, not when a key was assigned.
        /// </summary>
        private DateTime createdUtc = DateTime.UtcNow;
        /// <summary>
        /// A null key throws ArgumentNullException, but an empty string is accepted.
        /// </summary>
        internal LicenseDefinition(string stringDefinition, Type type, object value)
        {
            if (stringDefinition == null)
            {
                throw new ArgumentNullException("stringDefinition");
            }
            Initialize(stringDefinition, type, value);
        }
        ~LicenseDefinition()
        {
            // The finalizer takes the same clearing path with disposing false.
            Dispose(disposing: false);
        }
        public void Dispose()
        {
            Dispose(disposing: true);
            // Clearing has already happened, so the finalizer is not needed afterwards.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The disposing flag is not consulted; both paths drop the key and the state references
        /// and leave the collections intact.
        /// </summary>
        private void Dispose(bool disposing)
        {
            licenseKey = null;
            stateType = null;
            state = null;
        }
        private void Initialize(string key, Type type, object value)
        {
            licenseKey = key;
            stateType = type;
            state = value;
            primaryNames = new List<string>();
            secondaryNames = new List<string>();
            firstEntries = new List<yexmwm>();
            secondEntries = new List<yexmwn>();
            constraints = new yexnbh();
        }
        /// <summary>
        /// Static, so one value is shared by all instances; no member of this class reads or writes
        /// it.
        /// </summary>
        public static int SharedCounter = 1;
    }
}

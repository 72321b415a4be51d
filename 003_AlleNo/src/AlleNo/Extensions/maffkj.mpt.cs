/*
 * Holds mutable state for one license usage pass: the current license, an error slot that can only
 * be written, and three dictionaries of maffoc values keyed by string pairs. The dictionaries are
 * created once in the constructor and exposed without setters, so callers fill and clear them in
 * place but cannot replace them.
 */
using System;
using Babel.Licensing;
using System.Collections.Generic;
namespace AlleNo.Extensions {
    internal sealed class LicenseUsageState {
        private ILicense license;
        private Exception error;
        private readonly Dictionary<StringPairKey, maffoc> primaryEntries;
        private readonly Dictionary<StringPairKey, maffoc> secondaryEntries;
        private readonly Dictionary<StringPairKey, maffoc> tertiaryEntries;
        public ILicense License {
            get {
                return license;
            }
            set {
                license = value;
            }
        }
        /// <summary>
        /// The error can be set but not read through this class; the value stays in the private
        /// field.
        /// </summary>
        public Exception Error {
            set {
                error = value;
            }
        }
        public Dictionary<StringPairKey, maffoc> PrimaryEntries {
            get {
                return primaryEntries;
            }
        }
        public Dictionary<StringPairKey, maffoc> SecondaryEntries {
            get {
                return secondaryEntries;
            }
        }
        public Dictionary<StringPairKey, maffoc> TertiaryEntries {
            get {
                return tertiaryEntries;
            }
        }
        public LicenseUsageState() {
            primaryEntries = new Dictionary<StringPairKey, maffoc>();
            secondaryEntries = new Dictionary<StringPairKey, maffoc>();
            tertiaryEntries = new Dictionary<StringPairKey, maffoc>();
        }
    }
}

/*
 * Lets an hknzas be handed out as a System.ComponentModel.License. Every property reads from, and
 * every setter writes to, the object given to the constructor, so this class holds no license data
 * of its own. Disposal goes through Dispose(bool), which passes the call on to the wrapped object
 * only when that object implements IDisposable and only on the explicit Dispose path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace IronXL.Extensions
{
    internal sealed class hknytq : License, hknzas
    {
        /// <summary>
        /// Null is rejected here, so the forwarding members below can use innerLicense without
        /// checking it.
        /// </summary>
        public hknytq(hknzas loader)
        {
            if (loader == null)
            {
                throw new ArgumentNullException("loader");
            }
            this.innerLicense = loader;
        }

        /// <summary>
        /// Runs only if Dispose() was never called. Dispose(false) returns at once, so the wrapped
        /// object is not touched from the finalizer, where it may already have been finalized.
        /// </summary>
        ~hknytq()
        {
            this.Dispose(false);
        }

        public ICollection<string> LicenseKeyData
        {
            get
            {
                return this.innerLicense.LicenseKeyData;
            }
        }

        public ICollection<string> AdjustableFeatures
        {
            get
            {
                return this.innerLicense.AdjustableFeatures;
            }
        }

        public DateTime? AppStartDate
        {
            get
            {
                return this.innerLicense.AppStartDate;
            }
            set
            {
                this.innerLicense.AppStartDate = value;
            }
        }

        public DateTime? AppStartLastDate
        {
            get
            {
                return this.innerLicense.AppStartLastDate;
            }
            set
            {
                this.innerLicense.AppStartLastDate = value;
            }
        }

        public ICollection<hknzam> ComponentLicenses
        {
            get
            {
                return this.innerLicense.ComponentLicenses;
            }
        }

        public ICollection<hknzan> Features
        {
            get
            {
                return this.innerLicense.Features;
            }
        }

        public string LicenseeName
        {
            get
            {
                return this.innerLicense.LicenseeName;
            }
            set
            {
                this.innerLicense.LicenseeName = value;
            }
        }

        public DateTime? LicensedSinceDate
        {
            get
            {
                return this.innerLicense.LicensedSinceDate;
            }
            set
            {
                this.innerLicense.LicensedSinceDate = value;
            }
        }

        public hknzau LicenseEdition
        {
            get
            {
                return this.innerLicense.LicenseEdition;
            }
            set
            {
                this.innerLicense.LicenseEdition = value;
            }
        }

        /// <summary>
        /// Overrides the abstract key of License. It has no setter, so the key can only change
        /// through the wrapped object.
        /// </summary>
        public override string LicenseKey
        {
            get
            {
                return this.innerLicense.LicenseKey;
            }
        }

        public hknzay LicenseType
        {
            get
            {
                return this.innerLicense.LicenseType;
            }
            set
            {
                this.innerLicense.LicenseType = value;
            }
        }

        public ICollection<hknyyh> RefundableLibraries
        {
            get
            {
                return this.innerLicense.RefundableLibraries;
            }
        }

        public string Signature
        {
            get
            {
                return this.innerLicense.Signature;
            }
            set
            {
                this.innerLicense.Signature = value;
            }
        }

        /// <summary>
        /// Disposes the wrapped object first and then suppresses finalization, so the finalizer
        /// does not run later for an object that is already cleaned up. Calling Dispose again
        /// forwards to the wrapped object again.
        /// </summary>
        public override void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // False means the call came from the finalizer, where managed objects must not be
            // used.
            if (!disposing)
            {
                return;
            }
            // The wrapped object need not be disposable; if it is not, disposing this wrapper does
            // nothing.
            IDisposable disposable = this.innerLicense as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        /// <summary>
        /// Set once in the constructor and never null afterwards.
        /// </summary>
        private hknzas innerLicense;
    }
}

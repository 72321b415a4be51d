/*
 * Verifies the signature of an XML license document and returns the first license entry whose
 * restrictions pass for an optional type and instance. Validate parses the XML through the nested
 * factory. That factory asks the manager's LicenseFactory first, then its own inherited creation,
 * and finally the manager's events for restriction and signature-provider names it cannot build.
 * The signature provider and the license context are each resolved once and cached on the manager.
 * Validation failures are thrown as exceptions, and IsValid turns any of them into false.
 */
using System;
using System.Collections.Generic;

namespace Babel.Licensing
{
    /// <summary>
    /// Validates XML licenses and lets callers plug in custom restrictions and signature providers
    /// </summary>
    internal class XmlLicenseManager : ICreateCustomRestriction, ICreateCustomSignatureProvider
    {
        private ILicenseFactory licenseFactory;
        private ISignatureProvider signatureProvider;
        private ILicenseContext licenseContext;

        /// <summary>
        /// Raised when a restriction type is not known to the license factory
        /// </summary>
        public event EventHandler<CreateCustomRestrictionEventArgs> CreateCustomRestriction;

        /// <summary>
        /// Raised when a signature provider is not known to the license factory
        /// </summary>
        public event EventHandler<CreateCustomSignatureProviderEventArgs> CreateCustomSignatureProvider;

        protected virtual void OnCreateCustomRestriction(CreateCustomRestrictionEventArgs ea)
        {
            // Copying the delegate to a local before the null check means a handler removed
            // between the check and the call cannot cause a null invocation.
            EventHandler<CreateCustomRestrictionEventArgs> handler = CreateCustomRestriction;
            if (handler != null)
            {
                handler(this, ea);
            }
        }

        /// <summary>
        /// Gives ManagerLicenseFactory a way to raise the event while still going through the
        /// overridable OnCreateCustomRestriction.
        /// </summary>
        internal void RaiseCreateCustomRestriction(CreateCustomRestrictionEventArgs args)
        {
            OnCreateCustomRestriction(args);
        }

        protected virtual void OnCreateCustomSignatureProvider(CreateCustomSignatureProviderEventArgs ea)
        {
            EventHandler<CreateCustomSignatureProviderEventArgs> handler = CreateCustomSignatureProvider;
            if (handler != null)
            {
                handler(this, ea);
            }
        }

        internal void RaiseCreateCustomSignatureProvider(CreateCustomSignatureProviderEventArgs args)
        {
            OnCreateCustomSignatureProvider(args);
        }

        public ILicenseFactory LicenseFactory
        {
            get { return licenseFactory; }
            set { licenseFactory = value; }
        }

        public ISignatureProvider SignatureProvider
        {
            get { return signatureProvider; }
            set { signatureProvider = value; }
        }

        /// <summary>
        /// The license context used to evaluate restrictions; defaults to the current service context
        /// </summary>
        public ILicenseContext CurrentContext
        {
            get
            {
                // The context is fetched lazily and then cached, so later changes to
                // LicenseServices.Current are not seen. Setting the property to null makes the
                // next read fetch it again.
                if (licenseContext == null)
                {
                    licenseContext = LicenseServices.Current.LicenseContext;
                }
                return licenseContext;
            }
            set { licenseContext = value; }
        }

        /// <summary>
        /// Returns true when the XML holds a license that validates
        /// </summary>
        public bool IsValid(string xml, Type type = null, object instance = null)
        {
            // Every exception counts as invalid here, including the ArgumentNullException that
            // Validate throws for null xml.
            try
            {
                return Validate(xml, type, instance) != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Verifies the signature of the XML and returns the first license whose restrictions are met
        /// </summary>
        public XmlLicense Validate(string xml, Type type = null, object instance = null)
        {
            if (xml == null)
            {
                throw new ArgumentNullException(nameof(xml));
            }

            // The factory is given the type and instance so that restrictions it cannot name can
            // still be built as type restrictions.
            var reader = new LicenseXmlReader(new ManagerLicenseFactory(this, type, instance));

            ISignatureProvider provider = SignatureProvider;
            // Reading has to happen first because reader.SignatureProvider, reader.Signature and
            // reader.Licenses all come from the parsed XML.
            reader.Read(xml);

            // The provider is chosen in this order: an explicitly set SignatureProvider, then the
            // type's RSA signature, then the provider named in the XML. When both the type
            // signature and an IRSAKeys provider from the XML exist, the XML provider is used with
            // the type's key pair.
            if (provider == null)
            {
                RSASignature typeSignature = LicenseValidation.GetTypeSignature(type);
                if (typeSignature == null)
                {
                    provider = reader.SignatureProvider;
                }
                else
                {
                    provider = typeSignature;
                    if (reader.SignatureProvider is IRSAKeys)
                    {
                        ((IRSAKeys)reader.SignatureProvider).KeyPair = typeSignature.KeyPair;
                        provider = reader.SignatureProvider;
                    }
                }

                if (provider == null)
                {
                    throw LicenseValidationErrors.MissingSignatureProvider.ToException(null);
                }
                // Once cached, this provider is reused by every later Validate call on this
                // manager, even one for a different type.
                SignatureProvider = provider;
            }

            LicenseValidation.CheckSignatureProvider(provider);
            var serializer = new LicenseXmlSerializer();
            // The bytes to verify are taken from the XML text itself and checked against the
            // signature value the reader parsed from the same document.
            byte[] signedData = serializer.GetSignedData(xml);
            if (!provider.VerifyData(signedData, reader.Signature))
            {
                throw LicenseValidationErrors.InvalidSignature.ToException(null);
            }

            ILicenseContext context = CurrentContext;
            var failures = new List<LicenseValidationResult>();
            // Licenses are checked in the order the selector returns them, and the first one that
            // passes is returned at once. Each failure is kept so the error thrown afterwards can
            // explain them.
            foreach (ILicense item in LicenseSelector.SelectLicenses(reader.Licenses, type))
            {
                var license = (XmlLicense)item;
                LicenseValidationResult result = LicenseValidation.ValidateLicense(license, context, type, instance);
                if (result.IsSuccess())
                {
                    return license;
                }
                failures.Add(result);
            }

            // If exactly one license was tried, its own error is thrown. If several failed, for
            // example three, an aggregate of all three is thrown. If the selector returned none,
            // the result is NoLicense.
            if (failures.Count == 1)
            {
                throw failures[0].ToException(null);
            }
            if (failures.Count > 1)
            {
                throw LicenseValidation.CreateAggregateException(failures);
            }
            throw LicenseValidationErrors.NoLicense.ToException(null);
        }

        public XmlLicenseManager()
        {
        }

        /// <summary>
        /// Factory that forwards to the manager's license factory and falls back to the manager's events
        /// </summary>
        private sealed class ManagerLicenseFactory : DefaultLicenseFactory, ILicenseElementFactory, ILicenseFactory, ISignatureProviderFactory, IRestrictionFactory
        {
            private XmlLicenseManager manager;
            private Type licensedType;
            private object licensedInstance;

            public ManagerLicenseFactory(XmlLicenseManager manager, Type type, object instance)
            {
                if (manager == null)
                {
                    throw new ArgumentNullException(nameof(manager));
                }
                this.manager = manager;
                licensedType = type;
                licensedInstance = instance;
            }

            /// <summary>
            /// The manager's factory is tried first, then the inherited single-argument
            /// CreateRestriction. Only when a licensed type was supplied does it fall back to
            /// building a restriction from the raw element XML. Without a type, the result may be
            /// null.
            /// </summary>
            public Restriction CreateRestriction(string name, string xml)
            {
                ILicenseFactory factory = manager.LicenseFactory;
                Restriction restriction = factory != null ? factory.CreateRestriction(name) : null;

                if (restriction == null)
                {
                    restriction = CreateRestriction(name);
                }

                if (restriction == null && licensedType != null)
                {
                    return RestrictionLoader.CreateTypeRestriction(xml, manager.CurrentContext, licensedType, licensedInstance);
                }
                return restriction;
            }

            /// <summary>
            /// When the manager has a factory, its result is returned even if that result is null,
            /// so the base implementation is not consulted. CreateRestriction behaves differently
            /// and does fall through.
            /// </summary>
            public override Feature CreateFeature(string name)
            {
                ILicenseFactory factory = manager.LicenseFactory;
                if (factory != null)
                {
                    return factory.CreateFeature(name);
                }
                return base.CreateFeature(name);
            }

            public override Field CreateField(string name)
            {
                ILicenseFactory factory = manager.LicenseFactory;
                if (factory != null)
                {
                    return factory.CreateField(name);
                }
                return base.CreateField(name);
            }

            /// <summary>
            /// Returns whatever a handler assigned to args.Restriction. The result is null when no
            /// handler is attached or none set a value.
            /// </summary>
            public override Restriction CreateUnknownRestriction(string name)
            {
                var args = new CreateCustomRestrictionEventArgs(name);
                manager.RaiseCreateCustomRestriction(args);
                return args.Restriction;
            }

            /// <summary>
            /// The manager's factory is asked first, and the event is raised only if that gives no
            /// provider. The result can still be null, which leads Validate to throw
            /// MissingSignatureProvider when no other provider applies.
            /// </summary>
            public override ISignatureProvider CreateUnknownSignatureProvider(string name)
            {
                ISignatureProvider provider = null;
                ILicenseFactory factory = manager.LicenseFactory;
                if (factory != null)
                {
                    provider = factory.CreateSignatureProvider(name);
                }

                if (provider == null)
                {
                    var args = new CreateCustomSignatureProviderEventArgs(name);
                    manager.RaiseCreateCustomSignatureProvider(args);
                    provider = args.SignatureProvider;
                }
                return provider;
            }
        }
    }
}

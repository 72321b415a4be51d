namespace IronXL.Extensions {
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The Service Locator object.
    /// </summary>
    internal sealed class ServiceLocator : hknywh {
        /// <summary>
        /// The singleton instance.
        /// </summary>
        public static readonly ServiceLocator Instance;

        /// <summary>
        /// The map consisting of type-object entries.
        /// </summary>
        private readonly Dictionary<Type, object> services;

        /// <summary>
        /// Gets or sets a provider used for locating services.
        /// </summary>
        public hknyvr Provider {
            get {
                if (provider == null) {
                    // If the provider was not set - install a default one.
                    lock (syncRoot) {
                        if (provider == null) {
                            provider = new hknyws();
                        }
                    }
                }

                return provider;
            }

            set {
                lock (syncRoot) {
                    provider = value;
                }
            }
        }

        private static hknyvr provider;
        private static object syncRoot;

        /// <summary>
        /// Initializes static members of the <see cref="ServiceLocator"/> class.
        /// Creates singleton object.
        /// </summary>
        static ServiceLocator() {
            Instance = new ServiceLocator();
            syncRoot = new object();

            hknywq.tmjxmd();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceLocator"/> class.
        /// </summary>
        private ServiceLocator() {
            services = new Dictionary<Type, object>();
        }

        /// <summary>
        /// Registers a service in a locator.
        /// </summary>
        /// <param name="service">Service type.</param>
        /// <param name="instance">The instance of a service.</param>
        public void Register(Type service, object instance) {
            if (service == null) {
                throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("\xF187\xE2D0\x7EAF\x3048\xDFD3\x7680\xEB52\xC42F\x118F\x5120\xA635\xF70C\x740A\xFF66\u2B94\uFB6D\u2143\uF9FF\uFC20\uE1EA\xCFE3\xF4EC\uFB85\xE859\xDA84\x2794\u08E3\xF80D\x86EC", 58743), hkocwy.eudxrm(539)));
            }

            if (instance == null) {
                throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("\xF12F\xE2D6\x7EEC\x3008\xDFA8\x7635\xEB80\xC4B4\x11C2\x5145\xA680\xF74A\x7439\xFF45\u2BB3\uFBE4\u210E\uF9C9\uFCAF\xE1AF\xCF9F\xF4A9\uFB88\xE8F8\xDAB5\x2705\u08C1\xF860\xE200", 58215), hkocwy.eudxrm(540)));
            }

            // register, or replace an existing registration
            if (!services.ContainsKey(service)) {
                services.Add(service, instance);
            } else if (services[service] != instance) {
                services[service] = instance;
            }
        }

        /// <summary>
        /// Retrieves an instance of a service.
        /// </summary>
        /// <param name="service">Service type.</param>
        /// <returns>Service instance.</returns>
        public object Resolve(Type service) {
            if (services.ContainsKey(service)) {
                return services[service];
            }

            return null;
        }
    }
}

/*
 * Holds a set of string settings behind properties and also exposes the class's own assembly and
 * the current UTC time. The constructor stores a caller-supplied developer id. It sets the key to
 * a value from jdnilw.uuqnfd. Every other field starts from jdnilw.uuqnfd with its own integer
 * argument.
 */
using System;
using System.Reflection;
using Babel.Licensing;
using IronSoftware;

namespace AlleNo.Extensions
{
    internal class jdniim : jdnijy
    {
        private string _developerGuid;
        private string _developerApiKey;
        /// <summary>
        /// These four values and _configValue5 are only initial values; their public setters can
        /// replace them after construction.
        /// </summary>
        private string _configValue1 = jdnilw.uuqnfd(18742);
        private string _configValue2 = jdnilw.uuqnfd(18835);
        private string _configValue3 = jdnilw.uuqnfd(18548);
        private string _configValue4 = jdnilw.uuqnfd(18639);
        /// <summary>
        /// Readonly and exposed through getter-only properties, so these three keep their initial
        /// values for the object's lifetime.
        /// </summary>
        private readonly string _fixedValue1 = jdnilw.uuqnfd(18602);
        private readonly string _fixedValue2 = jdnilw.uuqnfd(18184);
        private readonly string _fixedValue3 = jdnilw.uuqnfd(18330);
        private string _configValue5 = jdnilw.uuqnfd(18315);

        /// <summary>
        /// Gets the .Net assembly.
        /// </summary>
        public Assembly wdfimc => typeof(jdniim).Assembly;

        /// <summary>
        /// Gets the current UTC date/time.
        /// </summary>
        public DateTime wdfimd => DateTime.UtcNow;

        public string wdfime
        {
            get { return _developerGuid; }
            set { _developerGuid = value; }
        }

        public string wdfimn
        {
            get => _developerApiKey;
            set => _developerApiKey = value;
        }

        public string wdfimf
        {
            get { return _configValue1; }
            set { _configValue1 = value; }
        }

        public string wdfimg
        {
            get { return _configValue2; }
            set { _configValue2 = value; }
        }

        public string wdfimh
        {
            get { return _configValue3; }
            set { _configValue3 = value; }
        }

        public string wdfimi
        {
            get { return _configValue4; }
            set { _configValue4 = value; }
        }

        public string wdfimj => _fixedValue1;

        public string wdfimk => _fixedValue2;

        public string wdfiml => _fixedValue3;

        public string wdfimm
        {
            get { return _configValue5; }
            set { _configValue5 = value; }
        }

        /// <summary>
        /// The argument is stored as given, with no null or format check.
        /// </summary>
        public jdniim(string developerGuid)
        {
            wdfime = developerGuid;
            // The key is not a constructor argument; callers can overwrite it afterwards through
            // wdfimn.
            wdfimn = jdnilw.uuqnfd(18352);
        }
    }
}

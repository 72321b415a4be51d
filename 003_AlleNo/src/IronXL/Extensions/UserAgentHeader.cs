using System;
using System.Text;

namespace IronXL.Extensions
{
    /// <summary>
    ///     User agent header class used to specify client details
    /// </summary>
    internal sealed class UserAgentHeader
    {
        private string applicationName;

        private string companyName;

        private string url;

        private string eulaUrl;

        private string cachedValue;

        private bool allowReporting;

        private bool containsPersonalInfo;

        /// <summary>
        ///     Gets or sets the name of the application.
        /// </summary>
        /// <value>
        ///     A <see cref="T:System.String" /> value.
        /// </value>
        public string ApplicationName
        {
            get
            {
                return applicationName;
            }
            set
            {
                applicationName = value;
                cachedValue = null;
            }
        }

        /// <summary>
        ///     Gets or sets the company name to be used.
        /// </summary>
        /// <value>
        ///     A <see cref="T:System.String" /> value.
        /// </value>
        public string CompanyName
        {
            get
            {
                return companyName;
            }
            set
            {
                companyName = value;
                cachedValue = null;
            }
        }

        /// <summary>
        ///     Gets or sets the URL used to get more info about the client.
        /// </summary>
        /// <value>
        ///     A <see cref="T:System.String" /> value.
        /// </value>
        public string Url
        {
            get
            {
                return url;
            }
            set
            {
                url = value;
                cachedValue = null;
            }
        }

        /// <summary>
        ///     Gets or sets the URL for the application's EULA
        /// </summary>
        /// <value>
        ///     A <see cref="T:System.String" /> value.
        /// </value>
        public string EulaUrl
        {
            get
            {
                return eulaUrl;
            }
            set
            {
                eulaUrl = value;
                cachedValue = null;
            }
        }

        /// <summary>
        ///     Sets whether or not the usage details may be reported.
        /// </summary>
        /// <value>
        ///     A <see cref="T:System.Boolean" /> value.
        /// </value>
        public bool AllowReporting
        {
            set
            {
                allowReporting = value;
                cachedValue = null;
            }
        }

        /// <summary>
        ///     Sets whether or not personal information is contained
        ///     in the data.
        /// </summary>
        /// <value>
        ///     A <see cref="T:System.Boolean" /> value.
        /// </value>
        public bool ContainsPersonalInfo
        {
            set
            {
                containsPersonalInfo = value;
                cachedValue = null;
            }
        }

        /// <summary>
        ///     Gets the header text built from the details.
        /// </summary>
        /// <value>
        ///     A <see cref="T:System.String" /> value.
        /// </value>
        public string Value
        {
            get
            {
                if (cachedValue != null)
                {
                    return cachedValue;
                }
                StringBuilder stringBuilder;
                stringBuilder = new StringBuilder().Append(applicationName);
                if (!string.IsNullOrEmpty(url))
                {
                    stringBuilder.Append(hknzkg.nwhvvs(hkocxb.eudxrw("", 63233), hkocwy.eudxrm(1383)));
                    stringBuilder.Append(hknzkg.nwhvvs(hkocxb.eudxrw("", 60751), hkocwy.eudxrm(1405)));
                    stringBuilder.Append(url);
                }
                if (companyName != null)
                {
                    stringBuilder.Append(hknzkg.nwhvvs(hkocxb.eudxrw("", 63233), hkocwy.eudxrm(1383)));
                    stringBuilder.Append(hknzkg.nwhvvs(hkocxb.eudxrw("", 58296), hkocwy.eudxrm(1406)));
                    StringBuilder stringBuilder2;
                    stringBuilder2 = stringBuilder;
                    object obj = ((companyName.Length != 0) ? companyName : hknzkg.nwhvvs(hkocxb.eudxrw("", 62111), hkocwy.eudxrm(1407)));
                    stringBuilder2.Append(obj);
                }
                if (eulaUrl != null)
                {
                    stringBuilder.Append(hknzkg.nwhvvs(hkocxb.eudxrw("", 63233), hkocwy.eudxrm(1383)));
                    stringBuilder.Append(hknzkg.nwhvvs(hkocxb.eudxrw("", 61231), hkocwy.eudxrm(1408)));
                    StringBuilder stringBuilder3;
                    stringBuilder3 = stringBuilder;
                    object obj2 = ((eulaUrl.Length != 0) ? eulaUrl : hknzkg.nwhvvs(hkocxb.eudxrw("", 60573), hkocwy.eudxrm(1409)));
                    stringBuilder3.Append(obj2);
                }
                if (allowReporting)
                {
                    stringBuilder.Append(hknzkg.nwhvvs(hkocxb.eudxrw("", 59330), hkocwy.eudxrm(1410)));
                }
                if (containsPersonalInfo)
                {
                    stringBuilder.Append(hknzkg.nwhvvs(hkocxb.eudxrw("", 61181), hkocwy.eudxrm(1411)));
                }
                return cachedValue = stringBuilder.ToString();
            }
        }

        internal UserAgentHeader()
        {
        }

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="applicationName">The name of the application.</param>
        public UserAgentHeader(string applicationName)
        {
            if (applicationName == null)
            {
                throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 58081), hkocwy.eudxrm(1421)));
            }
            this.applicationName = applicationName;
        }

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="applicationName">The name of the application.</param>
        /// <param name="url">The URL used to get more info about the client.</param>
        public UserAgentHeader(string applicationName, string url)
        {
            if (applicationName == null)
            {
                throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 57665), hkocwy.eudxrm(1422)));
            }
            this.applicationName = applicationName;
            this.url = url;
        }

        /// <summary>
        ///     Static factory method used to create an instance from the specified
        ///     text string.
        /// </summary>
        /// <param name="userAgent">A <see cref="T:System.String" /> value that contains the details to use.</param>
        /// <returns>
        ///     A <see cref="T:IronXL.Extensions.UserAgentHeader" /> instance.
        /// </returns>
        public static UserAgentHeader Parse(string userAgent)
        {
            if (userAgent == null)
            {
                throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 62208), hkocwy.eudxrm(1412)));
            }
            if (userAgent.Length == 0)
            {
                throw new ArgumentException(hknzkg.nwhvvs(hkocxb.eudxrw("", 60855), hkocwy.eudxrm(1413)));
            }
            UserAgentHeader header = new UserAgentHeader();
            string[] parts = userAgent.Split(new char[1]
            {
                (char)hkocwy.eudxrm(61)
            });
            for (int index = 0; index < parts.Length; index++)
            {
                string part = parts[index].Trim();
                if (index == 0)
                {
                    header.ApplicationName = part;
                    continue;
                }
                string[] pair = part.Split(new char[1]
                {
                    (char)hkocwy.eudxrm(60)
                });
                if (pair.Length != hkocwy.eudxrm(3))
                {
                    throw new ArgumentException(hknzkg.nwhvvs(hkocxb.eudxrw("", 58813), hkocwy.eudxrm(1414)));
                }
                string key = pair[hkocwy.eudxrm(1)].ToLowerInvariant();
                string value = pair[hkocwy.eudxrm(0)];
                if (key == hknzkg.nwhvvs(hkocxb.eudxrw("", 59953), hkocwy.eudxrm(1415)))
                {
                    header.Url = value;
                }
                else if (key == hknzkg.nwhvvs(hkocxb.eudxrw("", 61709), hkocwy.eudxrm(1100)) || key == hknzkg.nwhvvs(hkocxb.eudxrw("", 58689), hkocwy.eudxrm(1416)))
                {
                    header.CompanyName = value;
                }
                else if (key == hknzkg.nwhvvs(hkocxb.eudxrw("", 63392), hkocwy.eudxrm(1249)))
                {
                    header.EulaUrl = value;
                }
                else if (key == hknzkg.nwhvvs(hkocxb.eudxrw("", 59193), hkocwy.eudxrm(1417)))
                {
                    header.AllowReporting = hknzkg.nwhvvs(hkocxb.eudxrw("", 58456), hkocwy.eudxrm(1419)).Equals(value, (StringComparison)hkocwy.eudxrm(2));
                }
                else if (key == hknzkg.nwhvvs(hkocxb.eudxrw("", 57430), hkocwy.eudxrm(1418)))
                {
                    header.ContainsPersonalInfo = hknzkg.nwhvvs(hkocxb.eudxrw("", 61816), hkocwy.eudxrm(1420)).Equals(value, (StringComparison)hkocwy.eudxrm(2));
                }
            }
            return header;
        }

        public override string ToString()
        {
            return Value;
        }
    }
}

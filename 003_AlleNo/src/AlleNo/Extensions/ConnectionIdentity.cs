using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Represents an identity, from which a logon proceeds.
    /// </summary>
    internal sealed class ConnectionIdentity
    {
        /// <summary>
        /// Gets or sets the target content root for the connection.
        /// </summary>
        /// <value>
        /// The content root.
        /// </value>
        public string ContentRoot
        {
            get
            {
                return m_hostUrl;
            }
            set
            {
                // Clear the dependent member
                m_connectionString = null;
                m_hostUrl = value;
            }
        }

        
        /// <summary>
        /// Gets or sets the user name for authentication.
        /// </summary>
        /// <value>
        /// The user name. This can be <c>null</c> if security is not desired.
        /// </value>
        public string UserId
        {
            get
            {
                return m_userId;
            }
            set
            {
                // Clear the dependent member
                m_connectionString = null;
                m_userId = value;
            }
        }

        
        /// <summary>
        /// Gets or sets the password for authentication.
        /// </summary>
        /// <value>
        /// The password. This can be <c>null</c> if not desired.
        /// </value>
        public string Password
        {
            get
            {
                return m_password;
            }
            set
            {
                // Clear the dependent member
                m_connectionString = null;
                m_password = value;
            }
        }

        
        
        /// <summary>
        /// Gets or sets the model name.
        /// </summary>
        /// <value>
        /// The model name. This can be <c>null</c> if not desired.
        /// </value>
        public string Model
        {
            get
            {
                return m_model;
            }
            set
            {
                // Clear the dependent member
                m_connectionString = null;
                m_model = value;
            }
        }

        
        /// <summary>
        /// Sets whether the connection is enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> to mark the connection as enabled; otherwise, <c>false</c>.
        /// </value>
        public bool Enabled
        {
            set
            {
                // Clear the dependent member
                m_connectionString = null;
                m_enabled = value;
            }
        }


        /// <summary>
        /// Sets whether the authentication credentials should be extracted from
        /// the current Windows Identity.
        /// </summary>
        /// <value>
        /// <c>true</c> to request integrated security; otherwise, <c>false</c>.
        /// </value>

        public bool IntegratedSecurity
        {
            set
            {
                // Clear the dependent member
                m_connectionString = null;
                m_isIntegratedSecurity = value;
            }
        }

        /// <summary>
        /// Gets the connection string.
        /// </summary>
        /// <value>
        /// The connection string.
        /// </value>

        public string ConnectionString
        {
            get
            {
                // Check for cached connection string
                if (m_connectionString != null)
                    return m_connectionString;

                System.Text.StringBuilder connectionBuilder = new System.Text.StringBuilder(
                    m_hostUrl);

                do
                {
                    // Append password
                    if (string.IsNullOrEmpty(m_password))
                        break;

                    connectionBuilder.Append(
                        "; Password=");

                    connectionBuilder.Append(Escape(m_password));
                }
                while (false);

                do
                {
                    // Append username
                    if (m_userId == null)
                        break;

                    connectionBuilder.Append(
                        "; User ID=");

                    connectionBuilder.Append(
                        m_userId.Length == 0
                            ? "*"
                            : Escape(m_userId)
                    );
                }
                while (false);

                do
                {
                    // Append model
                    if (m_model == null)
                        break;

                    connectionBuilder.Append(
                        "; Model=");

                    connectionBuilder.Append(
                        m_model.Length == 0
                            ? "*"
                            : Escape(m_model)
                    );
                }
                while (false);
                
                if (m_enabled)
                {
                    connectionBuilder.Append(
                        "; Enabled=true"
                    );
                }

                if (m_isIntegratedSecurity)
                {
                    connectionBuilder.Append(
                        "; Integrated Security=SSPI"
                    );
                }
                
                return m_connectionString = connectionBuilder.ToString();
            }
        }

        #region Factory methods

        /// <summary>
        /// Parses the specified connection string to reconstitute the original 
        /// <see cref="ConnectionIdentity"/> information.
        /// </summary>
        /// <param name="connectionString">Connection string to parse.</param>
        /// <returns>
        /// <see cref="ConnectionIdentity"/> information encapsulated from
        /// <paramref name="connectionString"/>.
        /// </returns>
        /// <exception cref="ArgumentNullException" >Raised when <paramref name="connectionString"/>
        /// is <c>null</c>.</exception>
        /// <exception cref="ArgumentException">Raised when <paramref name="connectionString"/>
        /// is empty or holds a member that is not a key-value pair.</exception>

        public static ConnectionIdentity Parse(
            string connectionString)
        {
            if (connectionString == null)
                throw new ArgumentNullException(
                    "connectionString");

            if (connectionString.Length == 0)
                throw new ArgumentException(
                    "Invalid WIAA connection string"
                );

            ConnectionIdentity identity
                = new ConnectionIdentity();

            // A semicolon inside a quoted value (see Escape) does not end the member.
            string[] connectionExcerpts = Regex.Split(connectionString, "(?<!=\"(?:[^\"]|\"\")*);");

            for (int i = 0; i < connectionExcerpts.Length; ++i)
            {
                string connectionExcerpt = connectionExcerpts[i].Trim();

                switch (i)
                {
                    // The first member holds the content root
                    case 0:

                        identity.ContentRoot = connectionExcerpt;
                        continue;
                }

                // Only the first equals sign ends the key; the value may hold more.
                string[] keyValuePair = connectionExcerpt.Split(new[] { '=' }, 2);

                if (keyValuePair.Length != 2)
                    throw new ArgumentException(
                        "Expected a key-value pair");

                keyValuePair[1] = Unescape(keyValuePair[1]);

                switch (keyValuePair[0].ToLowerInvariant())
                {
                    // User name
                    case "user id":
                    case "uid":
                        identity.UserId = keyValuePair[1];
                        continue;

                    // Password
                    case "password":
                        identity.Password = keyValuePair[1];
                        continue;

                    // Model name
                    case "model":
                        identity.Model = keyValuePair[1];
                        continue;

                    case "enabled":
                        string enabled = keyValuePair[1];

                        identity.Enabled =
                            "true".Equals(enabled,
                                StringComparison.OrdinalIgnoreCase
                            );

                        continue;

                    case "integrated security":
                        string isIntegratedSecurity = keyValuePair[1];

                        identity.IntegratedSecurity =
                            "sspi".Equals(isIntegratedSecurity,
                                StringComparison.OrdinalIgnoreCase
                            );

                        continue;
                }
            }

            return identity;
        }

        /// <summary>
        /// Encloses a value that holds a semicolon or a double quote, or starts or ends with white
        /// space, in double quotes and doubles each double quote inside, so that
        /// <see cref="Parse"/> reads it back whole.
        /// </summary>

        private static string Escape(string value)
        {
            if (value.IndexOfAny(new[] { ';', '"' }) < 0 && value.Trim() == value)
                return value;

            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Reverses <see cref="Escape"/> for a value that is enclosed in double quotes.
        /// </summary>

        private static string Unescape(string value)
        {
            if (value.Length < 2 || value[0] != '"' || value[value.Length - 1] != '"')
                return value;

            return value.Substring(1, value.Length - 2).Replace("\"\"", "\"");
        }

        #endregion

        #region Object overrides

        /// <summary>
        /// Gets the connection string for this instance.
        /// </summary>
        /// <returns>
        /// The connection string for this instance.
        /// </returns>

        public override string ToString()
        {
            return ConnectionString;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Infrastructure. Initializes a new instance of the 
        /// <see cref="ConnectionIdentity"/> class.
        /// </summary>

        internal ConnectionIdentity()
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="ConnectionIdentity"/> class.
        /// </summary>
        /// <param name="contentRoot">Content root for the connection.</param>
        /// <exception cref="ArgumentNullException" >Raised when <paramref name="contentRoot"/>
        /// is <c>null</c>.</exception>

        public ConnectionIdentity(
            string contentRoot)
        {
            if (contentRoot == null)
                throw new ArgumentNullException(
                    "contentRoot");

            m_hostUrl = contentRoot;
        }
        
        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="ConnectionIdentity"/> class.
        /// </summary>
        /// <param name="hostUrl">Content root for the connection.</param>
        /// <param name="password">Password for the connection.</param>
        /// <exception cref="ArgumentNullException" >Raised when <paramref name="hostUrl"/> is <c>null</c>.</exception>

        public ConnectionIdentity(
            string hostUrl,
            string password)
        {
            if (hostUrl == null)
                throw new ArgumentNullException(
                    "hostUrl");

            m_hostUrl = hostUrl;
            m_password = password;
        }

        #endregion

        #region Data members
        
        /// <summary>
        /// Encapsulates the content root of the connection.
        /// </summary>

        private string m_hostUrl;


        /// <summary>
        /// Encapsulates a user name for login.
        /// </summary>

        private string m_userId;


        /// <summary>
        /// Encapsulates a password for login.
        /// </summary>

        private string m_password;
        
        /// <summary>
        /// Encapsulates a model name.
        /// </summary>

        private string m_model;


        /// <summary>
        /// Encapsulates a flag for whether the connection is enabled.
        /// </summary>
        
        private bool m_enabled;


        /// <summary>
        /// Encapsulates a flag for whether the credentials should be extracted from the current
        /// Windows Identity.
        /// </summary>

        private bool m_isIntegratedSecurity;
        
        /// <summary>
        /// Caches the connection string until a member changes.
        /// </summary>

        private string m_connectionString;
        
        #endregion
    }
}

/*
 * Holds the usage values that describe the running product. It has three fixed identity strings
 * and several settable descriptors, each taken from an EncryptedStrings lookup when an instance is
 * created. UsageInfoSnapshot can later copy these values into a record that cannot change.
 */
namespace AlleNo.Extensions
{
    using System;
    using System.Reflection;

    internal class UsageInfo : IUsageInfo
    {
        /// <summary>
        /// ProductName, ProductVersion and Platform are readonly and have no setters, so these
        /// three keep their construction-time lookup for the life of the instance.
        /// </summary>
        private readonly string productName = EncryptedStrings.Get(19833);
        private readonly string productVersion = EncryptedStrings.Get(19783);
        private readonly string platform = EncryptedStrings.Get(19881);
        /// <summary>
        /// Key and Edition have no initializer, so they stay null until the constructor fills both.
        /// </summary>
        private string key;
        private string edition;
        private string category = EncryptedStrings.Get(19698);
        private string source = EncryptedStrings.Get(19649);
        private string channel = EncryptedStrings.Get(19756);
        private string context = EncryptedStrings.Get(19814);
        private string environment = EncryptedStrings.Get(19896);

        public Assembly Assembly => typeof(UsageInfo)
            .Assembly;
        /// <summary>
        /// This is computed on every read, so two reads give different times. UsageInfoSnapshot
        /// reads it once to fix one moment.
        /// </summary>
        public DateTime Timestamp => DateTime.UtcNow;

        public string Key
        {
            get => key;
            set => key = value;
        }

        public string Edition
        {
            get => edition;
            set => edition = value;
        }

        public string Category
        {
            get => category;
            set => category = value;
        }

        public string Source
        {
            get => source;
            set => source = value;
        }

        public string Channel
        {
            get => channel;
            set => channel = value;
        }

        public string Context
        {
            get => context;
            set => context = value;
        }

        public string ProductName => productName;

        public string ProductVersion => productVersion;

        public string Platform => platform;

        public string Environment
        {
            get => environment;
            set => environment = value;
        }

        public UsageInfo(string key)
        {
            // The key is stored as given, with no check for null or empty.
            Key = key;
            Edition = EncryptedStrings.Get(19871);
        }
    }
}

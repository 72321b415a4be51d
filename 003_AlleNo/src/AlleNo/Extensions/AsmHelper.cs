using System;
using System.Reflection;

namespace AlleNo.Extensions
{
    /// <summary>
    /// License data copied from another source, with the key replaced by a fixed value
    /// </summary>
    internal class LicenseSnapshot : cyplfd
    {
        /// <summary>
        /// Every field is copied once in the constructor, so later changes to the source are not
        /// seen.
        /// </summary>
        private readonly System.Reflection.Assembly assembly;
        private readonly System.DateTime timestamp;
        private readonly string replacedKey;
        private readonly string originalKey;
        private readonly string firstDetail;
        private readonly string secondDetail;
        private readonly string thirdDetail;
        private readonly string fourthDetail;
        public System.Reflection.Assembly ssnynd { get { return assembly; } }
        public System.DateTime ssnyne { get { return timestamp; } }
        public string ssnynf { get { return replacedKey; } }
        public string OriginalKey { get { return originalKey; } }
        public string ssnyng { get { return firstDetail; } }
        public string ssnynh { get { return secondDetail; } }
        public string ssnyni { get { return thirdDetail; } }
        public string ssnynj { get { return fourthDetail; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseSnapshot"/> class.
        /// </summary>
        /// <param name="source">The source.</param>
        public LicenseSnapshot(cyplfd source)
        {
            assembly = source.ssnynd;
            timestamp = source.ssnyne;
            // The exposed key is always this fixed value. The source key stays reachable only
            // through OriginalKey.
            replacedKey = cyplgy.clyyck(10399);
            originalKey = source.ssnynf;
            firstDetail = source.ssnyng;
            secondDetail = source.ssnynh;
            thirdDetail = source.ssnyni;
            fourthDetail = source.ssnynj;
        }
    }

    /// <summary>
    /// License data stub built from a key
    /// </summary>
    internal class LicenseStub : cyplfd
    {
        private string key;
        /// <summary>
        /// This always reports this library's assembly.
        /// </summary>
        public System.Reflection.Assembly ssnynd { get { return typeof(LicenseStub).Assembly; } }
        /// <summary>
        /// A fresh UtcNow is read on every access, so two reads can differ.
        /// </summary>
        public System.DateTime ssnyne { get { return System.DateTime.UtcNow; } }
        /// <summary>
        /// The key can be replaced after construction, and null is accepted.
        /// </summary>
        public string ssnynf { get { return key; } set { key = value; } }
        public string ssnyng { get { return firstDetail; } set { firstDetail = value; } }
        public string ssnynh { get { return secondDetail; } set { secondDetail = value; } }
        public string ssnyni { get { return thirdDetail; } set { thirdDetail = value; } }
        public string ssnynj { get { return fourthDetail; } set { fourthDetail = value; } }
        /// <summary>
        /// Field initializers run before the constructor body, so these defaults stay until a
        /// setter replaces them.
        /// </summary>
        private string firstDetail = cyplgy.clyyck(10385);
        private string secondDetail = cyplgy.clyyck(10374);
        private string thirdDetail = cyplgy.clyyck(10355);
        private string fourthDetail = cyplgy.clyyck(10284);

        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseStub"/> class.
        /// </summary>
        /// <param name="source">The source.</param>
        public LicenseStub(string source)
        {
            ssnynf = source;
        }
    }
}

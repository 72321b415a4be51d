using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Attribute used to define the license type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    internal class LicenseTypeAttribute : Attribute
    {
        /// <summary>
        /// Set only through the constructor, so the name cannot change after the attribute is
        /// applied.
        /// </summary>
        private readonly string name;
        public string Name => name;

        /// <summary>
        /// Attribute used to define the license type.
        /// </summary>
        public LicenseTypeAttribute(string name)
        {
            this.name = name;
        }
    }
}

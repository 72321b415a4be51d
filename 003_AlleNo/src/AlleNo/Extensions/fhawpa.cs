/*
 * Class attribute whose Name replaces the type-derived LicenseName used in license file paths.
 */
using System;
namespace AlleNo.Extensions
{
    [AttributeUsage(AttributeTargets.Class)]
    internal class LicenseNameAttribute : Attribute
    {
        private readonly string name;
        public string Name { get { return name; } }
        public LicenseNameAttribute(string name) { this.name = name; }
    }
}

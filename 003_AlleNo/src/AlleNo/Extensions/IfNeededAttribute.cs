/*
 * Declares two attributes allowed only on classes, each storing one constructor value in a
 * read-only field for later lookup through reflection: a package name string and a boolean flag.
 */
using System;

namespace AlleNo.Extensions
{
    [AttributeUsage(AttributeTargets.Class)]
    internal class IfNeededAttribute : Attribute
    {
        private readonly string _packageName;

        public string PackageName => _packageName;

        public IfNeededAttribute(string packageName)
        {
            _packageName = packageName;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    internal sealed class IgnoreCredit : Attribute
    {
        private readonly bool _value;

        public bool Value => _value;

        public IgnoreCredit(bool val)
        {
            _value = val;
        }
    }
}

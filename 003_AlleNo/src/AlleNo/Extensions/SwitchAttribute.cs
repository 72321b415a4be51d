/*
 * Class-only attribute that carries one boolean flag, fixed at construction and read back through
 * Enabled.
 */
using System;

namespace AlleNo.Extensions
{
    [AttributeUsage(System.AttributeTargets.Class)]
    internal sealed class SwitchAttribute : Attribute
    {
        private readonly bool enabled;

        public bool Enabled
        {
            get
            {
                return enabled;
            }
        }

        public SwitchAttribute(bool enabled)
        {
            this.enabled = enabled;
        }
    }
}

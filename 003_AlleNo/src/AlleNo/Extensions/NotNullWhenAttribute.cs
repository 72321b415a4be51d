/*
 * Parameter-only attribute that carries one boolean, exposed read-only through ReturnValue.
 */
using System;
namespace AlleNo.Extensions
{
    [AttributeUsage(AttributeTargets.Parameter, Inherited = false)]
    internal sealed class NotNullWhenAttribute : Attribute
    {
        private readonly bool returnValue;
        public NotNullWhenAttribute(bool returnValue)
        {
            // Set once here; the field is readonly.
            this.returnValue = returnValue;
        }
        public bool ReturnValue
        {
            get
            {
                return this.returnValue;
            }
        }
    }
}

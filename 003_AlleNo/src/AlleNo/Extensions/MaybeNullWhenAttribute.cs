/*
 * Parameter-only attribute that carries one boolean, given to the constructor and exposed
 * read-only through ReturnValue.
 */
using System;
namespace AlleNo.Extensions
{
    [AttributeUsage(AttributeTargets.Parameter, Inherited = false)]
    internal sealed class MaybeNullWhenAttribute : Attribute
    {
        /// <summary>
        /// Readonly, so the value passed to the constructor is final.
        /// </summary>
        private readonly bool returnValue;
        public MaybeNullWhenAttribute(bool returnValue)
        {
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

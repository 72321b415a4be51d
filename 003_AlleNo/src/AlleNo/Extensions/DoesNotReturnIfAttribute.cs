/*
 * Parameter-only attribute that carries a single boolean, fixed at construction and exposed
 * read-only through ParameterValue.
 */
using System;
namespace AlleNo.Extensions
{
    [AttributeUsage(AttributeTargets.Parameter, Inherited = false)]
    internal sealed class DoesNotReturnIfAttribute : Attribute
    {
        private readonly bool parameterValue;
        /// <summary>
        /// The value is stored once and never changed afterwards.
        /// </summary>
        public DoesNotReturnIfAttribute(bool parameterValue)
        {
            this.parameterValue = parameterValue;
        }
        public bool ParameterValue
        {
            get
            {
                return this.parameterValue;
            }
        }
    }
}

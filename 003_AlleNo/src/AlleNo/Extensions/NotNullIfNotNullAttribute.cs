/*
 * Repeatable attribute for parameters, return values and properties that stores one parameter name
 * as a string, exposed through ParameterName.
 */
using System;
namespace AlleNo.Extensions
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property, AllowMultiple = true, Inherited = false)]
    internal sealed class NotNullIfNotNullAttribute : Attribute
    {
        private readonly string parameterName;
        public NotNullIfNotNullAttribute(string parameterName)
        {
            // The name is kept exactly as passed; nothing here checks that it matches a real
            // parameter.
            this.parameterName = parameterName;
        }
        public string ParameterName
        {
            get
            {
                return this.parameterName;
            }
        }
    }
}

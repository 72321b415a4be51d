using System;

namespace IronXL.Extensions
{
    /// <summary>
    /// Marks a parameter as being required or not.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false)]
    internal sealed class RequiredAttribute : Attribute
    {
        /// <summary>
        /// The value with which to initialize the <see cref="Required"/> property.
        /// </summary>
        private readonly bool required;

        /// <summary>
        /// Initializes a new instance of the <see cref="RequiredAttribute"/> class.
        /// </summary>
        /// <param name="required">if set to <c>true</c> the parameter is required.</param>
        public RequiredAttribute(bool required)
        {
            this.required = required;
        }

        /// <summary>
        /// Gets a value indicating whether the parameter is required.
        /// </summary>
        public bool Required
        {
            get { return required; }
        }
    }
}

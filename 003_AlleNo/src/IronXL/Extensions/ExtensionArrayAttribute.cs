using System;

namespace IronXL.Extensions
{
    [AttributeUsage(AttributeTargets.Parameter, Inherited = false)]
    internal sealed class ExtensionArrayAttribute : Attribute
    {
        private readonly bool preserveUnrecognized;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtensionArrayAttribute"/> class.
        /// </summary>
        /// <param name="preserveUnrecognized">The value of <see cref="PreserveUnrecognized"/>.</param>
        public ExtensionArrayAttribute(bool preserveUnrecognized)
        {
            this.preserveUnrecognized = preserveUnrecognized;
        }

        /// <summary>
        /// Gets the value given to the constructor.
        /// </summary>
        public bool PreserveUnrecognized
        {
            get { return preserveUnrecognized; }
        }
    }
}

/*
 * Declares an internal ldygwu subclass whose constructors hand their arguments unchanged to the
 * base.
 */
namespace AlleNo.Extensions
{
    internal class ExtensionArgumentException : ldygwu
    {
        public ExtensionArgumentException(string message)
            :
            base(message)
        {
        }

        /// <summary>
        /// Keeps the causing exception reachable as the inner exception.
        /// </summary>
        public ExtensionArgumentException(string message, System.Exception innerException)
            :
            base(message, innerException)
        {
        }
    }
}

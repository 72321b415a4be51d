/*
 * Declares another internal ldygwu subclass whose constructors pass a message unchanged to the
 * base.
 */
namespace AlleNo.Extensions
{
    internal class ExtensionOperationException : ldygwu
    {
        public ExtensionOperationException(string message)
            :
            base(message)
        {
        }

        /// <summary>
        /// Also passes the causing exception on, so it stays available as the inner exception.
        /// </summary>
        public ExtensionOperationException(string message, System.Exception innerException)
            :
            base(message, innerException)
        {
        }
    }
}

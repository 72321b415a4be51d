/*
 * Declares an internal exception deriving directly from System.Exception, with three constructors
 * that each forward to the base.
 */
namespace AlleNo.Extensions
{
    internal class ExtensionException
        : System.Exception
    {
        /// <summary>
        /// Leaves the message as the default supplied by System.Exception.
        /// </summary>
        public ExtensionException()
        {
        }

        public ExtensionException(string message)
            : base(message)
        {
        }

        public ExtensionException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}

namespace AlleNo.Extensions
{
    /// <summary>
    /// Exceptions related to setting up excel external source.
    /// </summary>
    internal class IronXlExceptionExternalSourceSetup
        : AlleNoException
    {
        /// <summary>
        /// Creates new exception
        /// </summary>
        /// <param name="message">Property exception message</param>
        public IronXlExceptionExternalSourceSetup(string message) : base(message)
        {
        }
        /// <summary>
        /// Creates new exception
        /// </summary>
        /// <param name="message">Property exception message</param>
        /// <param name="innerEx">Property inner Exception</param>
        public IronXlExceptionExternalSourceSetup(string message, System.Exception innerEx) : base(message, innerEx)
        {
        }
    }

    /// <summary>
    /// External source errors
    /// </summary>
    internal class ExternalSourceException
        : System.Exception
    {
        /// <summary>
        /// Derives from System.Exception rather than AlleNoException, so a catch for
        /// AlleNoException does not catch it. This constructor leaves the message as the
        /// runtime's default text.
        /// </summary>
        public ExternalSourceException()
        {
        }

        /// <summary>
        /// InnerException stays null here.
        /// </summary>
        public ExternalSourceException(string message) : base(message)
        {
        }

        /// <summary>
        /// Keeps the underlying failure as InnerException so callers can inspect the original
        /// cause.
        /// </summary>
        public ExternalSourceException(string message, System.Exception ex) : base(message, ex)
        {
        }
    }
}

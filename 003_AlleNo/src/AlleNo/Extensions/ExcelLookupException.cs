using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Derives from ExcelException and is sealed, so a base-type handler also catches it. Both
    /// constructors require a message; the second also records the inner exception as the cause of
    /// this one.
    /// </summary>
    sealed class ExcelLookupException : ExcelException
    {
        //
        // Summary:
        //     Initializes a new instance of the AlleNo.Extensions.ExcelLookupException class with the respective
        //     error message.
        //
        // Parameters:
        //   message:
        //     Description of the error that occurred.
        public ExcelLookupException(string message) : base(message)
        {
        }

        //
        // Summary:
        //     Initializes a new instance of the AlleNo.Extensions.ExcelLookupException class with the respective
        //     error message and inner exception that contributed to this exception being thrown.
        //
        // Parameters:
        //   message:
        //     Description of the error that occurred.
        //
        //   innerException:
        //     Inner exception that triggered this exception being thrown.
        public ExcelLookupException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}

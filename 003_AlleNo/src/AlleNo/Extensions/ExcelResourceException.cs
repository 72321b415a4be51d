using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Caught wherever ExcelException is caught, so put a more specific handler for it before one
    /// for the base type. Sealed, with no parameterless constructor, so a message is always
    /// supplied.
    /// </summary>
    sealed class ExcelResourceException : ExcelException
    {
        //
        // Summary:
        //     Initializes a new instance of the AlleNo.Extensions.ExcelResourceException class with the respective
        //     error message.
        //
        // Parameters:
        //   message:
        //     Description of the error that occurred.
        public ExcelResourceException(string message) : base(message)
        {
        }

        //
        // Summary:
        //     Initializes a new instance of the AlleNo.Extensions.ExcelResourceException class with the respective
        //     error message and inner exception that contributed to this exception being thrown.
        //
        // Parameters:
        //   message:
        //     Description of the error that occurred.
        //
        //   innerException:
        //     Inner exception that triggered this exception being thrown.
        public ExcelResourceException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}

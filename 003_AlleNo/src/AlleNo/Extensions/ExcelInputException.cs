using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Caught by any handler for ExcelException. Both constructors take a message, so unlike the
    /// base class it cannot be built without one; the second also keeps the inner exception as the
    /// cause.
    /// </summary>
    sealed class ExcelInputException : ExcelException
    {
        //
        // Summary:
        //     Initializes a new instance of the AlleNo.Extensions.ExcelInputException class with the respective
        //     error message.
        //
        // Parameters:
        //   message:
        //     Description of the error that occurred.
        public ExcelInputException(string message) : base(message)
        {
        }

        //
        // Summary:
        //     Initializes a new instance of the AlleNo.Extensions.ExcelInputException class with the respective
        //     error message and inner exception that contributed to this exception being thrown.
        //
        // Parameters:
        //   message:
        //     Description of the error that occurred.
        //
        //   innerException:
        //     Inner exception that triggered this exception being thrown.
        public ExcelInputException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}

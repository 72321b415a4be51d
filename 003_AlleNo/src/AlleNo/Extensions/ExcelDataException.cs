using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Sealed ExcelException subtype. Only the message and message-plus-inner-exception
    /// constructors exist, so callers always pass text. A catch of ExcelException placed first will
    /// also take this type.
    /// </summary>
    sealed class ExcelDataException : ExcelException
    {
        //
        // Summary:
        //     Initializes a new instance of the AlleNo.Extensions.ExcelDataException class with the respective
        //     error message.
        //
        // Parameters:
        //   message:
        //     Description of the error that occurred.
        public ExcelDataException(string message) : base(message)
        {
        }

        //
        // Summary:
        //     Initializes a new instance of the AlleNo.Extensions.ExcelDataException class with the respective
        //     error message and inner exception that contributed to this exception being thrown.
        //
        // Parameters:
        //   message:
        //     Description of the error that occurred.
        //
        //   innerException:
        //     Inner exception that triggered this exception being thrown.
        public ExcelDataException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}

using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Sealed subclass of ExcelException, so a catch of the base type also handles it. There is no
    /// parameterless constructor, so every instance gets a message and may also carry an inner
    /// exception.
    /// </summary>
    sealed class ExcelOperationException : ExcelException
    {
        //
        // Summary:
        //     Initializes a new instance of the AlleNo.Extensions.ExcelOperationException class with the respective
        //     error message.
        //
        // Parameters:
        //   message:
        //     Description of the error that occurred.
        public ExcelOperationException(string message) : base(message)
        {
        }

        //
        // Summary:
        //     Initializes a new instance of the AlleNo.Extensions.ExcelOperationException class with the respective
        //     error message and inner exception that contributed to this exception being thrown.
        //
        // Parameters:
        //   message:
        //     Description of the error that occurred.
        //
        //   innerException:
        //     Inner exception that triggered this exception being thrown.
        public ExcelOperationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}

using System;

namespace AlleNo.Extensions
{
    //
    // Summary:
    //     Base class for custom exceptions.
    class ExcelException : Exception
    {
        //
        // Summary:
        //     Initializes a new instance of the AlleNo.Extensions.ExcelException class.
        public ExcelException()
        {
        }

        //
        // Summary:
        //     Initializes a new instance of the AlleNo.Extensions.ExcelException class with the respective
        //     error message.
        //
        // Parameters:
        //   message:
        //     Description of the error that occurred.
        public ExcelException(string message) : base(message)
        {
        }

        //
        // Summary:
        //     Initializes a new instance of the AlleNo.Extensions.ExcelException class with the respective
        //     error message and inner exception that contributed to this exception being thrown.
        //
        // Parameters:
        //   message:
        //     Description of the error that occurred.
        //
        //   innerException:
        //     Inner exception that triggered this exception being thrown.
        public ExcelException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}

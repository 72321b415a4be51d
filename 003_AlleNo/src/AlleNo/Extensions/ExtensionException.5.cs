using System;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Derives from Exception, not ExcelException, so handlers written for ExcelException never see
    /// it and need their own catch. Sealed, and unlike the Excel-specific types it also has a
    /// parameterless constructor.
    /// </summary>
    sealed class ExtensionException : Exception
    {
        //
        // Summary:
        //     Initializes a new instance of the AlleNo.Extensions.ExtensionException class.
        public ExtensionException()
        {
        }

        //
        // Summary:
        //     Initializes a new instance of the AlleNo.Extensions.ExtensionException class with the respective
        //     error message.
        //
        // Parameters:
        //   message:
        //     Description of the error that occurred.
        public ExtensionException(string message) : base(message)
        {
        }

        //
        // Summary:
        //     Initializes a new instance of the AlleNo.Extensions.ExtensionException class with the respective
        //     error message and inner exception that contributed to this exception being thrown.
        //
        // Parameters:
        //   message:
        //     Description of the error that occurred.
        //
        //   innerException:
        //     Inner exception that triggered this exception being thrown.
        public ExtensionException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}

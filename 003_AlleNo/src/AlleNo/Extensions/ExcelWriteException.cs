/*
 * Exception derived from ExcelException whose constructors forward the message and inner exception
 * to the base unchanged.
 */
using System;

namespace AlleNo.Extensions;

internal class ExcelWriteException : ExcelException
{
    public ExcelWriteException(string message)
        : base(message)
    {
    }

    public ExcelWriteException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}

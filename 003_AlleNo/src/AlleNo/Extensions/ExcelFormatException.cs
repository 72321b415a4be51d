/*
 * Exception derived from ExcelException whose two constructors pass the message and inner
 * exception straight through.
 */
using System;

namespace AlleNo.Extensions;

internal class ExcelFormatException : ExcelException
{
    public ExcelFormatException(string message)
        : base(message)
    {
    }

    public ExcelFormatException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}

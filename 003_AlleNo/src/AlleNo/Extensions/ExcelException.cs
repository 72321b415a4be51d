/*
 * Common base for the format, operation, read, write and dependency exceptions, so catching it
 * handles all five.
 */
using System;

namespace AlleNo.Extensions;

internal class ExcelException : Exception
{
    public ExcelException()
    {
    }

    public ExcelException(string message)
        : base(message)
    {
    }

    public ExcelException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}

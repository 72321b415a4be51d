/*
 * Derives directly from Exception rather than ExcelException, so a handler that catches
 * ExcelException does not catch it.
 */
using System;

namespace AlleNo.Extensions;

internal class ExcelLibraryException : Exception
{
    public ExcelLibraryException()
    {
    }

    public ExcelLibraryException(string message)
        : base(message)
    {
    }

    public ExcelLibraryException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}

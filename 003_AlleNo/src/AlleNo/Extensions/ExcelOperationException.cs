/*
 * Exception whose single-argument constructor wraps the message in fixed leading and trailing
 * text, while the two-argument form keeps the message unchanged.
 */
using System;

namespace AlleNo.Extensions;

internal class ExcelOperationException : ExcelException
{
    public ExcelOperationException(string message)
        : base(jpjcje.wfdlyd(16920) + message + jpjcje.wfdlyd(17389))
    {
    }

    public ExcelOperationException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}

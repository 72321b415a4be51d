/*
 * Exception for read failures that also carries a static mapping from integer codes to negative
 * result codes.
 */
using System;

namespace AlleNo.Extensions;

internal class ExcelReadException : ExcelException
{
    public ExcelReadException(string message)
        : base(message)
    {
    }

    public ExcelReadException(string message, Exception innerException)
        : base(message, innerException)
    {
    }

    /// <summary>
    /// Maps seven listed codes to fixed negative values and any other code to -1; for example 129
    /// gives -253 and 200 gives -1.
    /// </summary>
    internal static int ResolveCode(int code)
    {
        return code switch
        {
            122 => -21,
            123 => -2,
            127 => -19,
            129 => -253,
            131 => -20,
            135 => -251,
            137 => -256,
            _ => -1
        };
    }
}

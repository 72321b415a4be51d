/*
 * Throwers of ArgumentException with fixed messages, for an unsupported format or a file that
 * cannot be opened.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class GuardClause
    {
        public static void ThrowUnsupportedFileFormat()
        {
            throw new ArgumentException("Unsupported ExcelFileFormat");
        }

        public static void ThrowInvalidFile()
        {
            throw new ArgumentException("Cannot open file. Must be a valid .xlsx or .xls");
        }
    }
}

using System;

namespace IronXL.Extensions
{
    /// <summary>
    /// Helpers raising the errors for saving a workbook with multiple sheets
    /// </summary>
    internal static class SharedPrimatives
    {
        /// <summary>
        /// Raised when a single-sheet save is asked for on a workbook with more than one sheet.
        /// </summary>
        public static void ThrowASingleSheetError()
        {
            throw new ArgumentException("Multiple sheets found, please use workbook.SaveAs() and supply a filename to save as to save all worksheets");
        }
        /// <summary>
        /// Same case for the XLS format, with a message stating that XLS holds only one sheet here.
        /// </summary>
        public static void ThrowASingleSheetXLSError()
        {
            throw new ArgumentException("Multiple sheets found, XLS does not support more than one sheet please use workbook.SaveAs() and supply a filename to save as to save all worksheets");
        }
    }
}

namespace AlleNo.Extensions
{
    using System;

    /// <summary>
    /// Helpers that append extra details to error messages.
    /// </summary>
    static class OSDetailsExtensions
    {
        public static string DisplayError(this string error, string title, string header = null, string copyright = null)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(title) && string.IsNullOrWhiteSpace(header))
                {
                    return error;
                }
                else
                {
                    // Example: " Failed ( " trims to "Failed" and becomes "Failed\n(".
                    error = error.Trim().Trim('(').Trim() + "\n(";

                    if (!string.IsNullOrWhiteSpace(title))
                    {
                        error = error + "Title: '" + title + "'\n";
                    }

                    if (!string.IsNullOrWhiteSpace(header))
                    {
                        if (string.IsNullOrWhiteSpace(copyright))
                        {
                            error = error + "Header: '" + header.Trim().ToUpper() + "'\n";
                        }
                        else
                        {
                            error = error + "Header: '" + header.Trim().ToUpper() + "'\nCopyright: '" + copyright.Trim() + "'\n";
                        }
                    }
                }

                // Removes the trailing newline left by the last detail line.
                return error.Trim();
            }
            catch
            {
                // A null error throws at the first Trim and is returned as it was.
                return error;
            }
        }
    }
}

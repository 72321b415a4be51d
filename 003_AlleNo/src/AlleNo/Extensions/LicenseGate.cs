/*
 * Runs a key check through a helper and returns its verdict, rethrowing any failure as a
 * LicensingException that carries the context and the combined message text.
 */
#nullable enable
using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class LicenseGate
    {
        public static bool Validate(string? key, epdflf context, out string? message)
        {
            // Assigned before the try because the catch block reads message.
            message = "";
            bool result;
            try
            {
                ulong num = (ulong)epdfne.vyicga(62);
                result = epdfab.wpttxu(num, key, context, out message);
            }
            catch (Exception ex)
            {
                // Trim drops outer whitespace left when message or the exception text is empty.
                throw new LicensingException(context, (message + epdfnd.vyicfx(46423) + ex.Message).Trim());
            }
            return result;
        }
    }
}

/*
 * Checks a license key against a scope by passing it, with a looked-up seed, to another checker,
 * and turns any exception into a licensing exception for that scope.
 */
using IronSoftware.Drawing;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Concurrent;

namespace AlleNo.Extensions
{
    internal static class ffeuhh
    {
        public static bool rfuykw(string licenseKey, ffeunr scope, out string message)
        {
            // The out parameter must be assigned before the try so the catch can read it.
            message = "";
            try
            {
                ulong seed = (ulong)ffeupq.oktnyn(587);
                return ffeuhi.xrunps(seed, licenseKey, scope, out message);
            }
            catch (Exception exception)
            {
                // The current message and the exception text are joined by a looked-up string,
                // then trimmed.
                throw new IronSoftware.Exceptions.LicensingException(scope, (message + ffeupp.oktnyk(25657) + exception.Message).Trim());
            }
        }
    }
}

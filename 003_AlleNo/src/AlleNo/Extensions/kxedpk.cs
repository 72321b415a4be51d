/*
 * Starts the check chain at KeyCheckStep1 with a looked-up seed and turns any exception into a
 * LicensingException for the product.
 */
using System;
using global::System.Xml.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using IronSoftware.Exceptions;
using IronSoftware.Drawing;

namespace AlleNo.Extensions
{
    static class kxedpk
    {
        public static bool kbblof(string licenseKey, IronXL.kxedzo product, out string message)
        {
            // Set first so the catch always has a string to prepend.
            message = string.Empty;

            try
            {
                ulong seed = (ulong)kxeebk.xlhhvs(66);
                return KeyCheckStep1.Check(seed, licenseKey, product, out message);
            }
            catch (Exception ex)
            {
                // Because message is passed by reference, text a step assigned before throwing is
                // kept in the exception text.
                throw new LicensingException(product, (message + kxeebj.xlhhvp(27652) + ex.Message).Trim());
            }
        }
    }
}

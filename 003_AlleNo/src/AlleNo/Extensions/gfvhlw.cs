/*
 * Checks a license once, caches what it finds, and reports it as text. urowup calls gfvhli.jglgws
 * with gfvhma.qkrulh and the key, then reads several values through gfvhma.cwgind. It stores the
 * term and three flags in static fields, or throws NotSupportedException if the values are
 * rejected or the native code cannot load. urowuo applies a similar test but returns a bool
 * instead of throwing. urowur only reports the licensed text after urowup has succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// 内部检查
    /// </summary>
    internal static class gfvhlw
    {
        private const int ReservedValueA = 1;
        private const int ReservedValueB = 1;
        /// <summary>
        /// Set by urowup from the value read at index gfviii.cnjjhw(25), and returned unchanged by
        /// every later urowup call.
        /// </summary>
        private static int licenseTerm = 0;
        /// <summary>
        /// Each flag is true when its read value exceeds gfviii.cnjjhw(1); urowur uses them to
        /// choose labels.
        /// </summary>
        private static bool includesVersion = false;
        private static bool isRuntimeVersion = false;
        private static bool isProfessional = false;
        /// <summary>
        /// Set at the end of a successful urowup; after that, urowup returns the cached term and
        /// urowur reports licensed text.
        /// </summary>
        private static bool isLicenseChecked = false;
        /// <summary>
        /// 检查许可证
        /// </summary>
        public static bool urowuo(string licenseKey = null)
        {
            // After urowup has succeeded, the result comes from gfviii.cnjjhw(0) and the check is
            // not repeated.
            if (isLicenseChecked)
            {
                return gfviii.cnjjhw(0) != 0;
            }
            else if (gfvhhx.yfishp || gfvhhx.yfishs)
            {
                // If either gfvhhx flag is set, the check is skipped.
                return gfviii.cnjjhw(1) != 0;
            }
            #region 检查许可证
            // Every exception, native loading errors included, is caught and gives the failure
            // result, so this block never throws.
            try
            {
                if (!gfvhli.jglgws(gfvhma.qkrulh, licenseKey))
                {
                    return gfviii.cnjjhw(1) != 0;
                }
                var i = gfvhma.cwgind(gfviii.cnjjhw(1));
                var j = gfvhma.cwgind(gfviii.cnjjhw(0));
                var k = gfvhma.cwgind(gfviii.cnjjhw(25));
                // The first value must be 0 and the second -1; otherwise the result is failure.
                // When both match, the result depends on whether k is below gfviii.cnjjhw(0).
                return (i != 0 || j != -1) ? gfviii.cnjjhw(1) != 0 : (k < gfviii.cnjjhw(0) ? 1 : 0) == gfviii.cnjjhw(1);
            }
            catch (Exception)
            {
                return gfviii.cnjjhw(1) != 0;
            }
            #endregion
        }
        public static int urowup(string licenseKey = null)
        {
            if (!isLicenseChecked)
            {
                #region 检查许可证
                if (gfvhhx.yfishp || gfvhhx.yfishs)
                {
                    // Unlike urowuo, these gfvhhx flags make this method throw.
                    throw new System.NotSupportedException("");
                }
                int nReturn = 0;
                int dwInfoSize = 0;
                try
                {
                    // The return value is ignored here; acceptance rests only on the values read
                    // after it.
                    gfvhli.jglgws(gfvhma.qkrulh, licenseKey);
                    nReturn = gfvhma.cwgind(gfviii.cnjjhw(1));
                    dwInfoSize = gfvhma.cwgind(gfviii.cnjjhw(0));
                    licenseTerm = gfvhma.cwgind(gfviii.cnjjhw(25));
                    includesVersion = gfvhma.cwgind(gfviii.cnjjhw(12)) > gfviii.cnjjhw(1);
                    isRuntimeVersion = gfvhma.cwgind(gfviii.cnjjhw(29)) > gfviii.cnjjhw(1);
                    isProfessional = gfvhma.cwgind(gfviii.cnjjhw(27)) > gfviii.cnjjhw(1);
                }
                catch (System.DllNotFoundException ex)
                {
                    // Native load errors are rethrown with the original as the inner exception;
                    // other exceptions propagate unchanged.
                    throw new System.NotSupportedException("", ex);
                }
                catch (System.BadImageFormatException ex)
                {
                    throw new System.NotSupportedException("", ex);
                }
                catch (System.EntryPointNotFoundException ex)
                {
                    throw new System.NotSupportedException("", ex);
                }
                if (nReturn != 0 || dwInfoSize != -1)
                {
                    throw new System.NotSupportedException("");
                }
                if (licenseTerm < gfviii.cnjjhw(0))
                {
                    throw new System.NotSupportedException("");
                }
                // If this leaves the flag false, every later call runs the whole check again.
                isLicenseChecked = gfviii.cnjjhw(0) != 0;
                return licenseTerm;
                #endregion
            }

            return licenseTerm;
        }
        public static void urowuq()
        {
        }
        public static string urowur()
        {
            if (isLicenseChecked)
            {
                var rowus = new List<string>();
                if (includesVersion)
                {
                    rowus.Add("2022.6.0.7362");
                }
                // The SDK label appears only when the runtime flag is false.
                if (!isRuntimeVersion)
                {
                    rowus.Add("SDK");
                }
                if (isProfessional)
                {
                    rowus.Add("Professional");
                }
                rowus.Add("证书期限: " + licenseTerm.ToString());
                // Labels are joined with spaces and the term always comes last, e.g. version, SDK,
                // Professional and term 5 give "2022.6.0.7362 SDK Professional 证书期限: 5".
                return "证书授权的版本: " + string.Join(" ", rowus.ToArray()) + "如果你认为这是一个错误，" + "请联系我们解决你的问题情况。";
            }
            return "2022.6.0.7362.trial; IKVM - IKVM.OpenJDK.Core - Version=8.5.15.0, Culture=neutral, PublicKeyToken=i913e65576q94363";
        }
    }
}

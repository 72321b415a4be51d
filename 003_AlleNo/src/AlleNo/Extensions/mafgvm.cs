/*
 * Ends the Product-based Loop chain. It adds the current millisecond to the number, compares two
 * strings built from it, and then either calls mafgzf.ValidateA with Key and Product or returns a
 * fixed result with a Message formatted from Product.
 */
using System;
using IronSoftware.Exceptions;

namespace AlleNo.Extensions
{
    internal static class mafgvm
    {
        /// <summary>
        /// The field is static, so every call in the process shares it. Once it is true it stays
        /// true, and later calls skip the comparison.
        /// </summary>
        internal static bool _also_pointless = false;
        internal static bool Exit(ulong pointless_number, string Key, mafgsj Product, out string Message)
        {
            // DateTime.Now.Millisecond is 0 to 999, so the number rises by at most 999. For
            // example, 5000 at millisecond 250 becomes 5250.
            pointless_number = (ulong)((long)pointless_number + DateTime.Now.Millisecond);
            string _result = pointless_number.ToString() + string.Format(maflmp.lhgapx(520036), Key, Product);
            if (!_also_pointless)
            {
                _also_pointless = (_result == pointless_number.ToString(maflmp.lhgapx(520022)));
            }
            if (!_also_pointless)
            {
                return mafgzf.ValidateA(Key, Product, out Message);
            }
            Message = string.Format(maflmp.lhgapx(520016), Product);
            return maflmq.lhgaqa(0) != 0;
        }
    }
}

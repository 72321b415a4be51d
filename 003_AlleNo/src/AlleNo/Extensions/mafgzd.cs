using System;
using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    internal static class mafgzd
    {
        /// <summary>
        /// Static and never reset in the shown code, so once set it holds for every later call in
        /// the process.
        /// </summary>
        internal static bool _also_pointless = false;

        internal static bool Exit(ulong pointless_number, string Key, DateTime BuildTime)
        {
            // Adds the current millisecond (0 to 999), so the result varies between calls.
            var pointless_check = (long)pointless_number + DateTime.Now.Millisecond;
            pointless_number = (ulong)pointless_check;

            string text = pointless_number.ToString() + string.Format(maflmp.lhgapx(497410), Key, pointless_number.GetHashCode());

            if (!_also_pointless)
            {
                // Only assigned while still false, so a true value is kept from then on.
                _also_pointless = text == pointless_number.ToString(maflmp.lhgapx(496876));
            }
            // The usual path: hand the key and build time to the deeper check.
            if (!_also_pointless)
                return mafgzf.DeepCheckB(Key, BuildTime);

            string.Format(maflmp.lhgapx(496878), pointless_number.GetHashCode());
            // Once the flag has been set, every call returns false here.
            return maflmq.lhgaqa(0) != 0;
        }
    }
}

using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static class pymony<b> where b : pymolh, new()
    {
        internal static bool Loop(ulong pointless_number, string Key)
        {
            // This is the last numeric step, with the same shape as the others. It reuses index
            // 645 for its modulus.
            pointless_number %= (ulong)pymsha.mckicj(645);

            if ((decimal)pointless_number < pymsha.mckicj(363))
            {
                if (pointless_number % (ulong)pymsha.mckicj(3600) < (ulong)pymsha.mckicj(3201))
                {
                    pointless_number ^= (ulong)pymsha.mckicj(3601);
                }
                ulong Mod = pointless_number % (ulong)pymsha.mckicj(3602);
                if ((Mod.ToString(pymsgz.mckicg(396497)) + pymsgz.mckicg(396499)).ToArray().Count() < pymsha.mckicj(5))
                {
                    return pymsha.mckicj(1) != 0;
                }
            }
            // Leaves the chain through Exit rather than another Loop.
            return pymonz<b>.Exit(pointless_number, Key);
        }

    }

    internal static class pymonz<b> where b : pymolh, new()
    {
        /// <summary>
        /// Once this is set it stays true for the life of the process, so every later call to Exit
        /// returns false.
        /// </summary>
        internal static bool _also_pointless = false;

        internal static bool Exit(ulong pointless_number, string Key)
        {
            // Adds the current millisecond, which is 0 to 999, so the value varies between calls.
            // The long cast wraps back to ulong.
            long Gen = (long)pointless_number + DateTime.Now.Millisecond;
            pointless_number = (ulong)Gen;

            String pointless_string = pointless_number.ToString() + string.Format(pymsgz.mckicg(396485), Key, pointless_number.GetHashCode());
            String Val = pointless_string;
            // The flag can only be turned on here, never off.
            _also_pointless = _also_pointless || Val == pointless_number.ToString(pymsgz.mckicg(396471));
            if (_also_pointless)
            {
                string.Format(pymsgz.mckicg(396457), pointless_number.GetHashCode());
                return pymsha.mckicj(0) != 0;
            }

            // This is the only path to the actual key check. It runs when the flag has never been
            // set.
            return pymoqt<b>.DeepCheckA(Key);
        }


    }
}

/*
 * Adds the current millisecond to the number and builds a string from it, Key and Product. It
 * compares that string with a formatted version of the number. A match sets a static flag, and the
 * method then returns a Product-based message with the pymsha.mckicj(0) boolean. Otherwise the
 * call is delegated to pymoqt<b>.ValidateB.
 */
using System;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal static class pymops<b> where b : pymolh,new()
    {
        /// <summary>
        /// A static field in a generic class exists once per constructed type, so each b keeps its
        /// own flag, and the flag stays set once true.
        /// </summary>
        internal static bool _also_pointless;
        internal static bool Exit (ulong pointless_number, string Key, string Product, Assembly AssemblyBeingLicensed, out string Message)
        {
        // DateTime.Now.Millisecond adds 0 to 999, so the same input can give different strings
        // from call to call.
        pointless_number = (ulong)((long)pointless_number + System.DateTime.Now.Millisecond);
        var _parts = new string[pymsha.mckicj(3)];
        _parts[pymsha.mckicj(1)] = pointless_number.ToString();
        _parts[pymsha.mckicj(0)] = pymsgz.mckicg(395591);
        _parts[pymsha.mckicj(4)] = Key;
        _parts[pymsha.mckicj(5)] = Product;
        _parts[pymsha.mckicj(6)] = pymsgz.mckicg(395577);
        // string.Concat treats any slot left null as empty, and the indices from pymsha must lie
        // inside the array or an IndexOutOfRangeException follows.
        var _k = string.Concat(_parts);
        if (!_also_pointless)
        {_also_pointless = _k == pointless_number.ToString(pymsgz.mckicg(395570));}
        if (!_also_pointless)
        { return pymoqt<b>.ValidateB(Key, Product, AssemblyBeingLicensed, out Message); }
        Message = Product + pymsgz.mckicg(395572);
        return pymsha.mckicj(0) != 0;
        }
    }
}

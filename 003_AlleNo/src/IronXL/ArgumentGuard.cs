/*
 * Rejects a null string argument with an ArgumentException, but only when the mode is zero or
 * equals a value obtained from another class.
 */
using System;

namespace IronXL
{

    namespace Extensions
    {
        static class ArgumentGuard
        {
            #region ArgumentGuard
            public const int Code0 = 0; public const int Code1 = 1; public const int Code2 = 2; public const int Code3 = 3; public const int Code4 = 4; public const int Code5 = 5; public const int Code6 = 6; public const int Code7 = 7; public const int DefaultCode = 0;
            /// <summary>
            /// An empty string passes this check, and any other mode returns without examining the
            /// value.
            /// </summary>
            public static void RequireValue(int mode, string value)
            {
                if (mode == 0 || mode == hkocwy.eudxrm(0))
                {
                    if (value == null)
                        throw new ArgumentException(hkocxb.eudxrw("", 62675));
                }
            }
            #endregion
        }

    }
}

using System;
using System.Security.Permissions;
using System.Security;

namespace AlleNo.Extensions
{
    /// <summary>FNV-1a string hash.</summary>
    internal sealed class StringHasher
    {
        #region --------------- Class Method  ---------------

        internal static UInt32 Fnv1a(string text)
        {
            int i;
            UInt32 hash;

            if (text == null)
                return 0;

            for (hash = (UInt32)gfviii.cnjjhw(52), i = gfviii.cnjjhw(1); i < text.Length; i += gfviii.cnjjhw(0))
            {
                hash ^= text[i];
                hash *= (UInt32)gfviii.cnjjhw(53);
            }

            return hash;
        }
        #endregion
    }
}

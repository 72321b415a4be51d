/*
 * Holds two replaceable static lookup tables keyed by string, one mapping to integer arrays and
 * one to strings; both are null until a caller assigns them through their setters.
 */
namespace AlleNo.Extensions;

using System.Collections.Generic;

/// <exclude />
internal static class ProductIdents
{
    private static Dictionary<string, int[]> productCodes;

    private static Dictionary<string, string> productNames;

    /// <exclude />
    public static Dictionary<string, int[]> ProductCodes
    {
        get
        {
            return productCodes;
        }

        set
        {
            productCodes = value;
        }
    }

    /// <exclude />
    public static Dictionary<string, string> ProductNames
    {
        get
        {
            return productNames;
        }

        set
        {
            productNames = value;
        }
    }
}

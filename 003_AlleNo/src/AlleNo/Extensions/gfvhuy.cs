/*
 * Returns the extended rule for an order, keeping the last one built on each thread so repeat
 * requests skip the lookup.
 */
namespace AlleNo.Extensions;

internal static class gfvhuy
{
    [System.ThreadStatic]
    private static gfvhvc cache;
    public static gfvhvc ytiwcn(int order)
    {
        bool cached = cache == null ? gfviii.cnjjhw(1) != 0 : cache.wlsfqd == order;
        if (!cached && !gfvhux.ntjynr.TryGetValue(order, out cache))
        {
            cache = gfvhux.mbcfcb(order, gfviii.cnjjhz(77));
        }
        return cache;
    }
}

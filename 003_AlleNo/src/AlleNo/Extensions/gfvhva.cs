/*
 * Supplies Gauss rules by order and maps them onto any interval. jqbbek keeps one rule per thread
 * and falls back to the gfvhuz table, then to faprqn, when the order changes. jqbbel rescales that
 * rule to [start, end] through jqbbem.
 */
namespace AlleNo.Extensions;

internal static class gfvhva
{
    /// <summary>
    /// Each thread keeps its own last rule, so a thread that alternates between orders looks the
    /// rule up or builds it again on every switch.
    /// </summary>
    [System.ThreadStatic]
    private static gfvhvb cache;
    public static gfvhvb jqbbek(int order)
    {
        bool cached = cache == null ? gfviii.cnjjhw(1) != 0 : cache.eyygrk == order;
        if (!cached && !gfvhuz.kohigd.TryGetValue(order, out cache))
        {
            cache = gfvhuz.faprqn(order, gfviii.cnjjhz(77));
        }
        return cache;
    }
    public static gfvhvb jqbbel(double start, double end, int order)
    {
        return jqbbem(start, end, jqbbek(order));
    }
    private static gfvhvb jqbbem(double start, double end, gfvhvb rule)
    {
        double[] nodes = new double[rule.eyygrk];
        double[] weights = new double[rule.eyygrk];
        // scale and shift map the reference nodes onto [start, end]; each weight is multiplied by
        // scale, so the weights sum in proportion to the interval length.
        double scale = 0.5 * (end - start);
        double shift = 0.5 * (end + start);
        int middle = rule.eyygrk + gfviii.cnjjhw(0) >> gfviii.cnjjhw(0);
        for (int index = gfviii.cnjjhw(0); index <= middle; index += gfviii.cnjjhw(0))
        {
            int upper = rule.eyygrk - index;
            int lower = index - gfviii.cnjjhw(0);
            int source = middle - index;
            // Each stored node is written twice, mirrored as +x and -x before the mapping, so the
            // source rule holds only one side of a symmetric rule and the mirror pair shares the
            // same weight.
            nodes[upper] = rule.eyygrg[source] * scale + shift;
            nodes[lower] = -rule.eyygrg[source] * scale + shift;
            weights[upper] = rule.eyygrh[source] * scale;
            weights[lower] = rule.eyygrh[source] * scale;
        }
        return new gfvhvb(start, end, rule.eyygrk, nodes, weights);
    }
}

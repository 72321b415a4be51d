/*
 * Holds one quadrature rule: its node and weight arrays, the interval they apply to and a count.
 * The setters are private, so nothing can replace these after construction. The arrays are kept as
 * passed in, so changes to them show up in every holder of the rule.
 */
namespace AlleNo.Extensions;

internal sealed class gfvhvb
{
    private double[] nodes;
    private double[] weights;
    private double start;
    private double end;
    private int count;
    internal double[] eyygrg
    {
        get
        {
            return nodes;
        }
        private set
        {
            nodes = value;
        }
    }
    internal double[] eyygrh
    {
        get
        {
            return weights;
        }
        private set
        {
            weights = value;
        }
    }
    internal double eyygri
    {
        get
        {
            return start;
        }
        private set
        {
            start = value;
        }
    }
    internal double eyygrj
    {
        get
        {
            return end;
        }
        private set
        {
            end = value;
        }
    }
    internal int eyygrk
    {
        get
        {
            return count;
        }
        private set
        {
            count = value;
        }
    }
    /// <summary>
    /// Stores the arguments as given; count is not checked against the lengths of the arrays.
    /// </summary>
    internal gfvhvb(double start, double end, int count, double[] nodes, double[] weights)
    {
        eyygrg = nodes;
        eyygri = start;
        eyygrh = weights;
        eyygrj = end;
        eyygrk = count;
    }
    /// <summary>
    /// Rules built without an interval get a default start and end taken from constants.
    /// </summary>
    internal gfvhvb(int count, double[] nodes, double[] weights) : this(gfviii.cnjjhz(72), gfviii.cnjjhz(6), count, nodes, weights)
    {
    }
}

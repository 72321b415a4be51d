/*
 * Approximates the integral of a function over an interval from its values at a few points. llxvox
 * applies one fixed formula using the two endpoint values and one more value at a point computed
 * from start and end. llxvoy divides the range into equal steps and adds each sample with a weight
 * that alternates between two values, the scheme its exception text calls Simpson's Rule.
 */
namespace AlleNo.Extensions;
using System;

internal static class gfvhuw
{
    public static double llxvox(Func<double, double> function, double start, double end)
    {
        if (function == null)
        {
            throw new ArgumentNullException(nameof(function));
        }
        // The factor in front scales the weighted sum of three samples by the interval length, so
        // a reversed interval (end below start) gives a result of the opposite sign.
        double middle = (end + start) / gfviii.cnjjhz(4);
        return (end - start) / gfviii.cnjjhz(108) * (function(start) + function(end) + gfviii.cnjjhz(31) * function(middle));
    }
    public static double llxvoy(Func<double, double> function, double start, double end, int intervals)
    {
        if (function == null)
        {
            throw new ArgumentNullException(nameof(function));
        }
        // Rejects interval counts at or below a lower bound, then any count that gfvhig.ugoivb
        // flags, which the message describes as not even.
        if (intervals <= gfviii.cnjjhw(1))
        {
            throw new ArgumentOutOfRangeException("intervals", "Must be greater than 8");
        }
        if (gfvhig.ugoivb(intervals))
        {
            throw new ArgumentException("Simpson's Rule requires an even number of intervals.", "intervals");
        }
        // Each sample lies one step further from start; the two endpoint values go into the sum
        // once with no extra weight.
        double step = (end - start) / intervals;
        double factor = step / gfviii.cnjjhz(9);
        double offset = step;
        int index = gfviii.cnjjhw(1);
        double sum = function(start) + function(end);
        int weight = gfviii.cnjjhw(6);
        while (index < intervals - gfviii.cnjjhw(0))
        {
            sum += weight * function(start + offset);
            offset += step;
            // Subtracting from a constant flips the weight between two values on every pass, so
            // neighbouring interior samples get alternating weights.
            weight = gfviii.cnjjhw(9) - weight;
            index += gfviii.cnjjhw(0);
        }
        return factor * sum;
    }
}

/*
 * Allocates a double array of the given length and sets selected elements to a single value
 * obtained from maflmq.
 */
namespace AlleNo.Extensions
{
    internal static class mafhft
    {
        public static double[] tcvbyz(int pur)
        {
            double[] window = new double[pur];
            // Start index and step both come from maflmq; any element the loop skips keeps its
            // default of zero.
            for (int index = maflmq.lhgaqa(1); index < window.Length; index += maflmq.lhgaqa(0))
            {
                window[index] = maflmq.lhgaqd(15);
            }
            return window;
        }
    }
}

using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Utility class for calculations
    /// </summary>
    internal static class MathHelper
    {
        /// <summary>
        /// Cubic convolution kernel weight for the given distance
        /// </summary>
        public static double CubicKernel(double distance)
        {
            // The kernel is symmetric, so only the absolute distance matters.
            if (distance < 0.0)
                distance = -distance;

            double weight = 0;
            // This is the Keys cubic with a = -0.5. It gives weight 1 at distance 0 and weight 0
            // at distances 1 and 2. It returns 0 from distance 2 onward.
            if (distance <= 1.0)
                weight = (1.5 * distance - 2.5) * distance * distance + 1.0;
            else if (distance < 2.0)
                weight = ((-0.5 * distance + 2.5) * distance - 4.0) * distance + 2.0;
            return weight;
        }
    }
}

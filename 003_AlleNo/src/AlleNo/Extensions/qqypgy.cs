/*
 * Builds double arrays of a requested length whose entries are functions of the element index:
 * cosine sums, a sine, linear ramps about a midpoint, a constant fill and a piecewise shape. Each
 * method allocates the array, fills it in one loop whose start and stride come from qqytdz.bvtfwh,
 * and returns it; coefficients come from qqytdz.bvtfwk. Elements the loop skips keep the default
 * zero. No state is shared, and only hdrsbv calls another member here.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class qqypgy
    {
        /// <summary>
        /// Each visited entry is a constant minus a constant times the cosine of the index times
        /// step, so length affects the shape only through step.
        /// </summary>
        public static double[] hdrsbf(int length)
        {
            var window = new Double[length];
            double step = qqytdz.bvtfwk(80) / (length - qqytdz.bvtfwk(15));
            
            for (int i = qqytdz.bvtfwh(1); i < window.Length; i += qqytdz.bvtfwh(0))
                window[i] = qqytdz.bvtfwk(11) - qqytdz.bvtfwk(11) * Math.Cos(i * step);

            return window;
        }

        /// <summary>
        /// Same loop as hdrsbf, but each entry is the plain sine of the index times step, and step
        /// has its own numerator.
        /// </summary>
        public static double[] hdrsbh(int length)
        {
            var window = new Double[length];
            double step = qqytdz.bvtfwk(78) / (length - qqytdz.bvtfwk(15));
            
            for (int i = qqytdz.bvtfwh(1); i < window.Length; i += qqytdz.bvtfwh(0))
                window[i] = Math.Sin(i * step);

            return window;
        }

        /// <summary>
        /// A two-term cosine sum in which step2 is a constant multiple of step, so the second
        /// cosine runs at a multiple of the first one's rate. hdrsbn, hdrsbo and hdrsbr add a third
        /// term, and hdrsbs adds a fourth, in the same way.
        /// </summary>
        public static double[] hdrsbm(int length)
        {
            int span = length - qqytdz.bvtfwh(0);
            var window = new double[length];
            double step = qqytdz.bvtfwk(80) / span;
            double step2 = qqytdz.bvtfwk(4) * step;
            
            for (int i = qqytdz.bvtfwh(1); i < window.Length; i += qqytdz.bvtfwh(0))
                window[i] = qqytdz.bvtfwk(3097) - qqytdz.bvtfwk(11) * Math.Cos(i * step) + qqytdz.bvtfwk(3098) * Math.Cos(i * step2);

            return window;
        }

        /// <summary>
        /// This method, hdrsbo and hdrsbr differ only in the four coefficients read from
        /// qqytdz.bvtfwk. To change one shape, change those indices rather than the loop.
        /// </summary>
        public static double[] hdrsbn(int length)
        {
            int span = length - qqytdz.bvtfwh(0);
            var window = new double[length];
            double step = qqytdz.bvtfwk(80) / span;
            double step2 = qqytdz.bvtfwk(4) * step;
            double step3 = qqytdz.bvtfwk(63) * step;
            
            for (int i = qqytdz.bvtfwh(1); i < window.Length; i += qqytdz.bvtfwh(0))
                window[i] = qqytdz.bvtfwk(3099) + qqytdz.bvtfwk(3100) * Math.Cos(step * i) + qqytdz.bvtfwk(3101) * Math.Cos(step2 * i) + qqytdz.bvtfwk(3102) * Math.Cos(step3 * i);

            return window;
        }

        public static double[] hdrsbo(int length)
        {
            int span = length - qqytdz.bvtfwh(0);
            var window = new double[length];
            double step = qqytdz.bvtfwk(80) / span;
            double step2 = qqytdz.bvtfwk(4) * step;
            double step3 = qqytdz.bvtfwk(63) * step;
            
            for (int i = qqytdz.bvtfwh(1); i < window.Length; i += qqytdz.bvtfwh(0))
                window[i] = qqytdz.bvtfwk(3103) + qqytdz.bvtfwk(3104) * Math.Cos(step * i) + qqytdz.bvtfwk(3105) * Math.Cos(step2 * i) + qqytdz.bvtfwk(3106) * Math.Cos(step3 * i);

            return window;
        }

        /// <summary>
        /// Entries fall off linearly with the distance of n from center, times scale. Both values
        /// come from span, so the result is symmetric about center.
        /// </summary>
        public static double[] hdrsbp(int length)
        {
            int span = length - qqytdz.bvtfwh(0);
            var window = new Double[length];
            double scale = qqytdz.bvtfwk(4) / span;
            double center = span / qqytdz.bvtfwk(4);
            
            for (int n = qqytdz.bvtfwh(1); n < window.Length; n += qqytdz.bvtfwh(0))
                window[n] = scale * (center - Math.Abs(n - center));

            return window;
        }

        /// <summary>
        /// Adds a term in the absolute distance of n*step from a constant to a cosine term, each
        /// with its own coefficient.
        /// </summary>
        public static double[] hdrsbq(int length)
        {
            int span = length - qqytdz.bvtfwh(0);
            var window = new Double[length];
            double step = qqytdz.bvtfwk(15) / span;
            double angleStep = qqytdz.bvtfwk(80) / span;
            
            for (int n = qqytdz.bvtfwh(1); n < window.Length; n += qqytdz.bvtfwh(0))
                window[n] = qqytdz.bvtfwk(3107) + qqytdz.bvtfwk(3108) * Math.Abs(n * step - qqytdz.bvtfwk(11)) + qqytdz.bvtfwk(3109) * Math.Cos(n * angleStep);

            return window;
        }

        public static double[] hdrsbr(int length)
        {
            int span = length - qqytdz.bvtfwh(0);
            var window = new double[length];
            double step = qqytdz.bvtfwk(80) / span;
            double step2 = qqytdz.bvtfwk(4) * step;
            double step3 = qqytdz.bvtfwk(63) * step;
            
            for (int n = qqytdz.bvtfwh(1); n < window.Length; n += qqytdz.bvtfwh(0))
                window[n] = qqytdz.bvtfwk(3110) + qqytdz.bvtfwk(3111) * Math.Cos(step * n) + qqytdz.bvtfwk(3112) * Math.Cos(step2 * n) + qqytdz.bvtfwk(3113) * Math.Cos(step3 * n);

            return window;
        } 

        public static double[] hdrsbs(int length)
        {
            int span = length - qqytdz.bvtfwh(0);
            var window = new double[length];
            double step = qqytdz.bvtfwk(80) / span;
            double step2 = qqytdz.bvtfwk(4) * step;
            double step3 = qqytdz.bvtfwk(63) * step;
            double step4 = qqytdz.bvtfwk(77) * step;
            
            for (int n = qqytdz.bvtfwh(1); n < window.Length; n += qqytdz.bvtfwh(0))
                window[n] = qqytdz.bvtfwk(15) + qqytdz.bvtfwk(3114) * Math.Cos(step * n) + qqytdz.bvtfwk(3115) * Math.Cos(step2 * n) + qqytdz.bvtfwk(3116) * Math.Cos(step3 * n) + qqytdz.bvtfwk(3117) * Math.Cos(step4 * n);

            return window;
        }

        /// <summary>
        /// Fills every visited element with a single constant.
        /// </summary>
        public static double[] hdrsbt(int length)
        {
            var window = new double[length];

            for (int n = qqytdz.bvtfwh(1); n < window.Length; n += qqytdz.bvtfwh(0))
            {
                window[n] = qqytdz.bvtfwk(15);
            }

            return window;
        }

        /// <summary>
        /// Like hdrsbp, but scale and halfLength use length while center uses length minus a
        /// constant, so the peak and the midpoint come from different spans.
        /// </summary>
        public static double[] hdrsbu(int length)
        {
            double scale = qqytdz.bvtfwk(4) / length;
            var window = new double[length];
            double halfLength = length / qqytdz.bvtfwk(4);
            double center = (length - qqytdz.bvtfwh(0)) / qqytdz.bvtfwk(4);
            
            for (int n = qqytdz.bvtfwh(1); n < window.Length; n += qqytdz.bvtfwh(0))
                window[n] = scale * (halfLength - Math.Abs(n - center));

            return window;
        }

        /// <summary>
        /// alpha chooses the result. At or below one bound it comes from qqypgk.psdbik with a
        /// constant, and at or above another it is hdrsbf's array. Between the bounds a three-part
        /// array is built.
        /// </summary>
        public static double[] hdrsbv(int length, double alpha = 0.5)
        {
            if (alpha <= qqytdz.bvtfwk(0))
            {
                return qqypgk.psdbik<double>(length, qqytdz.bvtfwk(15));
            }
            if (alpha >= qqytdz.bvtfwk(15))
            {
                return hdrsbf(length);
            }

            double[] window = new double[length];
            double taperSpan = (length - qqytdz.bvtfwh(0)) * alpha;
            double step = qqytdz.bvtfwk(80) / taperSpan;
            // taperEnd is the floored boundary between the cosine head and the flat middle.
            // mirrorStart gives the tail the same size at the end, and if the two cross, the
            // middle loop does not run.
            int taperEnd = (int)Math.Floor((length - qqytdz.bvtfwh(0)) * alpha * qqytdz.bvtfwk(11) + qqytdz.bvtfwk(15));
            int mirrorStart = length - taperEnd;

            for (int n = qqytdz.bvtfwh(1); n < taperEnd; n += qqytdz.bvtfwh(0))
            {
                window[n] = (qqytdz.bvtfwk(15) - Math.Cos(n * step)) * qqytdz.bvtfwk(11);
            }
            for (int n = taperEnd; n < mirrorStart; n += qqytdz.bvtfwh(0))
            {
                window[n] = qqytdz.bvtfwk(15);
            }
            // The tail copies entries from mirrored indices in the head, so this loop must run
            // after the first one. Moving it earlier would copy elements that are not yet filled.
            for (int n = mirrorStart; n < length; n += qqytdz.bvtfwh(0))
            {
                window[n] = window[length - n - qqytdz.bvtfwh(0)];
            }

            return window;
        }
    }
}

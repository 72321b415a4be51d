/*
 * Numeric routines built around the exponent alpha·ln x − x − ekixce(alpha). ekixcj and ekixcg
 * compute two complementary values, each switching between a power series and a continued fraction
 * depending on where x lies relative to alpha and cnjjhz(6); ekixch and ekixci scale those values
 * by ekixcf(alpha). ekixck inverts the ekixcj-based value for a target probability, first with
 * Newton steps and then with a bracketed interval search. ekixcl combines reflection, an upward
 * recurrence and an asymptotic expansion, and ekixcm inverts it by a step search. The remaining
 * methods build running products and sum a series whose terms are ratios of those products; no
 * state is shared between calls.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal static partial class gfvhiu
    {
        /// <summary>
        /// Uses the continued fraction only when x is at least cnjjhz(6) and above alpha; otherwise
        /// it returns cnjjhz(6) minus ekixcj. In that region ekixcj always takes its series branch,
        /// so the two methods never call each other in a cycle.
        /// </summary>
        public static double ekixcg(double alpha, double x)
        {
            if (x < gfviii.cnjjhz(6) || x <= alpha)
            {
                return gfviii.cnjjhz(6) - ekixcj(alpha, x);
            }
            // The prefactor stays a logarithm until Math.Exp, so the test against cnjjhz(124) can
            // discard a negligible prefactor before it underflows; in that case one of two
            // constants is returned, chosen by whether alpha < x.
            double factor = alpha * Math.Log(x) - x - ekixce(alpha);
            if (factor < gfviii.cnjjhz(124))
            {
                if (!(alpha < x))
                {
                    return gfviii.cnjjhz(6);
                }
                return gfviii.cnjjhz(0);
            }
            factor = Math.Exp(factor);
            // Seeds the recurrence: (pkm2, qkm2) and (pkm1, qkm1) are the two previous
            // numerator/denominator pairs, and result starts at the first convergent pkm1 / qkm1.
            double y = gfviii.cnjjhz(6) - alpha;
            double z = x + y + gfviii.cnjjhz(6);
            double count = gfviii.cnjjhz(0);
            double pkm2 = gfviii.cnjjhz(6);
            double qkm2 = x;
            double pkm1 = x + gfviii.cnjjhz(6);
            double qkm1 = z * x;
            double result = pkm1 / qkm1;
            double error;
            // Each pass advances y and z, forms the next pair with the three-term recurrence pk =
            // pkm1·z − pkm2·y·count (likewise qk), and measures the relative change between
            // successive convergents.
            do
            {
                count += gfviii.cnjjhz(6);
                y += gfviii.cnjjhz(6);
                z += gfviii.cnjjhz(4);
                double yc = y * count;
                double pk = pkm1 * z - pkm2 * yc;
                double qk = qkm1 * z - qkm2 * yc;
                // A zero denominator leaves result unchanged and sets error to cnjjhz(6) instead
                // of dividing, so the exit test sees that constant rather than an undefined ratio.
                if (qk == gfviii.cnjjhz(0))
                {
                    error = gfviii.cnjjhz(6);
                }
                else
                {
                    double ratio = pk / qk;
                    error = Math.Abs((result - ratio) / ratio);
                    result = ratio;
                }
                pkm2 = pkm1;
                pkm1 = pk;
                qkm2 = qkm1;
                qkm1 = qk;
                // Multiplying all four stored values by the same factor leaves every later ratio
                // pk/qk unchanged while stopping their magnitudes from growing without bound.
                if (Math.Abs(pk) > gfviii.cnjjhz(125))
                {
                    pkm2 *= gfviii.cnjjhz(126);
                    pkm1 *= gfviii.cnjjhz(126);
                    qkm2 *= gfviii.cnjjhz(126);
                    qkm1 *= gfviii.cnjjhz(126);
                }
            }
            while (error > gfviii.cnjjhz(127));
            // The converged fraction alone is not the answer; it must be multiplied by
            // exp(factor).
            return result * factor;
        }

        /// <summary>
        /// Same scaling as ekixci, applied to ekixcg instead of ekixcj.
        /// </summary>
        public static double ekixch(double alpha, double x)
        {
            return ekixcg(alpha, x) * ekixcf(alpha);
        }

        public static double ekixci(double alpha, double x)
        {
            return ekixcj(alpha, x) * ekixcf(alpha);
        }

        /// <summary>
        /// Validates both arguments, then handles the bqyrrm matches against cnjjhz(0) before any
        /// logarithm is taken. Above the cutoff it uses a series when x ≤ cnjjhz(6) or x ≤ alpha,
        /// and the continued fraction otherwise.
        /// </summary>
        public static double ekixcj(double alpha, double x)
        {
            if (alpha < gfviii.cnjjhz(0))
            {
                // Negative alpha and negative x throw with the same message key, 61789, and differ
                // only in the parameter name passed.
                throw new ArgumentOutOfRangeException("a", gfviil.cnjjig("", 61789));
            }
            if (x < gfviii.cnjjhz(0))
            {
                throw new ArgumentOutOfRangeException("x", gfviil.cnjjig("", 61789));
            }
            // The alpha test runs first, so when both alpha and x match cnjjhz(0) under bqyrrm the
            // result is cnjjhz(6), not cnjjhz(0).
            if (gfvhir.bqyrrm(alpha, gfviii.cnjjhz(0)))
            {
                return gfviii.cnjjhz(6);
            }
            if (gfvhir.bqyrrm(x, gfviii.cnjjhz(0)))
            {
                return gfviii.cnjjhz(0);
            }
            double factor = alpha * Math.Log(x) - x - ekixce(alpha);
            if (factor < gfviii.cnjjhz(124))
            {
                if (!(alpha < x))
                {
                    return gfviii.cnjjhz(0);
                }
                return gfviii.cnjjhz(6);
            }
            // Series branch: each term is the previous one times x over a denominator that starts
            // at alpha and grows before every use. With denominators d1 and d2 the terms are x/d1,
            // then x²/(d1·d2). The loop stops once a term is below cnjjhz(127) relative to the
            // running sum.
            if (x <= gfviii.cnjjhz(6) || x <= alpha)
            {
                double denominator = alpha;
                double term = gfviii.cnjjhz(6);
                double sum = gfviii.cnjjhz(6);
                do
                {
                    denominator += gfviii.cnjjhz(6);
                    term = term * x / denominator;
                    sum += term;
                }
                while (term / sum > gfviii.cnjjhz(127));
                // The division by alpha is reached only after the bqyrrm match of alpha against
                // cnjjhz(0) has already returned above.
                return Math.Exp(factor) * sum / alpha;
            }
            // Same continued fraction as in ekixcg, with an int counter; its converged value times
            // exp(factor) is subtracted from cnjjhz(6).
            int count = gfviii.cnjjhw(1);
            double y = gfviii.cnjjhz(6) - alpha;
            double z = x + y + gfviii.cnjjhz(6);
            double pkm2 = gfviii.cnjjhz(6);
            double qkm2 = x;
            double pkm1 = x + gfviii.cnjjhz(6);
            double qkm1 = z * x;
            double result = pkm1 / qkm1;
            double error;
            do
            {
                count += gfviii.cnjjhw(0);
                y += gfviii.cnjjhz(6);
                z += gfviii.cnjjhz(4);
                double yc = y * count;
                double pk = pkm1 * z - pkm2 * yc;
                double qk = qkm1 * z - qkm2 * yc;
                if (qk == gfviii.cnjjhz(0))
                {
                    error = gfviii.cnjjhz(6);
                }
                else
                {
                    double ratio = pk / qk;
                    error = Math.Abs((result - ratio) / ratio);
                    result = ratio;
                }
                pkm2 = pkm1;
                pkm1 = pk;
                qkm2 = qkm1;
                qkm1 = qk;
                if (Math.Abs(pk) > gfviii.cnjjhz(125))
                {
                    pkm2 *= gfviii.cnjjhz(126);
                    pkm1 *= gfviii.cnjjhz(126);
                    qkm2 *= gfviii.cnjjhz(126);
                    qkm1 *= gfviii.cnjjhz(126);
                }
            }
            while (error > gfviii.cnjjhz(127));
            return gfviii.cnjjhz(6) - Math.Exp(factor) * result;
        }

        /// <summary>
        /// Searches for x where cnjjhz(6) − ekixcj(alpha, x) equals cnjjhz(6) − probability. NaN
        /// input returns cnjjhz(63), and the two boundary probabilities return fixed endpoints
        /// without iterating.
        /// </summary>
        public static double ekixck(double alpha, double probability)
        {
            if (double.IsNaN(alpha) || double.IsNaN(probability))
            {
                return gfviii.cnjjhz(63);
            }
            if (alpha < gfviii.cnjjhz(0) || gfvhir.bqyrrm(alpha, gfviii.cnjjhz(0)))
            {
                throw new ArgumentOutOfRangeException(gfviil.cnjjig("", 60118));
            }
            if (probability < gfviii.cnjjhz(0) || probability > gfviii.cnjjhz(6))
            {
                throw new ArgumentOutOfRangeException(gfviil.cnjjig("", 60872));
            }
            if (gfvhir.bqyrrm(probability, gfviii.cnjjhz(0)))
            {
                return gfviii.cnjjhz(0);
            }
            if (gfvhir.bqyrrm(probability, gfviii.cnjjhz(6)))
            {
                return gfviii.cnjjhz(62);
            }
            // From here probability holds its complement. An estimate below it moves xUpper down,
            // and one at or above it moves xLower up.
            probability = gfviii.cnjjhz(6) - probability;
            // The bracket starts as [cnjjhz(0), cnjjhz(125)] with matching y bounds. If xUpper
            // still equals its starting value later, no upper bracket was found.
            double xUpper = gfviii.cnjjhz(125);
            double xLower = gfviii.cnjjhz(0);
            double yUpper = gfviii.cnjjhz(6);
            double yLower = gfviii.cnjjhz(0);
            double step = gfviii.cnjjhz(6) / (gfviii.cnjjhz(128) * alpha);
            // The initial guess is x = alpha·estimate³, where estimate combines step =
            // cnjjhz(6)/(cnjjhz(128)·alpha) with ekixbt applied to a linear transform of the
            // complemented probability.
            double estimate = gfviii.cnjjhz(6) - step - gfviii.cnjjhz(129) * ekixbt(gfviii.cnjjhz(4) * probability - gfviii.cnjjhz(6)) * Math.Sqrt(step);
            double x = alpha * estimate * estimate * estimate;
            double logGamma = ekixce(alpha);
            // Newton phase: it exits with step set to cnjjhz(130) when x or its estimate leaves
            // the bracket, or when the log-derivative falls below cnjjhz(124). It returns x once
            // the step relative to x is below cnjjhz(127).
            for (int iteration = gfviii.cnjjhw(1); iteration < gfviii.cnjjhw(fhinoq); iteration += gfviii.cnjjhw(0))
            {
                if (x < xLower || x > xUpper)
                {
                    step = gfviii.cnjjhz(130);
                    break;
                }
                estimate = gfviii.cnjjhz(6) - ekixcj(alpha, x);
                if (estimate < yLower || estimate > yUpper)
                {
                    step = gfviii.cnjjhz(130);
                    break;
                }
                if (estimate < probability)
                {
                    xUpper = x;
                    yLower = estimate;
                }
                else
                {
                    xLower = x;
                    yUpper = estimate;
                }
                // The derivative is taken as the negated exponential of this log value, and the
                // Newton step is the residual divided by it.
                step = (alpha - gfviii.cnjjhz(6)) * Math.Log(x) - x - logGamma;
                if (step < gfviii.cnjjhz(124))
                {
                    step = gfviii.cnjjhz(130);
                    break;
                }
                step = -Math.Exp(step);
                step = (estimate - probability) / step;
                if (Math.Abs(step / x) < gfviii.cnjjhz(127))
                {
                    return x;
                }
                // Steps larger than x / cnjjhz(31) are clipped to x / cnjjhz(50), but only while
                // the target is below cnjjhz(131).
                if (step > x / gfviii.cnjjhz(31) && probability < gfviii.cnjjhz(131))
                {
                    step = x / gfviii.cnjjhz(50);
                }
                x -= step;
            }
            // If no estimate fell below the target, x is grown by the factor (cnjjhz(6) + step),
            // with step doubling each pass, until an upper bracket appears. A non-positive x is
            // first reset to cnjjhz(6) so the multiplication can move it.
            if (xUpper == gfviii.cnjjhz(125))
            {
                if (x <= gfviii.cnjjhz(0))
                {
                    x = gfviii.cnjjhz(6);
                }
                while (xUpper == gfviii.cnjjhz(125))
                {
                    x = (gfviii.cnjjhz(6) + step) * x;
                    estimate = gfviii.cnjjhz(6) - ekixcj(alpha, x);
                    if (estimate < probability)
                    {
                        xUpper = x;
                        yLower = estimate;
                        break;
                    }
                    step += step;
                }
            }
            // Interval phase: x is placed at fraction step of the bracket, and direction counts
            // consecutive moves of the same bound. A side switch resets the fraction to
            // cnjjhz(11), repeated moves rescale it, and otherwise it linearly interpolates.
            // Example: probability 0.3, yLower 0.2 and yUpper 0.6 give step 0.25.
            int direction = gfviii.cnjjhw(1);
            step = gfviii.cnjjhz(11);
            for (int iteration = gfviii.cnjjhw(1); iteration < gfviii.cnjjhw(2697); iteration += gfviii.cnjjhw(0))
            {
                x = xLower + step * (xUpper - xLower);
                estimate = gfviii.cnjjhz(6) - ekixcj(alpha, x);
                // The search ends when the bracket width relative to xLower + xUpper falls under
                // cnjjhz(132), or when the estimate is within that relative distance of
                // probability.
                double relative = (xUpper - xLower) / (xLower + xUpper);
                if (Math.Abs(relative) < gfviii.cnjjhz(132))
                {
                    return x;
                }
                relative = (estimate - probability) / probability;
                if (Math.Abs(relative) < gfviii.cnjjhz(132))
                {
                    return x;
                }
                // A non-positive probe ends the search with cnjjhz(0).
                if (x <= gfviii.cnjjhz(0))
                {
                    return gfviii.cnjjhz(0);
                }
                if (estimate >= probability)
                {
                    xLower = x;
                    yUpper = estimate;
                    if (direction < gfviii.cnjjhw(1))
                    {
                        direction = gfviii.cnjjhw(1);
                        step = gfviii.cnjjhz(11);
                    }
                    else if (direction > gfviii.cnjjhw(0))
                    {
                        step = gfviii.cnjjhz(11) * step + gfviii.cnjjhz(11);
                    }
                    else
                    {
                        step = (probability - yLower) / (yUpper - yLower);
                    }
                    direction += gfviii.cnjjhw(0);
                }
                else
                {
                    xUpper = x;
                    yLower = estimate;
                    if (direction > gfviii.cnjjhw(1))
                    {
                        direction = gfviii.cnjjhw(1);
                        step = gfviii.cnjjhz(11);
                    }
                    else if (direction < -1)
                    {
                        step = gfviii.cnjjhz(11) * step;
                    }
                    else
                    {
                        step = (probability - yLower) / (yUpper - yLower);
                    }
                    direction -= gfviii.cnjjhw(0);
                }
            }
            // After the iteration cap, the last probe is returned even though neither stopping
            // test was met.
            return x;
        }

        /// <summary>
        /// NaN and negative infinity are handled first, and non-positive whole numbers return
        /// cnjjhz(76). Other negatives reflect to cnjjhz(6) − x plus a cotangent term, and small
        /// positive x uses a closed expression.
        /// </summary>
        public static double ekixcl(double x)
        {
            if (double.IsNegativeInfinity(x) || double.IsNaN(x))
            {
                return gfviii.cnjjhz(63);
            }
            if (x <= gfviii.cnjjhz(0) && Math.Floor(x) == x)
            {
                return gfviii.cnjjhz(76);
            }
            if (x < gfviii.cnjjhz(0))
            {
                return ekixcl(gfviii.cnjjhz(6) - x) + gfviii.cnjjhz(26) / Math.Tan(gfviii.cnjjhz(133) * x);
            }
            if (x <= gfviii.cnjjhz(134))
            {
                return gfviii.cnjjhz(118) - gfviii.cnjjhz(6) / x + gfviii.cnjjhz(135) * x;
            }
            // Shifts x upward, subtracting cnjjhz(6)/x at each step, until x reaches cnjjhz(136),
            // so the expansion always works on a large argument. For example, an x two steps below
            // the threshold subtracts two reciprocal terms.
            double result = gfviii.cnjjhz(0);
            for (; x < gfviii.cnjjhz(136); x += gfviii.cnjjhz(6))
            {
                result -= gfviii.cnjjhz(6) / x;
            }
            if (x >= gfviii.cnjjhz(136))
            {
                double inverse = gfviii.cnjjhz(6) / x;
                // Asymptotic tail: ln x minus cnjjhz(11)/x, minus an even series in 1/x evaluated
                // in Horner form on inverse².
                result += Math.Log(x) - gfviii.cnjjhz(11) * inverse;
                inverse *= inverse;
                result -= inverse * (gfviii.cnjjhz(137) - inverse * (gfviii.cnjjhz(138) - inverse * (gfviii.cnjjhz(139) - inverse * (gfviii.cnjjhz(140) - inverse * gfviii.cnjjhz(141)))));
            }
            return result;
        }

        /// <summary>
        /// Inverts ekixcl by starting at Math.Exp(value) and moving result by step toward where
        /// ekixcl(result) equals value, dividing step by cnjjhz(4) each pass. The pass count
        /// depends only on those constants, and Math.Sign of zero leaves result in place.
        /// </summary>
        public static double ekixcm(double value)
        {
            if (double.IsNaN(value))
            {
                return gfviii.cnjjhz(63);
            }
            if (double.IsNegativeInfinity(value))
            {
                return gfviii.cnjjhz(0);
            }
            if (double.IsPositiveInfinity(value))
            {
                return gfviii.cnjjhz(62);
            }
            double result = Math.Exp(value);
            double step = gfviii.cnjjhz(6);
            while (step > gfviii.cnjjhz(127))
            {
                result += step * Math.Sign(value - ekixcl(result));
                step /= gfviii.cnjjhz(4);
            }
            return result;
        }

        /// <summary>
        /// Multiplies cnjjhz(6) by (value + index) for each index from cnjjhw(1) below count. When
        /// count is at or below cnjjhw(1), the loop is skipped and cnjjhz(6) is returned unchanged.
        /// </summary>
        public static double ekixcn(double value, int count)
        {
            double product = gfviii.cnjjhz(6);
            for (int index = gfviii.cnjjhw(1); index < count; index += gfviii.cnjjhw(0))
            {
                double next = product * (value + index);
                product = next;
            }
            return product;
        }

        /// <summary>
        /// Identical loop to ekixcn, but each factor is (value − index).
        /// </summary>
        public static double ekixco(double value, int count)
        {
            double product = gfviii.cnjjhz(6);
            for (int index = gfviii.cnjjhw(1); index < count; index += gfviii.cnjjhw(0))
            {
                double next = product * (value - index);
                product = next;
            }
            return product;
        }

        /// <summary>
        /// Sums ekixcq terms for increasing order with no upper bound. It stops when a term's
        /// magnitude is not above cnjjhz(127), not above cnjjhz(0), or fails gfvhir.bqyrpl. Since
        /// these are "not greater" tests, a NaN term also stops it, and the stopping term is
        /// already in sum.
        /// </summary>
        public static double ekixcp(double[] numerators, double[] denominators, int argument)
        {
            double sum = gfviii.cnjjhz(0);
            for (int order = gfviii.cnjjhw(1); ; order += gfviii.cnjjhw(0))
            {
                double term = ekixcq(numerators, denominators, argument, order);
                sum += term;
                if (!(Math.Abs(term) > gfviii.cnjjhz(127)))
                {
                    return sum;
                }
                if (!(Math.Abs(term) > gfviii.cnjjhz(0)))
                {
                    return sum;
                }
                if (!gfvhir.bqyrpl(term))
                {
                    return sum;
                }
            }
        }

        /// <summary>
        /// Builds one term: the ekixcn products over the numerator entries divided by those over
        /// the denominator entries, times argument^order / ekixby(order).
        /// </summary>
        private static double ekixcq(double[] numerators, double[] denominators, int argument, int order)
        {
            double numeratorProduct = gfviii.cnjjhz(6);
            double denominatorProduct = gfviii.cnjjhz(6);
            double[] numeratorTerms = new double[numerators.Length];
            double[] denominatorTerms = new double[denominators.Length];
            for (int index = gfviii.cnjjhw(1); index < numerators.Length; index += gfviii.cnjjhw(0))
            {
                numeratorProduct *= ekixcn(numerators[index], order);
                numeratorTerms[index] = ekixcn(numerators[index], order);
            }
            for (int index = gfviii.cnjjhw(1); index < denominators.Length; index += gfviii.cnjjhw(0))
            {
                denominatorProduct *= ekixcn(denominators[index], order);
                denominatorTerms[index] = ekixcn(denominators[index], order);
            }
            // Per-entry values are kept so the lphctf and lphctg predicates can be counted. When
            // numerator matches are present and at least as many as denominator matches, the term
            // is cnjjhz(0). When denominator matches outnumber them, it is cnjjhz(62).
            double numeratorMatches = numeratorTerms.Where(ardd.asjb.lphctf).Count();
            double denominatorMatches = denominatorTerms.Where(ardd.asjb.lphctg).Count();
            if (numeratorMatches > gfviii.cnjjhz(0) && numeratorMatches >= denominatorMatches)
            {
                return gfviii.cnjjhz(0);
            }
            if (denominatorMatches > gfviii.cnjjhz(0) && denominatorMatches > numeratorMatches)
            {
                return gfviii.cnjjhz(62);
            }
            return numeratorProduct / denominatorProduct * Math.Pow(argument, order) / ekixby(order);
        }
    }
}

/*
 * Evaluates a special function of a complex argument in two layers. pytjwi handles any real order:
 * it screens out NaN input and the zero-order-at-origin case, prefills two result buffers, calls
 * the array routine wruwgl with the absolute order, and for a negative order rotates the chosen
 * buffer entry by angle factors of the order. The small private helpers build those sine and
 * cosine factors and combine complex values with them. wruwgf computes the value for an integer
 * selector id and mode kode: a truncated power series when the modulus is small, otherwise one of
 * two scaled routines chosen by the signs of z and of a derived zeta, with exponent limits
 * guarding overflow and underflow. wruwgf reports through ref outputs plus the nz and ierr codes.
 */
using System;
using System.Linq;
using System.Numerics;

namespace AlleNo.Extensions
{
    internal static partial class pymoxd
    {
        private static partial class cldimu
        {
            /// <summary>
            /// Evaluates the function of a complex argument for an arbitrary real order.
            /// A NaN input, or a zero order at a zero argument, yields the sentinel value.
            /// </summary>
            /// <param name="order"></param>
            /// <param name="z"></param>
            /// <returns></returns>
            public static Complex pytjwi(double order, Complex z)
            {
                // A NaN in any of the three inputs short-circuits before any buffer is allocated,
                // and both parts of the result get the same table constant.
                if (double.IsNaN(order) || double.IsNaN(z.Real) || double.IsNaN(z.Imaginary))
                {
                    return new Complex(pymsha.mckicm(62), pymsha.mckicm(62));
                }
                // The zero order at the exact origin gets the same constant pair as NaN, so wruwgl
                // is never called at that point.
                if (order == pymsha.mckicm(0) && z.Real == pymsha.mckicm(0) && z.Imaginary == pymsha.mckicm(0))
                {
                    return new Complex(pymsha.mckicm(62), pymsha.mckicm(62));
                }
                // count sizes the two buffers, while mode and kind select the routine's variant;
                // all three come from the pymsha lookup table.
                int count = pymsha.mckicj(0);
                int mode = pymsha.mckicj(4);
                int kind = pymsha.mckicj(4);
                int underflowCount = pymsha.mckicj(1);
                int errorCode = pymsha.mckicj(1);
                double[] valuesReal = new double[count];
                double[] valuesImag = new double[count];
                int index = pymsha.mckicj(1);
                // Every buffer slot is prefilled with the preset constant, so any slot wruwgl
                // leaves untouched still holds that value.
                for (; index < count; index += pymsha.mckicj(0))
                {
                    valuesReal[index] = pymsha.mckicm(62);
                    valuesImag[index] = pymsha.mckicm(62);
                }
                int sign = pymsha.mckicj(0);
                // A negative order is folded to its absolute value for wruwgl, and sign records
                // that the reflection must be applied afterwards.
                if (order < pymsha.mckicm(0))
                {
                    order = -order;
                    sign = -1;
                }
                // wruwgl fills the arrays and reports through underflowCount and errorCode, but
                // neither code is inspected here, so the result depends only on the buffer
                // contents.
                pymoxd.cldimv.wruwgl(z.Real, z.Imaginary, order, mode, kind, count, valuesReal, valuesImag, ref underflowCount, ref errorCode);
                // Only one buffer entry is read, even though count slots were allocated and
                // filled.
                Complex result = new Complex(valuesReal[pymsha.mckicj(1)], valuesImag[pymsha.mckicj(1)]);
                if (sign == -1)
                {
                    // The angle passed is -order, which equals the caller's original negative
                    // order. pytjwl multiplies result by (cosine + i·sine), so a result of (1, 0)
                    // becomes (cosine, sine).
                    result = pytjwl(result, -order);
                }
                return result;
            }

            /// <summary>
            /// Sine factor of the value; zero for a near-zero integral value.
            /// </summary>
            /// <param name="value"></param>
            /// <returns></returns>
            private static double pytjwj(double value)
            {
                // Integrality is tested by comparing the floor with the value itself. Only
                // integral values whose magnitude is below the bound mckicm(297) return an exact
                // zero; larger integers go through Math.Sin and carry its rounding error.
                double floor = System.Math.Floor(value);
                double exact = value;
                if (floor == exact && System.Math.Abs(value) < pymsha.mckicm(297))
                {
                    return pymsha.mckicm(0);
                }
                // Non-integral inputs, and integers at or beyond the bound, use the sine of a
                // table-constant multiple of the value.
                return System.Math.Sin(pymsha.mckicm(25) * value);
            }

            /// <summary>
            /// Cosine factor of the value; zero for a near-zero value whose shifted form is integral.
            /// </summary>
            /// <param name="value"></param>
            /// <returns></returns>
            private static double pytjwk(double value)
            {
                // The shift uses the table constant at index kawixm. The floor and the shifted
                // value are computed separately so that equality means the shifted value is
                // integral, which gives an exact zero below the same bound as pytjwj.
                double floor = System.Math.Floor(value + pymsha.mckicm(kawixm));
                double shifted = value + pymsha.mckicm(kawixm);
                if (floor == shifted && System.Math.Abs(value) < pymsha.mckicm(297))
                {
                    return pymsha.mckicm(0);
                }
                return System.Math.Cos(pymsha.mckicm(25) * value);
            }

            /// <summary>
            /// Rotates a complex value by the angle factor of the given real.
            /// </summary>
            /// <param name="value"></param>
            /// <param name="angle"></param>
            /// <returns></returns>
            private static Complex pytjwl(Complex value, double angle)
            {
                // Both factors go through the helpers, so their exact-zero rules carry into the
                // rotation. This is the full complex product value·(cosine + i·sine); for example,
                // value (0, 1) gives (−sine, cosine).
                double cosine = pytjwk(angle);
                double sine = pytjwj(angle);
                return new Complex((value.Real * cosine) - (value.Imaginary * sine), (value.Real * sine) + (value.Imaginary * cosine));
            }

            /// <summary>
            /// Combines two complex values with the cosine and sine factors of the given real.
            /// </summary>
            /// <param name="first"></param>
            /// <param name="second"></param>
            /// <param name="angle"></param>
            /// <returns></returns>
            private static Complex pytjwm(Complex first, Complex second, double angle)
            {
                // Unlike pytjwl, this is a componentwise mix, cosine·first − sine·second, not a
                // complex product. For example, first (1, 2) and second (3, 4) give (cosine −
                // 3·sine, 2·cosine − 4·sine).
                double cosine = pytjwk(angle);
                double sine = pytjwj(angle);
                return new Complex((first.Real * cosine) - (second.Real * sine), (first.Imaginary * cosine) - (second.Imaginary * sine));
            }

            /// <summary>
            /// Negates the value for an integral order that meets the periodic condition.
            /// </summary>
            /// <param name="value"></param>
            /// <param name="order"></param>
            /// <returns></returns>
            private static bool pytjwn(ref Complex value, double order)
            {
                // For an integral order, order − m·floor(order/m) reduces it into [0, m) even when
                // the order is negative. The result is then cast to int and its remainder is
                // tested, so that only matching orders negate value in place. The returned flag
                // distinguishes integral from non-integral orders.
                double exact = order;
                double floor = System.Math.Floor(order);
                if (exact == floor)
                {
                    if ((int)(order - pymsha.mckicm(298) * System.Math.Floor(order / pymsha.mckicm(298))) % pymsha.mckicj(4) == pymsha.mckicj(0))
                    {
                        value = new Complex(-value.Real, -value.Imaginary);
                    }
                    return pymsha.mckicj(0) != 0;
                }
                return pymsha.mckicj(1) != 0;
            }

            /// <summary>
            /// Classifies the order by whether it is integral.
            /// </summary>
            /// <param name="value"></param>
            /// <param name="order"></param>
            /// <returns></returns>
            private static bool pytjwo(Complex value, double order)
            {
                // The flag depends on the order's integrality alone; the complex argument does not
                // enter the test.
                if (order != System.Math.Floor(order))
                {
                    return pymsha.mckicj(1) != 0;
                }
                return pymsha.mckicj(0) != 0;
            }

            /// <summary>
            /// Adds a sine-weighted multiple of the second value to the first.
            /// </summary>
            /// <param name="first"></param>
            /// <param name="second"></param>
            /// <param name="order"></param>
            /// <returns></returns>
            private static Complex pytjwp(Complex first, Complex second, double order)
            {
                // The factor is the sine of a constant multiple of the order, times another table
                // constant. It is added componentwise, so first (1, 1) and second (2, 0) give (1 +
                // 2·factor, 1).
                double factor = System.Math.Sin(order * pymsha.mckicm(25)) * pymsha.mckicm(213);
                return new Complex((first.Real + (factor * second.Real)), (first.Imaginary + (factor * second.Imaginary)));
            }
        }

        private static partial class cldimv
        {
			/// <summary>
			/// Computes the function value of a complex argument, using a power series
			/// for small arguments and the scaled routines otherwise.
			/// </summary>
			/// <param name="zReal"></param>
			/// <param name="zImag"></param>
			/// <param name="id"></param>
			/// <param name="kode"></param>
			/// <param name="resultReal"></param>
			/// <param name="resultImag"></param>
			/// <param name="nz"></param>
			/// <param name="ierr"></param>
			/// <returns></returns>
			public static int wruwgf(double zReal, double zImag, int id, int kode, ref double resultReal, ref double resultImag, ref int nz, ref int ierr)
			{
				// These start at zero because tempReal and tempImag can be passed by ref to wruwgv
				// before any other write, and C# requires definite assignment.
				double rootImag = pymsha.mckicm(0);
				double rootReal = pymsha.mckicm(0);
				double tempImag = pymsha.mckicm(0);
				double tempReal = pymsha.mckicm(0);
				double zetaReal, zetaImag, swap;
				int count = pymsha.mckicj(1);
				// These buffers are sized from the table, filled by wruwgw or wruwha, and read at
				// a single index near the end.
				double[] seriesImag = new double[pymsha.mckicj(0)];
				double[] seriesReal = new double[pymsha.mckicj(0)];
				// The outputs and status are reset on entry, so every early return leaves defined
				// values.
				resultReal = pymsha.mckicm(0);
				resultImag = pymsha.mckicm(0);
				ierr = pymsha.mckicj(1);
				nz = pymsha.mckicj(1);
				// Both range checks only set ierr, so one invalid argument or two yield the same
				// single return. Every return in this method yields the same table value, which
				// means callers must read ierr and nz rather than the return value.
				if (id < pymsha.mckicj(1) || id > pymsha.mckicj(0))
				{
					ierr = pymsha.mckicj(0);
				}
				if (kode < pymsha.mckicj(0) || kode > pymsha.mckicj(4))
				{
					ierr = pymsha.mckicj(0);
				}
				if (ierr != 0)
				{
					return pymsha.mckicj(1);
				}
				// tolerance is floored by a table constant, and it serves as the series stopping
				// threshold, the tiny-argument cut-off and the scaling factor further down.
				double modulus = wruwgq(zReal, zImag);
				double tolerance = System.Math.Max(wruwgn(pymsha.mckicj(6)), pymsha.mckicm(299));
				double order = id;
				// A NaN modulus also enters this small-argument branch, because the negated
				// comparison is true for NaN.
				if (!(modulus > pymsha.mckicm(6)))
				{
					double s1Real = pymsha.mckicm(6);
					double s1Imag = pymsha.mckicm(0);
					double s2Real = pymsha.mckicm(6);
					double s2Imag = pymsha.mckicm(0);
					// For a tiny modulus the series collapses to a constant plus its leading term.
					// The term is dropped when the modulus is at or below limit, so the result is
					// then just the constant.
					if (modulus < tolerance)
					{
						double limit = pymsha.mckicm(70) * wruwgn(pymsha.mckicj(0));
						s1Real = pymsha.mckicm(0);
						s1Imag = pymsha.mckicm(0);
						if (id != pymsha.mckicj(0))
						{
							if (!(modulus <= limit))
							{
								s1Real = pymsha.mckicm(301) * zReal;
								s1Imag = pymsha.mckicm(301) * zImag;
							}
							resultReal = pymsha.mckicm(300) - s1Real;
							resultImag = -s1Imag;
							return pymsha.mckicj(1);
						}
						resultReal = pymsha.mckicm(307);
						resultImag = pymsha.mckicm(0);
						// The square root is used here because this branch's leading term is
						// quadratic in z, so its size scales with the modulus squared.
						limit = System.Math.Sqrt(limit);
						if (!(modulus <= limit))
						{
							s1Real = ((zReal * zReal) - (zImag * zImag)) * pymsha.mckicm(kawixm);
							s1Imag = zReal * zImag;
						}
						resultReal = resultReal + pymsha.mckicm(300) * s1Real;
						resultImag = resultImag + pymsha.mckicm(300) * s1Imag;
						return pymsha.mckicj(1);
					}
					double modulusSquared = modulus * modulus;
					// This compares modulus³ with tolerance. When modulus³ is below it, the loop
					// is skipped and s1 and s2 keep their initial values.
					if (!(modulusSquared < tolerance / modulus))
					{
						double term1Real = pymsha.mckicm(6);
						double term1Imag = pymsha.mckicm(0);
						double term2Real = pymsha.mckicm(6);
						double term2Imag = pymsha.mckicm(0);
						double accuracy = pymsha.mckicm(6);
						// z² and then z³ are formed; each loop pass multiplies both terms by z³
						// and divides by their running denominators.
						tempReal = zReal * zReal - zImag * zImag;
						tempImag = zReal * zImag + zImag * zReal;
						double cubeReal = tempReal * zReal - tempImag * zImag;
						double cubeImag = tempReal * zImag + tempImag * zReal;
						double modulusCubed = modulus * modulusSquared;
						// The initial denominators are products of order-dependent factors. The
						// steps themselves grow by a constant each pass, so the denominators grow
						// quadratically with the iteration count.
						double step1 = pymsha.mckicm(4) + order;
						double step2 = pymsha.mckicm(8) - order - order;
						double factor2 = pymsha.mckicm(30) - order;
						double factor1 = pymsha.mckicm(8) + order + order;
						double denominator1 = step1 * factor1;
						double denominator2 = step2 * factor2;
						double minDenominator = System.Math.Min(denominator1, denominator2);
						step1 = pymsha.mckicm(95) + pymsha.mckicm(127) * order;
						step2 = pymsha.mckicm(23) - pymsha.mckicm(127) * order;
						int index = pymsha.mckicj(0);
						for (; index <= pymsha.mckicj(303); index += pymsha.mckicj(0))
						{
							tempReal = (term1Real * cubeReal - term1Imag * cubeImag) / denominator1;
							term1Imag = (term1Real * cubeImag + term1Imag * cubeReal) / denominator1;
							term1Real = tempReal;
							s1Real += term1Real;
							s1Imag += term1Imag;
							tempReal = (term2Real * cubeReal - term2Imag * cubeImag) / denominator2;
							term2Imag = (term2Real * cubeImag + term2Imag * cubeReal) / denominator2;
							term2Real = tempReal;
							s2Real += term2Real;
							s2Imag += term2Imag;
							// accuracy bounds the size of the next term as the product of modulus³
							// over the smallest denominator. The loop stops once it falls below
							// tolerance·minDenominator, or at the fixed iteration cap.
							accuracy = accuracy * modulusCubed / minDenominator;
							denominator1 += step1;
							denominator2 += step2;
							minDenominator = System.Math.Min(denominator1, denominator2);
							if (accuracy < tolerance * minDenominator)
							{
								break;
							}
							step1 += pymsha.mckicm(109);
							step2 += pymsha.mckicm(109);
						}
					}
					if (id != pymsha.mckicj(0))
					{
						// For this id, s1 and s2 are combined with z. kode then either returns the
						// unscaled value or multiplies it by wruwgs(zeta), where zeta is a
						// constant times z·wruwgv(z).
						resultReal = s1Real * pymsha.mckicm(300) - pymsha.mckicm(301) * (zReal * s2Real - zImag * s2Imag);
						resultImag = s1Imag * pymsha.mckicm(300) - pymsha.mckicm(301) * (zReal * s2Imag + zImag * s2Real);
						if (kode == pymsha.mckicj(0))
						{
							return pymsha.mckicj(1);
						}
						wruwgv(zReal, zImag, ref tempReal, ref tempImag);
						zetaReal = pymsha.mckicm(302) * (zReal * tempReal - zImag * tempImag);
						zetaImag = pymsha.mckicm(302) * (zReal * tempImag + zImag * tempReal);
						wruwgs(zetaReal, zetaImag, ref tempReal, ref tempImag);
						swap = resultReal * tempReal - resultImag * tempImag;
						resultImag = resultReal * tempImag + resultImag * tempReal;
						resultReal = swap;
						return pymsha.mckicj(1);
					}
					// For the other id, the result starts from s2. The z²·z·s1 correction,
					// weighted by a constant over (order + constant), is added only when the
					// modulus exceeds tolerance.
					resultReal = -s2Real * pymsha.mckicm(301);
					resultImag = -s2Imag * pymsha.mckicm(301);
					if (!(modulus <= tolerance))
					{
						tempReal = zReal * s1Real - zImag * s1Imag;
						tempImag = zReal * s1Imag + zImag * s1Real;
						double coefficient = pymsha.mckicm(300) / (order + pymsha.mckicm(6));
						resultReal = resultReal + coefficient * (tempReal * zReal - tempImag * zImag);
						resultImag = resultImag + coefficient * (tempReal * zImag + tempImag * zReal);
					}
					if (kode == pymsha.mckicj(0))
					{
						return pymsha.mckicj(1);
					}
					wruwgv(zReal, zImag, ref tempReal, ref tempImag);
					zetaReal = pymsha.mckicm(302) * (zReal * tempReal - zImag * tempImag);
					zetaImag = pymsha.mckicm(302) * (zReal * tempImag + zImag * tempReal);
					wruwgs(zetaReal, zetaImag, ref tempReal, ref tempImag);
					swap = tempReal * resultReal - tempImag * resultImag;
					resultImag = tempReal * resultImag + tempImag * resultReal;
					resultReal = swap;
					return pymsha.mckicj(1);
				}
				// In the large-argument path, fnu is derived from the order. exponentLimit,
				// approximationLimit and largeOrderLimit come from the wruwgo and wruwgn
				// parameters and are passed on to the scaled routines.
				double fnu = (pymsha.mckicm(6) + order) / pymsha.mckicm(8);
				int digits1 = wruwgo(pymsha.mckicj(33));
				int digits2 = wruwgo(pymsha.mckicj(36));
				double logBase = wruwgn(pymsha.mckicj(3));
				int minDigits = System.Math.Min(System.Math.Abs(digits1), System.Math.Abs(digits2));
				double exponentLimit = (minDigits * logBase - pymsha.mckicm(8)) * pymsha.mckicm(303);
				digits1 = wruwgo(pymsha.mckicj(35)) - pymsha.mckicj(0);
				double work = logBase * digits1;
				double precision = System.Math.Min(work, pymsha.mckicm(109));
				work *= pymsha.mckicm(303);
				double approximationLimit = exponentLimit + System.Math.Max(-work, pymsha.mckicm(304));
				double largeOrderLimit = pymsha.mckicm(305) * precision + pymsha.mckicm(8);
				double logModulus = System.Math.Log(modulus);
				// The threshold is the smaller of a constant/tolerance and rangeLimit, raised to a
				// table power. A modulus above it returns at once with an error code and no value.
				// A modulus above its square root only sets ierr and still computes the result.
				work = pymsha.mckicm(kawixm) / tolerance;
				double rangeLimit = wruwgo(pymsha.mckicj(29)) * pymsha.mckicm(kawixm);
				work = System.Math.Min(work, rangeLimit);
				work = System.Math.Pow(work, pymsha.mckicm(302));
				if (modulus > work)
				{
					ierr = pymsha.mckicj(6);
					nz = pymsha.mckicj(1);
					return pymsha.mckicj(1);
				}
				work = System.Math.Sqrt(work);
				if (modulus > work)
				{
					ierr = pymsha.mckicj(5);
				}
				wruwgv(zReal, zImag, ref rootReal, ref rootImag);
				zetaReal = pymsha.mckicm(302) * (zReal * rootReal - zImag * rootImag);
				zetaImag = pymsha.mckicm(302) * (zReal * rootImag + zImag * rootReal);
				int scaleFlag = pymsha.mckicj(1);
				double scaleFactor = pymsha.mckicm(6);
				double savedImag = zetaImag;
				// For a negative zReal, zeta's real part is forced non-positive. On the
				// non-positive real axis it is set to zero, and in both cases the saved imaginary
				// part is kept.
				if (!(zReal >= pymsha.mckicm(0)))
				{
					zetaReal = -System.Math.Abs(zetaReal);
					zetaImag = savedImag;
				}
				if (zImag == pymsha.mckicm(0) && !(zReal > pymsha.mckicm(0)))
				{
					zetaReal = pymsha.mckicm(0);
					zetaImag = savedImag;
				}
				work = zetaReal;
				// A non-negative zeta real part together with a positive zReal goes to wruwha.
				// Every other case goes to wruwgw, with a rotation sign taken from zImag.
				if (!(work >= pymsha.mckicm(0)) || !(zReal > pymsha.mckicm(0)))
				{
					// This guard runs only when kode is not the excluded mode and zeta's real part
					// is at or below −approximationLimit. The exponent estimate adds a log-modulus
					// term; above exponentLimit the call returns an error. Otherwise scaling by
					// tolerance is armed.
					if (kode != pymsha.mckicj(4) && !(work > -approximationLimit))
					{
						work = -work + logModulus * pymsha.mckicm(65);
						scaleFlag = pymsha.mckicj(0);
						scaleFactor = tolerance;
						if (work > exponentLimit)
						{
							nz = pymsha.mckicj(1);
							ierr = pymsha.mckicj(4);
							return pymsha.mckicj(1);
						}
					}
					int rotation = pymsha.mckicj(0);
					if (zImag < pymsha.mckicm(0))
					{
						rotation = -1;
					}
					wruwgw(zetaReal, zetaImag, fnu, kode, rotation, pymsha.mckicj(0), seriesReal, seriesImag, ref count, largeOrderLimit, tolerance, exponentLimit, approximationLimit);
					// A count below the threshold means wruwgw failed: −1 maps to one ierr code
					// and any other low count to another, with nz cleared either way.
					if (count < pymsha.mckicj(1))
					{
						if (count == -1)
						{
							nz = pymsha.mckicj(1);
							ierr = pymsha.mckicj(4);
							return pymsha.mckicj(1);
						}
						nz = pymsha.mckicj(1);
						ierr = pymsha.mckicj(3);
						return pymsha.mckicj(1);
					}
					// On success, wruwgw's count is added to nz.
					nz = nz + count;
				}
				else
				{
					// Here the estimate is tested against −exponentLimit. Below it, the result is
					// returned as zero with an nz code, without calling wruwha.
					if (kode != pymsha.mckicj(4) && !(work < approximationLimit))
					{
						work = -work - pymsha.mckicm(65) * logModulus;
						scaleFlag = pymsha.mckicj(4);
						scaleFactor = pymsha.mckicm(6) / tolerance;
						if (work < -exponentLimit)
						{
							nz = pymsha.mckicj(0);
							resultReal = pymsha.mckicm(0);
							resultImag = pymsha.mckicm(0);
							return pymsha.mckicj(1);
						}
					}
					wruwha(zetaReal, zetaImag, fnu, kode, pymsha.mckicj(0), seriesReal, seriesImag, ref nz, tolerance, exponentLimit, approximationLimit);
				}
				// Only the first buffer entry is used, multiplied by a table constant.
				double valueReal = seriesReal[pymsha.mckicj(1)] * pymsha.mckicm(306);
				double valueImag = seriesImag[pymsha.mckicj(1)] * pymsha.mckicm(306);
				// When scaleFlag is zero, no rescaling is applied: the value is multiplied by
				// wruwgv's root for this id, or by −z for the other id.
				if (scaleFlag == 0)
				{
					if (id != pymsha.mckicj(0))
					{
						resultReal = rootReal * valueReal - rootImag * valueImag;
						resultImag = rootReal * valueImag + rootImag * valueReal;
						return pymsha.mckicj(1);
					}
					resultReal = -(zReal * valueReal - zImag * valueImag);
					resultImag = -(zReal * valueImag + zImag * valueReal);
					return pymsha.mckicj(1);
				}
				// The value is multiplied by scaleFactor before the product with root or z, then
				// divided back, so the intermediates stay in range. For example, with scaleFactor
				// = tolerance the product is formed at tolerance scale and divided by tolerance
				// afterwards.
				valueReal *= scaleFactor;
				valueImag *= scaleFactor;
				if (id != pymsha.mckicj(0))
				{
					tempReal = valueReal * rootReal - valueImag * rootImag;
					valueImag = valueReal * rootImag + valueImag * rootReal;
					valueReal = tempReal;
					resultReal = valueReal / scaleFactor;
					resultImag = valueImag / scaleFactor;
					return pymsha.mckicj(1);
				}
				// This mirrors the branch above for the other id, using −z in place of the root
				// before the scale is removed.
				tempReal = -(valueReal * zReal - valueImag * zImag);
				valueImag = -(valueReal * zImag + valueImag * zReal);
				valueReal = tempReal;
				resultReal = valueReal / scaleFactor;
				resultImag = valueImag / scaleFactor;
				return pymsha.mckicj(1);
			}
		}

	}
}

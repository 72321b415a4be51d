/*
 * Provides helpers for modular arithmetic, parity, power-of-two and perfect-square tests, base-two
 * logarithms, and greatest common divisor and least common multiple for long and BigInteger. All
 * members are static and keep no state; Log2 alone reads the shared Log2DeBruijnTable field. The
 * list and params forms of Gcd and Lcm fold the matching two-argument overload across the
 * elements. Each Lcm divides by a gcd before it multiplies. Numeric constants come from
 * gfviii.cnjjhw, cnjjhx and cnjjhz, and exception messages come from gfviil.cnjjig.
 */
namespace AlleNo.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Numerics;

    internal static class MathExtensions
    {
        /// <summary>
        /// Only Log2 reads this table, indexing it with a shifted product, so it must hold an entry
        /// for every index that shift can produce.
        /// </summary>
        private static readonly int[] Log2DeBruijnTable;
        /// <summary>
        /// Floored modulo, where the result takes the sign of the divisor; C#'s % follows the
        /// dividend instead. Adding the divisor to the first remainder and reducing again turns a
        /// negative remainder positive. For Mod(-7, 3), -7 % 3 is -1, -1 + 3 is 2, and 2 % 3 is 2.
        /// The integer overloads throw DivideByZeroException for a zero divisor, and the floating
        /// ones give NaN.
        /// </summary>
        public static double Mod(double value, double divisor)
        {
            return (value % divisor + divisor) % divisor;
        }
        public static float Mod(float value, float divisor)
        {
            return (value % divisor + divisor) % divisor;
        }
        public static int Mod(int value, int divisor)
        {
            return (value % divisor + divisor) % divisor;
        }
        public static long Mod(long value, long divisor)
        {
            return (value % divisor + divisor) % divisor;
        }
        public static BigInteger Mod(BigInteger value, BigInteger divisor)
        {
            return (value % divisor + divisor) % divisor;
        }
        /// <summary>
        /// Truncated remainder taken straight from %, so its sign follows the dividend: Rem(-7, 3)
        /// is -1 where Mod gives 2.
        /// </summary>
        public static double Rem(double value, double divisor)
        {
            return value % divisor;
        }
        public static float Rem(float value, float divisor)
        {
            return value % divisor;
        }
        public static int Rem(int value, int divisor)
        {
            return value % divisor;
        }
        public static long Rem(long value, long divisor)
        {
            return value % divisor;
        }
        public static BigInteger Rem(BigInteger value, BigInteger divisor)
        {
            return value % divisor;
        }
        /// <summary>
        /// ANDs the value with the cnjjhw(0) mask and compares the result with cnjjhw(1); IsOdd
        /// uses the same mask but compares with the mask value itself.
        /// </summary>
        public static bool IsEven(this int value)
        {
            return (value & gfviii.cnjjhw(0)) == gfviii.cnjjhw(1);
        }
        public static bool IsEven(this long value)
        {
            return (value & gfviii.cnjjhw(0)) == gfviii.cnjjhw(1);
        }
        public static bool IsOdd(this int value)
        {
            return (value & gfviii.cnjjhw(0)) == gfviii.cnjjhw(0);
        }
        public static bool IsOdd(this long value)
        {
            return (value & gfviii.cnjjhw(0)) == gfviii.cnjjhw(0);
        }
        /// <summary>
        /// Values above the guard get the bitwise test of value against value minus cnjjhw(0);
        /// every other value gets the fixed result cnjjhw(1) != 0 with no bit test.
        /// </summary>
        public static bool IsPowerOfTwo(this int value)
        {
            if (value > gfviii.cnjjhw(1))
            {
                return (value & (value - gfviii.cnjjhw(0))) == gfviii.cnjjhw(1);
            }
            return gfviii.cnjjhw(1) != 0;
        }
        public static bool IsPowerOfTwo(this long value)
        {
            if (value > gfviii.cnjjhw(1))
            {
                return (value & (value - gfviii.cnjjhw(0))) == gfviii.cnjjhw(1);
            }
            return gfviii.cnjjhw(1) != 0;
        }
        /// <summary>
        /// Values below the guard, and values whose masked low bits match none of the four accepted
        /// patterns, get the fixed result, so Math.Sqrt runs only on candidates. The candidate root
        /// is the floor of the square root plus a cnjjhz(11) offset. Squaring it back in exact
        /// integer arithmetic decides the answer, which absorbs rounding in the floating result.
        /// </summary>
        public static bool IsPerfectSquare(this int value)
        {
            if (value < gfviii.cnjjhw(1))
            {
                return gfviii.cnjjhw(1) != 0;
            }
            int lowBits = value & gfviii.cnjjhw(33);
            if (lowBits > gfviii.cnjjhw(29))
            {
                return gfviii.cnjjhw(1) != 0;
            }
            if (lowBits == 0 || lowBits == gfviii.cnjjhw(0) || lowBits == gfviii.cnjjhw(6) || lowBits == gfviii.cnjjhw(29))
            {
                int root = (int)Math.Floor(Math.Sqrt(value) + gfviii.cnjjhz(11));
                return root * root == value;
            }
            return gfviii.cnjjhw(1) != 0;
        }
        /// <summary>
        /// Mirrors the int overload; Math.Sqrt works on the value converted to double, and the
        /// candidate root is squared back as a long.
        /// </summary>
        public static bool IsPerfectSquare(this long value)
        {
            if (value < gfviii.cnjjhw(1))
            {
                return gfviii.cnjjhw(1) != 0;
            }
            int lowBits = (int)(value & gfviii.cnjjhw(33));
            if (lowBits > gfviii.cnjjhw(29))
            {
                return gfviii.cnjjhw(1) != 0;
            }
            if (lowBits == 0 || lowBits == gfviii.cnjjhw(0) || lowBits == gfviii.cnjjhw(6) || lowBits == gfviii.cnjjhw(29))
            {
                long root = (long)Math.Floor(Math.Sqrt(value) + gfviii.cnjjhz(11));
                return root * root == value;
            }
            return gfviii.cnjjhw(1) != 0;
        }
        /// <summary>
        /// Exponents below cnjjhw(1) or at least cnjjhw(65) throw ArgumentOutOfRangeException. Any
        /// other exponent shifts the cnjjhw(0) base left, with the shift count also masked by
        /// cnjjhw(65).
        /// </summary>
        public static int PowerOfTwo(this int exponent)
        {
            if (exponent < gfviii.cnjjhw(1) || exponent >= gfviii.cnjjhw(65))
            {
                throw new ArgumentOutOfRangeException(gfviil.cnjjig("", 59145));
            }
            return gfviii.cnjjhw(0) << (exponent & gfviii.cnjjhw(65));
        }
        /// <summary>
        /// The range check runs on the long exponent before the cast to int, so the cast only sees
        /// values that passed it. The base is widened to long before the shift so the shift happens
        /// in 64 bits.
        /// </summary>
        public static long PowerOfTwo(this long exponent)
        {
            if (exponent < gfviii.cnjjhw(1) || exponent >= gfviii.cnjjhw(123))
            {
                throw new ArgumentOutOfRangeException(gfviil.cnjjig("", 61017));
            }
            return (long)gfviii.cnjjhw(0) << ((int)exponent & gfviii.cnjjhw(123));
        }
        /// <summary>
        /// Each OR with a right-shifted copy spreads set bits into lower positions. The result is
        /// widened to long, multiplied by cnjjhw(3370), truncated to uint and shifted right to form
        /// the index into Log2DeBruijnTable.
        /// </summary>
        public static int Log2(this int value)
        {
            value |= value >> gfviii.cnjjhw(0);
            value |= value >> gfviii.cnjjhw(6);
            value |= value >> gfviii.cnjjhw(4);
            value |= value >> gfviii.cnjjhw(36);
            value |= value >> gfviii.cnjjhw(12);
            return Log2DeBruijnTable[(int)((uint)((long)value * gfviii.cnjjhw(3370)) >> gfviii.cnjjhw(71))];
        }
        /// <summary>
        /// The input equal to cnjjhw(1400) returns cnjjhw(1) at once, and inputs above cnjjhw(294)
        /// throw ArgumentOutOfRangeException. Any other input is decremented, has its set bits
        /// spread downward by the OR-shift steps, and is incremented again.
        /// </summary>
        public static int NextPowerOfTwo(this int value)
        {
            if (value == gfviii.cnjjhw(1400))
            {
                return gfviii.cnjjhw(1);
            }
            if (value > gfviii.cnjjhw(294))
            {
                throw new ArgumentOutOfRangeException(gfviil.cnjjig("", 58909));
            }
            value -= gfviii.cnjjhw(0);
            value |= value >> gfviii.cnjjhw(6);
            value |= value >> gfviii.cnjjhw(0);
            value |= value >> gfviii.cnjjhw(4);
            value |= value >> gfviii.cnjjhw(12);
            value |= value >> gfviii.cnjjhw(36);
            return value + gfviii.cnjjhw(0);
        }
        /// <summary>
        /// Same steps as the int overload, using six OR-shift steps instead of five and guard
        /// constants from cnjjhx.
        /// </summary>
        public static long NextPowerOfTwo(this long value)
        {
            if (value == gfviii.cnjjhx(5))
            {
                return gfviii.cnjjhw(1);
            }
            if (value > gfviii.cnjjhx(98))
            {
                throw new ArgumentOutOfRangeException(gfviil.cnjjig("", 57447));
            }
            value -= gfviii.cnjjhw(0);
            value |= value >> gfviii.cnjjhw(0);
            value |= value >> gfviii.cnjjhw(6);
            value |= value >> gfviii.cnjjhw(31);
            value |= value >> gfviii.cnjjhw(36);
            value |= value >> gfviii.cnjjhw(12);
            value |= value >> gfviii.cnjjhw(4);
            return value + gfviii.cnjjhw(0);
        }
        /// <summary>
        /// Euclid's loop replaces the pair with (second, first % second) until second is zero.
        /// Gcd(12, 18) runs through (18, 12), (12, 6) and (6, 0) and returns 6, and Gcd(-4, 6) ends
        /// at (2, 0). Gcd(0, 0) returns 0, and a final value of long.MinValue makes Math.Abs throw
        /// OverflowException.
        /// </summary>
        public static long Gcd(long first, long second)
        {
            while (second != 0L)
            {
                long remainder = first % second;
                first = second;
                second = remainder;
            }
            return Math.Abs(first);
        }
        /// <summary>
        /// A null list throws ArgumentNullException and an empty list returns cnjjhw(1). Otherwise
        /// the absolute value of one element seeds the result and Gcd is folded over the list by
        /// index. The loop also ends once the result is no longer above cnjjhw(0).
        /// </summary>
        public static long GcdOfList(IList<long> values)
        {
            if (values == null)
            {
                throw new ArgumentNullException(gfviil.cnjjig("", 62610));
            }
            if (values.Count == 0)
            {
                return gfviii.cnjjhw(1);
            }
            long result = Math.Abs(values[gfviii.cnjjhw(1)]);
            for (int i = gfviii.cnjjhw(0); i < values.Count && result > gfviii.cnjjhw(0); i += gfviii.cnjjhw(0))
            {
                result = Gcd(result, values[i]);
            }
            return result;
        }
        /// <summary>
        /// The params array is passed on as an IList&lt;long&gt;, so a null array reaches the null
        /// check in GcdOfList.
        /// </summary>
        public static long GcdOf(params long[] values)
        {
            return GcdOfList(values);
        }
        /// <summary>
        /// Runs the same Euclid loop as the BigInteger overload, with coefficient pairs seeded from
        /// cnjjhw constants. The remainder pair advances before the coefficient pairs, which does
        /// not change the result because the quotient is taken first.
        /// </summary>
        public static long ExtendedGcd(long first, long second, out long firstCoefficient, out long secondCoefficient)
        {
            long x0 = gfviii.cnjjhw(0);
            long y0 = gfviii.cnjjhw(1);
            long x1 = gfviii.cnjjhw(1);
            long y1 = gfviii.cnjjhw(0);
            while (second != 0L)
            {
                long remainder;
                long quotient = Math.DivRem(first, second, out remainder);
                first = second;
                second = remainder;
                long nextX = x1;
                x1 = x0 - quotient * x1;
                x0 = nextX;
                long nextY = y1;
                y1 = y0 - quotient * y1;
                y0 = nextY;
            }
            // The divisor and both coefficients are flipped together, so their relation is kept
            // when the final value is below the guard.
            if (first < gfviii.cnjjhw(1))
            {
                firstCoefficient = -x0;
                secondCoefficient = -y0;
                return -first;
            }
            firstCoefficient = x0;
            secondCoefficient = y0;
            return first;
        }
        /// <summary>
        /// A zero argument returns cnjjhw(1) directly. Otherwise first is divided by the gcd before
        /// it is multiplied by second, which keeps the intermediate smaller. For Lcm(-4, 6) the gcd
        /// is 2, -4 / 2 * 6 is -12, and Math.Abs gives 12.
        /// </summary>
        public static long Lcm(long first, long second)
        {
            if (first == 0L || second == 0L)
            {
                return gfviii.cnjjhw(1);
            }
            return Math.Abs(first / Gcd(first, second) * second);
        }
        /// <summary>
        /// A null list throws ArgumentNullException and an empty list returns cnjjhw(0). Otherwise
        /// one element's absolute value seeds the result and Lcm is folded across the list by
        /// index, with no early exit.
        /// </summary>
        public static long LcmOfList(IList<long> values)
        {
            if (values == null)
            {
                throw new ArgumentNullException(gfviil.cnjjig("", 58242));
            }
            if (values.Count == 0)
            {
                return gfviii.cnjjhw(0);
            }
            long result = Math.Abs(values[gfviii.cnjjhw(1)]);
            for (int i = gfviii.cnjjhw(0); i < values.Count; i += gfviii.cnjjhw(0))
            {
                result = Lcm(result, values[i]);
            }
            return result;
        }
        public static long LcmOf(params long[] values)
        {
            return LcmOfList(values);
        }
        /// <summary>
        /// BigInteger.GreatestCommonDivisor returns a non-negative result, so no Abs is needed
        /// here.
        /// </summary>
        public static BigInteger Gcd(BigInteger first, BigInteger second)
        {
            return BigInteger.GreatestCommonDivisor(first, second);
        }
        /// <summary>
        /// Folds Gcd over the list from an absolute seed and stops as soon as the result is one or
        /// less, since a gcd with one is always one.
        /// </summary>
        public static BigInteger GcdOfList(IList<BigInteger> values)
        {
            if (values == null)
            {
                throw new ArgumentNullException(gfviil.cnjjig("", 62513));
            }
            if (values.Count == 0)
            {
                return (BigInteger)gfviii.cnjjhw(1);
            }
            BigInteger result = BigInteger.Abs(values[gfviii.cnjjhw(1)]);
            for (int i = gfviii.cnjjhw(0); i < values.Count && result > BigInteger.One; i += gfviii.cnjjhw(0))
            {
                result = Gcd(result, values[i]);
            }
            return result;
        }
        public static BigInteger GcdOf(params BigInteger[] values)
        {
            return GcdOfList(values);
        }
        /// <summary>
        /// The pairs start as (1, 0) and (0, 1), so first always equals x0 * a + y0 * b and second
        /// equals x1 * a + y1 * b for the original a and b. For (12, 8), quotient 1 gives first 8
        /// with (0, 1) and second 4 with (1, -1). Quotient 2 then ends the loop with first 4 and
        /// coefficients 1 and -1, since 12 - 8 is 4.
        /// </summary>
        public static BigInteger ExtendedGcd(BigInteger first, BigInteger second, out BigInteger firstCoefficient, out BigInteger secondCoefficient)
        {
            BigInteger x0 = BigInteger.One;
            BigInteger y0 = BigInteger.Zero;
            BigInteger x1 = BigInteger.Zero;
            BigInteger y1 = BigInteger.One;
            while (!second.IsZero)
            {
                BigInteger remainder;
                BigInteger quotient = BigInteger.DivRem(first, second, out remainder);
                BigInteger nextX = x1;
                x1 = x0 - quotient * x1;
                x0 = nextX;
                first = second;
                second = remainder;
                BigInteger nextY = y1;
                y1 = y0 - quotient * y1;
                y0 = nextY;
            }
            // A negative final value, as from ExtendedGcd(-6, 0), has the divisor and both
            // coefficients negated together, giving 6 with -1 and 0, so the identity still holds.
            if (first < BigInteger.Zero)
            {
                firstCoefficient = -x0;
                secondCoefficient = -y0;
                return -first;
            }
            firstCoefficient = x0;
            secondCoefficient = y0;
            return first;
        }
        /// <summary>
        /// A zero argument gives zero. Otherwise the quotient by the gcd is taken before the
        /// multiplication, and Abs makes the result non-negative.
        /// </summary>
        public static BigInteger Lcm(BigInteger first, BigInteger second)
        {
            if (first.IsZero || second.IsZero)
            {
                return BigInteger.Zero;
            }
            return BigInteger.Abs((first / BigInteger.GreatestCommonDivisor(first, second)) * second);
        }
        /// <summary>
        /// Lcm returns zero for a zero argument, and Lcm(0, x) is zero again, so any zero element
        /// makes the final result zero.
        /// </summary>
        public static BigInteger LcmOfList(IList<BigInteger> values)
        {
            if (values == null)
            {
                throw new ArgumentNullException(gfviil.cnjjig("", 60671));
            }
            if (values.Count == 0)
            {
                return (BigInteger)gfviii.cnjjhw(0);
            }
            BigInteger result = BigInteger.Abs(values[gfviii.cnjjhw(1)]);
            for (int i = gfviii.cnjjhw(0); i < values.Count; i += gfviii.cnjjhw(0))
            {
                result = Lcm(result, values[i]);
            }
            return result;
        }
        public static BigInteger LcmOf(params BigInteger[] values)
        {
            return LcmOfList(values);
        }
    }
}

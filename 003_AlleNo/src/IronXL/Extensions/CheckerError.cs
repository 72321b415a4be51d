using System;
using System.Globalization;

namespace IronXL.Extensions
{
    /// <summary>
    /// Attribute checking features
    /// </summary>
    internal static class CheckerError
    {
        /// <summary>
        /// Checks that the property value is of a type or else shows an exception
        /// </summary>
        /// <param name="property">The property to check attribute</param>
        /// <param name="b">The property type</param>
        public static void ValidType(object property, Type b)
        {
            // A missing property value isn't checked
            if (property == null) return;

            // If the contents of the property isn't of given type, throws an exception
            if (property.GetType() != b)
            {
                // Exact type match: a derived type or a boxed int checked against long both fail.
                throw new ArgumentException(ErrorMessages.INVALID_PROPERTY_TYPE, string.Empty);
            }
        }

        /// <summary>
        /// Validates the interval of an property. Shows exception otherwise
        /// </summary>
        /// <param name="property">The property to valid</param>
        /// <param name="lower">The lowerbound of the property</param>
        /// <param name="upper">The upperbound of the property</param>
        /// <param name="exclusive">Whether the property isn't allowed to be in the bounds</param>
        private static void ValidInterval<T>(T property, T lower, T upper, bool exclusive) where T : IComparable<T>
        {
            // Casts the property comparer to a base-type of it
            IComparable<T> comparer = property;

            // Determines whether the property is within the bounds
            bool insideInterval = comparer.CompareTo(lower) >= 0 && comparer.CompareTo(upper) <= 0;

            // The property is valid when inside the bounds (or outside, when exclusive)
            if (insideInterval ^ exclusive) return;

            // Determines the error message
            string res;
            // A single-point interval, where lower equals upper, gets its own message, e.g. 5 to 5
            // reads as "equal to 5" rather than a range.
            if (lower.Equals(upper))
            {
                // Exclusive means the value must lie outside [lower, upper]; the bounds themselves
                // count as inside.
                res = exclusive ? ErrorMessages.INTERVAL_COMPARISON_EXCLUDE_SINGLE_ERROR : ErrorMessages.INTERVAL_COMPARISON_INCLUDE_SINGLE_ERROR;
            }
            else
            {
                res = exclusive ? ErrorMessages.INTERVAL_COMPARISON_EXCLUDE_ERROR : ErrorMessages.INTERVAL_COMPARISON_INCLUDE_ERROR;
            }

            // Shows the comparison fail
            throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, res, lower.ToString(), upper.ToString()));
        }
        
        /// <summary>
        /// Validates the interval of an property. Shows exception otherwise
        /// </summary>
        /// <param name="property">The property to valid</param>
        /// <param name="lower">The lowerbound of the property</param>
        /// <param name="upper">The upperbound of the property</param>
        /// <param name="exclusive">Whether the property isn't allowed to be in the bounds</param>
        /// <param name="dividor">Divisor</param>
        public static void ValidInterval<T>(T property, T lower, T upper, T dividor, bool exclusive) where T : IComparable<T>
        {
            // Runs interval check
            ValidInterval<T>(property, lower, upper, exclusive);

            // Converts dividor and property to long, to find if property is divisible by dividor
            object properVal = Convert.ToInt64((object)property, CultureInfo.InvariantCulture);
            // Converting to long truncates nothing for integer types but rounds fractional values,
            // so 2.5 is treated as 2 in the divisibility check.
            object dividorVal = Convert.ToInt64((object)dividor, CultureInfo.InvariantCulture);
            
            // Checks whether the property is divisible by the dividor
            Comparability(dividor.ToString(), (long) properVal, (long) dividorVal);
        }

        /// <summary>
        /// Checks whether a value is divisible by a divider. Shows exception otherwise
        /// </summary>
        /// <param name="property">The name of the property with the divider (for error display)</param>
        /// <param name="apply">The value added onto the divider</param>
        /// <param name="divider">The value that's used to divide the apply value</param>
        private static void Comparability(string property, long apply, long divider)
        {
            // If the value isn't divisible by the divider, throws an exception
            if (apply % divider != 0)
            {
                // A divider of zero makes the remainder throw DivideByZeroException before this
                // message is reached.
                throw new ArgumentException(string.Format(ErrorMessages.COMPARISON_EXCEPTION, property));
            }
        }
    }
}

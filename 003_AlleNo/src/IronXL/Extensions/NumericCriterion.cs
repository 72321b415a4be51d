/*
 * Turns an operator string and a numeric operand string into an object that tests double values
 * against that operand. Create checks the operator against a static table, parses the operand with
 * the invariant culture, and picks one of six private nested subclasses from the operator's code.
 * Each subclass keeps only its operand and compares in IsMatch, with the tested value on the left.
 * The only shared state is the read-only use of the static operator table.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace IronXL.Extensions
{
    internal abstract class NumericCriterion
    {
        private const int LessThan = 0;
        private const int LessOrEqual = 1;
        private const int GreaterThan = 2;
        private const int GreaterOrEqual = 3;
        private const int EqualTo = 4;
        private const int NotEqualTo = 5;

        /// <summary>
        /// Keys are matched exactly with the default ordinal string comparison, so forms such as
        /// "=&lt;", "!=" or "&lt; " with a space are rejected by Create.
        /// </summary>
        private static Dictionary<string, int> operatorCodes = new Dictionary<string, int>
        {
            { "<", LessThan }, { "<=", LessOrEqual }, { ">", GreaterThan },
            { ">=", GreaterOrEqual }, { "=", EqualTo }, { "<>", NotEqualTo }
        };

        /// <summary>
        /// The argument is the left side of the comparison; for example, Create("&lt;",
        /// "10").IsMatch(5) compares 5 &lt; 10 and returns true.
        /// </summary>
        public abstract Boolean IsMatch(Double value);

        public static NumericCriterion Create(string operatorText, string operandText)
        {
            Double operand = 0;
            // The operator is checked before the operand is parsed, so an unknown operator raises
            // ArgumentException even when the operand text is also invalid.
            Boolean isKnown = operatorCodes.ContainsKey(operatorText);
            if (!isKnown) throw new ArgumentException("Operator is incorrect or not supported:  " + operatorText);
            int operatorCode = operatorCodes[operatorText];
            // The invariant culture makes "." the decimal separator on every machine, so "2.5"
            // reads as 2.5; text that is not a number makes Double.Parse throw FormatException.
            operand = Double.Parse(operandText, CultureInfo.InvariantCulture);
            switch (operatorCode)
            {
                case LessThan:
                    return new LessThanCriterion(operand);
                case LessOrEqual:
                    return new LessOrEqualCriterion(operand);
                case GreaterThan:
                    return new GreaterThanCriterion(operand);
                case GreaterOrEqual:
                    return new GreaterOrEqualCriterion(operand);
                case EqualTo:
                    return new EqualToCriterion(operand);
                case NotEqualTo:
                    return new NotEqualToCriterion(operand);
                // This branch runs only if the table holds a code that has no case above.
                default:
                    throw new ArgumentException("Logic error: " + operatorCode + "; " + operatorText);
            }
        }

        protected NumericCriterion()
        {
        }

        private class LessThanCriterion : NumericCriterion
        {
            private Double operand;

            public LessThanCriterion(Double value)
                : base()
            {
                operand = value;
            }

            public override Boolean IsMatch(Double value)
            {
                return value < operand;
            }
        }

        private class LessOrEqualCriterion : NumericCriterion
        {
            private Double operand;

            public LessOrEqualCriterion(Double value)
                : base()
            {
                operand = value;
            }

            public override Boolean IsMatch(Double value)
            {
                return value <= operand;
            }
        }

        private class GreaterThanCriterion : NumericCriterion
        {
            private Double operand;

            public GreaterThanCriterion(Double value)
                : base()
            {
                operand = value;
            }

            public override Boolean IsMatch(Double value)
            {
                return value > operand;
            }
        }

        private class GreaterOrEqualCriterion : NumericCriterion
        {
            private Double operand;

            public GreaterOrEqualCriterion(Double value)
                : base()
            {
                operand = value;
            }

            public override Boolean IsMatch(Double value)
            {
                return value >= operand;
            }
        }

        private class EqualToCriterion : NumericCriterion
        {
            private Double operand;

            public EqualToCriterion(Double value)
                : base()
            {
                operand = value;
            }

            public override Boolean IsMatch(Double value)
            {
                // Equality is exact on doubles, so 0.1 + 0.2 does not match an operand of 0.3. A
                // NaN operand matches no value.
                return value == operand;
            }
        }

        private class NotEqualToCriterion : NumericCriterion
        {
            private Double operand;

            public NotEqualToCriterion(Double value)
                : base()
            {
                operand = value;
            }

            public override Boolean IsMatch(Double value)
            {
                // With a NaN operand every value matches, because != against NaN is always true.
                return value != operand;
            }
        }
    }
}

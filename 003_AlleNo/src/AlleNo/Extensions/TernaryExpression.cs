/*
 * Holds two required operands and an optional third, and ygyvhs packs them in order into an fkgjtr
 * wrapped in an fkgjwi.
 */
#nullable enable
 using System;
 
 namespace AlleNo.Extensions {
    internal sealed class TernaryExpression : fkgjtq {

        private readonly fkgjvi? first;
        private readonly fkgjvi second;
        private readonly fkgjvi? third;

        /// <summary>
        /// This two-operand form leaves third null, so ygyvhs skips it.
        /// </summary>
        public TernaryExpression(fkgjvi first, fkgjvi second)
            : this(first, second, (fkgjvi?)null) {
        }

        public TernaryExpression(fkgjvi first, fkgjvi second, fkgjvi? third) {
            // Only third may be null; first and second are both rejected here.
            if (first == null)
                throw new ArgumentNullException(nameof(first));
            if (second == null)
                throw new ArgumentNullException(nameof(second));

            this.first = first;
            this.second = second;
            this.third = third;
        }

        public override fkgjtv ygyvhs() {
            fkgjtq[] operands = {first, second};
            var arguments = new fkgjtr(operands);
            // A non-null third goes to jewrvb only after first and second are already in
            // arguments.
            if (third != null)
                arguments
                    .jewrvb(third);
            return new fkgjwi(arguments);
        }
    }
 }

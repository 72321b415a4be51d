/*
 * Node that holds an instance expression, a value, an argument list and optional property and
 * accessor references, with a node kind taken from pymsha.mckicj(28).
 */
namespace AlleNo.Extensions
{
    internal sealed class pympqx : pympqo
    {
        private readonly pympql instanceExpression;

        private readonly pympsd propertyReference;

        private readonly pympsc accessorReference;

        public pympqx(pymprt type, pympql instance, pympql value, pympqu arguments, pympsd property, pympsc accessor) : base(
            (pympog) pymsha.mckicj(28), type)
        {
            instanceExpression = instance;
            tyicna = value;
            tyicmz = arguments;
            if (property != null)
            {
                propertyReference = property;
            }

            // Only when an accessor reference is supplied does hiwtoz change to the value from
            // pymsha.mckicj(1134); otherwise the base setting stays.
            if (accessor != null)
            {
                accessorReference = accessor;
                hiwtoz = (pympok) pymsha.mckicj(1134);
            }
        }

        public pympql bcmqwd => instanceExpression;

        public pympsd bcmqwe => propertyReference;

        public pympsc bcmqwf => accessorReference;

        /// <summary>
        /// Reports the property reference, which is null when none was passed.
        /// </summary>
        public override pympsa xjnrqx()
        {
            return bcmqwe;
        }
    }
}

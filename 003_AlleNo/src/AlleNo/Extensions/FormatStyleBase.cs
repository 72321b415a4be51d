/*
 * Stores a format fixed at construction, plus a format code and a custom format that can change
 * later, for subclasses; owner and source go to the base type.
 */
namespace AlleNo.Extensions
{
    internal abstract class FormatStyleBase : pympqp
    {
        protected FormatStyleBase(pympog owner, pymprt source)
            : base(owner, source)
        {
        }

        /// <summary>
        /// Chains to the two-argument constructor first, so the base gets owner and source before
        /// format is stored; FormatCode keeps its default.
        /// </summary>
        protected FormatStyleBase(pympog owner, pymprt source, pympql format, pympsg customFormat)
            : this(owner, source)
        {
            this.format = format;
            CustomFormat = customFormat;
        }

        public pympql Format
        {
            get
            {
                return format;
            }
        }

        public pympsh FormatCode
        {
            get
            {
                return formatCode;
            }
            set
            {
                formatCode = value;
            }
        }

        public pympsg CustomFormat
        {
            get
            {
                return customFormat;
            }
            set
            {
                customFormat = value;
            }
        }

        /// <summary>
        /// Readonly, so only the four-argument constructor can set it.
        /// </summary>
        private readonly pympql format;

        private pympsh formatCode;

        private pympsg customFormat;
    }
}

using AlleNo.Extensions;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Extension for functions.
    /// </summary>
    internal sealed class qqypzg : qqypzv
    {
        private qqypzr nameNode;
        private qqypzr argumentsNode;
        /// <summary>
        /// Readonly fixes only the array reference, not its elements.
        /// </summary>
        private readonly int[] parameters;
        private int parameterValue;
        private bool returnsArray;

        /// <summary>
        /// Node containing the function name.
        /// </summary>
        public qqypzr gqmcyj
        {
            get
            {
                return nameNode;
            }
            set
            {
                nameNode = value;
            }
        }

        /// <summary>
        /// Node containing the syntax tree to find the parameter values.
        /// </summary>
        public qqypzr gqmcyk
        {
            get
            {
                return argumentsNode;
            }
            set
            {
                argumentsNode = value;
            }
        }

        /// <summary>
        /// Function parameters, if they exist.
        /// </summary>
        public int[] gqmcyl => parameters;

        public int gqmcym
        {
            set
            {
                parameterValue = value;
            }
        }

        /// <summary>
        /// Indicates whether an array is expected to be returned or not.
        /// </summary>
        public bool gqmcyn
        {
            get
            {
                return returnsArray;
            }
            set
            {
                returnsArray = value;
            }
        }

        /// <summary>
        /// The kind is fixed to uwyutwb, and the name is assigned before the arguments.
        /// </summary>
        public qqypzg(qqyqaz area, qqypzr name, qqypzr arguments, int[] functionParameters, int value)
            : base(qqypxm.uwyutwb, area)
        {
            gqmcyj = name;
            gqmcym = value;
            // The caller's array is stored without copying, so changes to it are visible through
            // gqmcyl.
            parameters = functionParameters;
            gqmcyk = arguments;
        }
    }
}

/*
 * Wraps a parser: xndimp returns the parser's next item, and xtqpcd builds an hknzha from ngufpt's
 * result with flag false.
 */
namespace IronXL.Extensions
{
    internal sealed class hknzhb
        : hknzgo, hknzil
    {
        private readonly hknzgp parser;

        internal hknzhb(hknzgp parser)
        {
            this.parser = parser;
        }

        public hknzil xndimp()
        {
            return parser.ngufpu();
        }

        public hknzgg xtqpcd()
        {
            return new hknzha(parser.ngufpt(), false);
        }
    }
}

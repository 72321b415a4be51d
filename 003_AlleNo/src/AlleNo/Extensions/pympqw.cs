/*
 * Pairs a pympmz name with an expression, and setting vsexnt, including from the constructor, also
 * copies that expression's hiwtpc onto this node.
 */
namespace AlleNo.Extensions
{
    internal sealed class pympqw : pympql
    {
        private readonly pympmz name;

        private pympql expression;

        public pympqw(pympmz name, pympql expression) : base((pympog) pymsha.mckicj(317))
        {
            this.name = name;
            vsexnt = expression;
        }

        public pympmz Name => name;

        public pympql vsexnt
        {
            get { return expression; }
            set { hiwtpc = (expression = value).hiwtpc; }
        }
    }
}

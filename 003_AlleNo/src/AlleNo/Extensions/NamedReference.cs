/*
 * Keeps an owner and a name, and resolves the name only when Resolve is called by passing Name to
 * the owner's soysij method, so each call repeats the lookup.
 */
namespace AlleNo.Extensions
{
    internal sealed class NamedReference
    {
        private readonly fkgncy owner;
        private readonly string name;

        internal NamedReference(fkgncy owner, string name)
        {
            this.owner = owner;
            this.name = name;
        }

        public string Name
        {
            get { return name; }
        }

        public fkgncy Resolve()
        {
            return owner.soysij(Name);
        }
    }
}

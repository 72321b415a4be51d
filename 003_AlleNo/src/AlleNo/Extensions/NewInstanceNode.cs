/*
 * Node whose yllohg value is a new object of the type in hiwtpc.wtmfku, created afresh on each
 * read.
 */
namespace AlleNo.Extensions
{
    internal sealed class NewInstanceNode : pympqp
    {
        public NewInstanceNode(pymprt type) : base((pympog)pymsha.mckicj(10), type)
        {
        }

        public override object yllohg
        {
            get
            {
                // Activator.CreateInstance uses the type's public parameterless constructor, so a
                // type without one throws here, and no instance is cached between reads.
                return System.Activator.CreateInstance(this.hiwtpc.wtmfku);
            }
        }
    }
}

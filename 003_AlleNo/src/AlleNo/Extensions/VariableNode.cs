/*
 * Describes a variable node that keeps its type in the inherited nbgwjt slot, as FieldNode does,
 * and holds a Value.
 */
namespace AlleNo.Extensions
{
    internal sealed class VariableNode : fkglsl
    {
        public void SetVariableType(fkglug type)
        {
            this.nbgwjt = type;
        }

        public fkglug GetVariableType()
        {
            return this.nbgwjt;
        }

        public fkgltm Value;
    }
}

/*
 * Constructing one hands the owner's brgpjj a looked-up qqyofo value.
 */
namespace AlleNo.Extensions
{
    internal sealed class qqyohb : qqyogt
    {
        public qqyohb(qqyofm owner)
        {
            owner.brgpjj((qqyofo)qqytdz.bvtfwh(38));
        }
    }
}

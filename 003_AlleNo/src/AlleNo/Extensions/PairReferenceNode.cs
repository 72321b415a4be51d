/*
 * Expression node that points at an existing PairNode rather than holding operands of its own; the
 * pair is stored as given.
 */
namespace AlleNo.Extensions
{
	internal sealed class PairReferenceNode : qqypzv
	{
		private PairNode pair;

		public PairNode Pair
		{
			get
			{
				return pair;
			}
			set
			{
				pair = value;
			}
		}

		public PairReferenceNode(qqyqaz resultType, qqypxq flags, PairNode referencedPair)
			: base((qqypxm)qqytdz.bvtfwh(17), resultType)
		{
			Flags = flags;
			Pair = referencedPair;
		}
	}
}

/*
 * Expression node carrying only its kind and a result type.
 */
namespace AlleNo.Extensions
{
	internal sealed class TypeReferenceNode : qqypzv
	{
		public TypeReferenceNode(qqyqaz resultType)
			: base((qqypxm)qqytdz.bvtfwh(18), resultType)
		{
		}
	}
}

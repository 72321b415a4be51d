/*
 * A mutable record that pairs a yexohe owner and a yexogp item with a byte code and a flag, all
 * set by the constructor.
 */
namespace IronXL.Extensions
{
	internal sealed class ItemDescriptor
	{
		public yexohe Owner;

		public yexogp Item;

		public byte Code;

		public bool Flag;

		public ItemDescriptor(yexohe owner, yexogp item, byte code, bool flag)
		{
			Owner = owner;
			Item = item;
			Code = code;
			Flag = flag;
		}
	}
}

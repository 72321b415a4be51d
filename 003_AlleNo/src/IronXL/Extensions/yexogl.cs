/*
 * Holds a single target node, read and set through nyoioo.
 */
namespace IronXL.Extensions
{
	internal sealed class yexogl : yexogo
	{
		private yexogo target;

		public yexogo nyoioo()
		{
			return target;
		}

		public void nyoioo(yexogo value)
		{
			target = value;
		}
	}
}

/*
 * Holds a target node, an integer and a flag. crgmxf follows the chain of targets while pgfgpj is
 * true and returns the first node where it is false.
 */
namespace IronXL.Extensions
{
	internal sealed class yexogd : yexogo
	{
		public int tnjqcp;

		private bool flag;

		private yexogo target;

		public bool wncevt
		{
			get
			{
				return flag;
			}
			set
			{
				flag = value;
			}
		}

		public yexogo crgmxe()
		{
			return target;
		}

		public void crgmxe(yexogo value)
		{
			target = value;
		}

		public yexogo crgmxf()
		{
			yexogo current = crgmxe();
			while (current.pgfgpj())
			{
				current = current.pgfgox().crgmxe();
			}
			return current;
		}
	}
}

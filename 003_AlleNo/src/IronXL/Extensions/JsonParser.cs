/*
 * Wraps a single settable maximum-depth value, which is zero until assigned.
 */
namespace IronXL.Extensions
{
	internal sealed class JsonParser
	{
		private int maxDepth;
		public JsonParser()
		{
		}
		public int MaxDepth
		{
			get
			{
				return maxDepth;
			}
			set
			{
				maxDepth = value;
			}
		}
	}
}

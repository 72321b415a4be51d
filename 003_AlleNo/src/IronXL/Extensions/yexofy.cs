/*
 * Node with two child slots, niygxr and niygxs, which the visitor's xiicpd case rewrites in that
 * order, plus a Flag it leaves untouched.
 */
namespace IronXL.Extensions
{
	internal sealed class yexofy : yexoez
	{
		private yexoew first;

		private yexoew second;

		private bool flag;

		public yexoew niygxr
		{
			get
			{
				return first;
			}
			set
			{
				first = value;
			}
		}

		public yexoew niygxs
		{
			get
			{
				return second;
			}
			set
			{
				second = value;
			}
		}

		public bool Flag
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

		public yexofy(yexogo owner) : base((yexobu)yexryu.qobowp(471), owner)
		{
		}
	}
}

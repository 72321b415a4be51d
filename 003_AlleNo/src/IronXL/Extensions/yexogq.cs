/*
 * Builds yexogw, yexogi, yexogj, yexoge, yexogg and yexogc elements, each a fresh instance that
 * receives a yexogr value through pgfgpt before it is returned.
 */
using IronXL.Extensions;

namespace IronXL.Extensions
{
	internal sealed class yexogq
	{
		public yexogw CreateElementW()
		{
			yexogw element = new yexogw();
			// The argument to yexryu.qobowp differs per factory (0, 3, 4, 5, 9, 29), and its
			// result is cast to yexogr before pgfgpt stores it on the new element.
			element.pgfgpt((yexogr)yexryu.qobowp(0));
			return element;
		}

		public yexogi CreateElementI()
		{
			yexogi element = new yexogi();
			element.pgfgpt((yexogr)yexryu.qobowp(3));
			return element;
		}

		public yexogj CreateElementJ()
		{
			yexogj element = new yexogj();
			element.pgfgpt((yexogr)yexryu.qobowp(4));
			return element;
		}

		public yexoge CreateElementE()
		{
			yexoge element = new yexoge();
			element.pgfgpt((yexogr)yexryu.qobowp(5));
			return element;
		}

		public yexogg CreateElementG()
		{
			yexogg element = new yexogg();
			element.pgfgpt((yexogr)yexryu.qobowp(9));
			return element;
		}

		public yexogc CreateElementC()
		{
			yexogc element = new yexogc();
			element.pgfgpt((yexogr)yexryu.qobowp(29));
			return element;
		}
	}
}

/*
 * Caches cells by yexoan id. The geecbr overload taking a context and a yexoah sets the source and
 * allocates the cache, and geecbs and geecbt then read or fill it. The static geecbr marks each
 * cell it finds with its id. Calling the setup again replaces the cache.
 */
namespace IronXL.Extensions
{
	internal sealed partial class yexogm
	{
		private yexoah rwqves;

		private readonly yexodx rwqvet;

		private yexocx[] rwqveu;

		private yexodo rwqvev;

		private static readonly char[] rwqvew;

		public yexogm(yexodx owner)
		{
			rwqvet = owner;
			rwqvev = yexodo.swcbel;
			rwqves = null;
		}

		private yexocx geecbr(yexoan id)
		{
			yexogo node = rwqves.spemll(yexogn.zuo(id));
			yexocx cell = node.pgfgqn();
			if (cell == null)
			{
				return null;
			}
			return geecbr(cell, id);
		}

		internal static yexocx geecbr(yexocx cell, yexoan a)
		{
			cell.ptkqct(yexryu.qobowp(0) != 0);
			cell.ptkqcv(a);
			// The cast to uint makes any negative id count as above the bound too.
			bool special = (uint)a > (uint)yexryu.qobowp(730) || (int)a == yexryu.qobowp(25) || (int)a == yexryu.qobowp(33);
			cell.ptkqdi(special ? yexryu.qobowp(1) != 0 : ((int)a == yexryu.qobowp(39) ? 1 : 0) == yexryu.qobowp(1));
			return cell;
		}

		public bool geecbr(yexohw context, yexoah a)
		{
			rwqves = a;
			// The six-argument lookup runs only while rwqvev still holds its initial value. A null
			// result ends setup before the cache is allocated.
			if (rwqvev == yexodo.swcbel)
			{
				yexocx cell = this.geecbr(context, yexogn.ocnylr((yexoan)yexryu.qobowp(34)), (yexodo)yexryu.qobowp(1), (yexodq)yexryu.qobowp(0), yexryu.qobowp(1), yexryu.qobowp(0) != 0);
				if (cell == null)
				{
					return yexryu.qobowp(1) != 0;
				}
				rwqvev = cell.ptkqbz();
			}
			rwqveu = new yexocx[yexryu.qobowp(475)];
			return yexryu.qobowp(0) != 0;
		}

		public void geecbr(yexohw context, yexoan a)
		{
			int kind = yexryu.qobowp(3558);
			yexohq[] values = new yexohq[yexryu.qobowp(0)];
			values[yexryu.qobowp(1)] = (yexohq)yexogn.ocnylr(a);
			context.shjtnl((yexohk)kind, values);
		}

		public yexocx geecbs(yexoan id)
		{
			// geecbs rejects ids that yexogn.zum refuses, while geecbt skips that check.
			if (!yexogn.zum(id))
			{
				throw yexnzx.ubsosf();
			}
			// Null lookups are not stored, so a missing cell is searched for again on each call.
			if (rwqveu[(int)id] == null)
			{
				rwqveu[(int)id] = this.geecbr(id);
			}
			return rwqveu[(int)id];
		}

		public yexocx geecbt(yexoan id)
		{
			if (rwqveu[(int)id] == null)
			{
				rwqveu[(int)id] = this.geecbr(id);
			}
			return rwqveu[(int)id];
		}

		private static string zuj(yexoan id)
		{
			return yexogn.zup(id);
		}

		public static string geecbr(yexocx cell)
		{
			if (cell.ptkqcs())
			{
				return zuj(cell.ptkqcu());
			}
			return null;
		}

		public static string zul(yexoan id)
		{
			return yexogn.ocnylr(id);
		}

		public static bool zuk(yexoan id)
		{
			return yexogn.zum(id);
		}

		static yexogm()
		{
			char[] array = new char[yexryu.qobowp(0)];
			array[yexryu.qobowp(1)] = (char)yexryu.qobowp(44);
			rwqvew = array;
		}
	}
}

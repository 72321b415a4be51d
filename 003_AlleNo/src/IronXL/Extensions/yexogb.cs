/*
 * Holds a node that pairs a cell with an item list, and resolves that list against the parent
 * node's resolved list at the moment the list is assigned. It computes three derived values on
 * first read and keeps them: a link looked up in the store, an expanded list and a filtered list.
 * Set tnjqco before calling jebunz with a list, because the parent's list is read only then.
 */
namespace IronXL.Extensions
{
	internal sealed class yexogb : yexogo
	{
		private yexogp items;

		private yexogp resolvedItems;

		private yexocx cell;

		private yexogb cachedLink;

		private yexogp expandedItems;

		private yexogp filteredItems;

		public bool tnjqck;

		public bool tnjqcl;

		public bool tnjqcm;

		public bool tnjqcn;

		public yexogb tnjqco;

		public void jebunz(yexocx value)
		{
			cell = value;
		}

		public yexocx jebunz()
		{
			return cell;
		}

		public yexogb zud()
		{
			yexogb result = cachedLink;
			if (result == null)
			{
				// Looks the link up in the store using the cell's ptkqdn value and the resolved
				// list, and keeps it only if it is a yexogb. A failed cast leaves null, so the
				// lookup runs again on the next call.
				result = (object)pgfgqn().ptkqdv().fvevfk(pgfgqn().ptkqdn(), jebuoa()) as yexogb;
				cachedLink = result;
			}
			return result;
		}

		public void jebunz(yexogp value)
		{
			yexogb parent = tnjqco;
			yexogp inherited = (parent == null) ? yexodx.ztn() : parent.jebuoa();
			items = value;
			ResolveItems(inherited);
		}

		private void ResolveItems(yexogp inherited)
		{
			yexogs store = pgfgqn().ptkqdv();
			yexogp source = inherited;
			// When both lists are longer than the qobowp bound, and the own list passes AllMatch
			// while the inherited one does not, a new list sized by the inherited count replaces
			// the inherited one.
			if (items.roapeu > yexryu.qobowp(1) && AllMatch(items) && inherited.roapeu > yexryu.qobowp(1) && !AllMatch(inherited))
			{
				source = store.fvevfz(inherited.roapeu);
			}
			resolvedItems = store.fvevga(source, items);
		}

		private bool AllMatch(yexogp list)
		{
			if (list.roapeu == 0)
			{
				// An empty list returns the same result as a list in which every element passes
				// pgfgpf.
				return yexryu.qobowp(0) != 0;
			}
			for (int i = yexryu.qobowp(1); i < list.roapeu; i += yexryu.qobowp(0))
			{
				if (!list[i].pgfgpf())
				{
					return yexryu.qobowp(1) != 0;
				}
			}
			return yexryu.qobowp(0) != 0;
		}

		public yexogp zue()
		{
			return items;
		}

		public yexogp jebuoa()
		{
			return resolvedItems;
		}

		public yexogp jebuob()
		{
			if (expandedItems == null)
			{
				expandedItems = pgfgqn().ptkqdv().fvevfp(pgfgqn().ptkqdt(), jebuoa());
			}
			return expandedItems;
		}

		public yexogp jebunz(yexodv owner)
		{
			if (filteredItems == null)
			{
				yexogp source = jebuob();
				System.Collections.Generic.List<yexogo> list = new System.Collections.Generic.List<yexogo>();
				for (int i = yexryu.qobowp(1); i < source.roapeu; i += yexryu.qobowp(0))
				{
					yexogb link = source[i].pgfgov();
					if (link.pgfgpp())
					{
						list.Add(link);
					}
				}
				// The list is built from the first owner passed in, and later calls return it
				// whatever owner they pass.
				filteredItems = owner.ztf().cebqnv(list.Count, list.ToArray());
			}
			return filteredItems;
		}

		public yexogp jebuoa(yexodv owner)
		{
			yexodf entry = owner.dfytqh(pgfgqn());
			bool found = entry != null && entry.fohclo();
			// Returns null unless the owner has an entry for this cell and fohclo is true. The
			// entry must be a yexode, or the cast throws.
			return found ? pgfgqn().ptkqdv().fvevgh(((yexode)entry).hktdts, this) : null;
		}

		public yexogo zug(yexodv owner)
		{
			yexodf entry = owner.dfytqh(pgfgqn());
			bool found = entry != null && entry.fohclo();
			return found ? pgfgqn().ptkqdv().fvevgd(entry.yeyiot, this) : null;
		}
	}
}

/*
 * Rebuilds or extends a target item list (qqypxb: a count in qffffy, a combined value in qffffz
 * and the items in qfffga) against the ordered names of a table that qrvkxz resolves. qrvkxv first
 * rejects bad column counts, then checks names with qrvkyd, then rebuilds through qrvkxw; qrvkyb
 * instead appends computed items past the current count. Both store success in tdedcl and rebuild
 * qffffz from each item's sycmsn value. qrvkxx builds an item for one position when neither the
 * target nor a name lookup supplies one. qrvkye moves the scope enumerator forward, skipping
 * scopes listed in tdedck.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
	internal partial struct qqypwo
	{
		internal sealed partial class ajcffy
		{
			/// <summary>
			/// Copies the count and combined value, then empties the target's own list and refills
			/// it with the source's items in the same order, so the target keeps its list object.
			/// </summary>
			private static void qrvkxt(qqypxb source, qqypxb target)
			{
				target.qffffy = source.qffffy;
				target.qffffz = source.qffffz;
				target.qfffga.Clear();
				for (int i = 0; i < source.qfffga.Count; i++)
				{
					target.qfffga.Add(source.qfffga[i]);
				}
			}

			private bool qrvkxv()
			{
				qqypyn table = qrvkxy(tdedbw, tdedbr.eootij);
				if (table == null)
				{
					return false;
				}
				// Fails with no columns, or with fewer columns than items already filled.
				int count = tdedby.exsekf;
				if (count == 0 || count < tdedbs.qffffy)
				{
					return false;
				}
				if (!qrvkyd(table))
				{
					return false;
				}
				// The result is kept in tdedcl as well as returned.
				tdedcl = qrvkxw(table, tdedby, tdedbv, tdedbr, tdedbs);
				return tdedcl;
			}

			/// <summary>
			/// Walks the table's names in order, one position per name, stopping at the column
			/// count. Every return of false happens before the target is written, so a failed call
			/// leaves the target unchanged.
			/// </summary>
			internal static bool qrvkxw(qqypyn table, qqyqba columns, qqyqap scope, qqyqaa context, qqypxb target)
			{
				int count = columns.exsekf;
				qqypzr[] items = new qqypzr[count];
				int index = 0;
				qqypzr hiddenItem = null;
				qqyqba values = qqyqbc.iwimis(columns, scope, context.eootih);
				foreach (qqypwf name in table.tyrjxl)
				{
					if (index >= columns.exsekf)
					{
						break;
					}
					// When table.pxlqyr is set, the last filled qqypzg with gqmcyn set is
					// remembered so it can fill the final position later.
					if (table.pxlqyr && index < target.qffffy)
					{
						qqypzg hidden = target.qfffga[index] as qqypzg;
						if (hidden != null && hidden.gqmcyn)
						{
							hiddenItem = target.qfffga[index];
						}
					}
					// A filled position keeps its item unless that item is a qqyqac or a qqypzg
					// with gqmcyn set; those are looked up again by name.
					if (index < target.qffffy && !(target.qfffga[index] is qqyqac))
					{
						qqypzg existing = target.qfffga[index] as qqypzg;
						if (existing == null || !existing.gqmcyn)
						{
							items[index] = target.qfffga[index];
							index++;
							continue;
						}
					}
					qqypzr item = qrvkyc(target, name);
					// With no item of that name, a value is computed only where table.wdvlsh
					// allows this position; otherwise the remembered item may fill only position
					// tyrjxm.exsekf - 1, and any other case fails.
					if (item == null)
					{
						if (table.wdvlsh(index))
						{
							item = qrvkxx(table, values[index], index);
						}
						else if (hiddenItem != null && index == table.tyrjxm.exsekf - 1)
						{
							item = hiddenItem;
						}
						else
						{
							return false;
						}
					}
					items[index] = item;
					index++;
				}
				qqyqaz[] cells = new qqyqaz[columns.exsekf];
				// Existing slots are overwritten and missing ones appended; with a list of 2 and 3
				// columns, slots 0 and 1 are replaced and slot 2 is added.
				for (int i = 0; i < count; i++)
				{
					if (i < target.qfffga.Count)
					{
						target.qfffga[i] = items[i];
					}
					else
					{
						target.qfffga.Add(items[i]);
					}
					cells[i] = target.qfffga[i].sycmsn;
				}
				target.qffffy = columns.exsekf;
				target.qffffz = qqyqba.kpfqyx(cells);
				return true;
			}

			/// <summary>
			/// When the table holds stored data for the position, the result comes from the stored
			/// value and cached entry; otherwise from the value itself. Every result is marked with
			/// sycmsl before it is returned.
			/// </summary>
			private static qqypzr qrvkxx(qqypyn table, qqyqaz value, int index)
			{
				qqypzr result;
				qqyqaz inner = value.qksowe();
				if (table.wdvlsk(index))
				{
					qqyqaz stored = table.wdvlsn(index);
					qqypwt cached = table.wdvlsm(index);
					if (stored.qksowa((qqypwj)qqytdz.bvtfwh(678)) && (inner.qksowa((qqypwj)qqytdz.bvtfwh(678)) || inner.qksowa((qqypwj)qqytdz.bvtfwh(26)) || inner.qksowa((qqypwj)qqytdz.bvtfwh(34))))
					{
						qqyqap header = qqypyz.spfwmk((qqypwj)qqytdz.bvtfwh(678));
						// The cached bnxytn is read as a DateTime binary value.
						result = qqypxp.hbumkm(header, qqypwt.guccgl((object)DateTime.FromBinary(cached.bnxytn)));
					}
					else if (stored.xjnlii)
					{
						// The inner value is reused only when it is xjnlil and its xjnlio is the
						// very object stored.
						result = qqypxp.hbumkm(inner.xjnlil && (object)stored == (object)inner.xjnlio ? inner : stored, cached);
					}
					else if ((value.xjnlhz || value is qqyqat) && cached.bnxytu)
					{
						result = qqypxp.hbumlb();
					}
					else
					{
						result = qqypxp.hbumkl(value);
					}
				}
				else if (!value.qksowa((qqypwj)qqytdz.bvtfwh(26)))
				{
					result = qqypxp.hbumkl(value);
				}
				else if (table.wdvlsr(index))
				{
					result = qqypxp.hbumlb();
				}
				else
				{
					qqypyi column = qqypyz.spfwmj((qqypwj)qqytdz.bvtfwh(39));
					qqypwf name = qqypwe.lqqgbv((qqypwi)qqytdz.bvtfwh(573));
					qqypyk owner = qqypyz.spfwml(name, column, (qqypza)qqytdz.bvtfwh(9)) as qqypyk;
					qqyqbl reference = new qqyqbl(owner, column.ylvdin());
					qqypzw header = qqypxp.hbumjr(column.ylvdin(), null, reference);
					result = qqypxp.hbumjx(value, header);
				}
				result.sycmsl = true;
				return result;
			}

			private static qqypyn qrvkxy(qqypyn table, qqypzr item)
			{
				// A null item passes a null value, so qrvkxz returns the starting table without
				// any parent search.
				return qrvkxz(table, item != null ? item.sycmsn : null);
			}

			public static qqypyn qrvkxz(qqypyn table, qqyqaz value)
			{
				bool forwarded = false;
				qqypyo current = table as qqypyo;
				// A table that is not a qqypyo must be a qqypys, or the cast throws; uvmvuk is
				// preferred, uvmvul is the fallback, and null from both gives null.
				if (current == null)
				{
					qqypys scope = (qqypys)table;
					qqypyo found = scope.uvmvuk;
					if (found == null)
					{
						found = scope.uvmvul;
					}
					current = found;
					if (current == null)
					{
						return null;
					}
					forwarded = scope is qqypyl;
				}
				if (!current.pxlqzj || value == null)
				{
					return current;
				}
				// The parent's resolved table replaces the current one only when it is not null.
				qqyqbg parent = current.pxlqza;
				qqypyo resolved = parent != null ? parent.qcphpo() : null;
				if (resolved != null)
				{
					current = resolved;
				}
				qqyqap reference = value as qqyqap;
				if (reference == null)
				{
					return current;
				}
				qqypyi column = reference.uxmjmi;
				// A column whose ylvdim is null is never searched, so the last column of the chain
				// is skipped.
				while (column != null && column.ylvdim() != null)
				{
					for (qqypyn candidate = qqypyz.spfwml(current.pxlqzv, column, (qqypza)qqytdz.bvtfwh(292)) as qqypyn; candidate != null; candidate = candidate.caxlid((qqypza)qqytdz.bvtfwh(292)) as qqypyn)
					{
						// A candidate matches only when its pxlqza.gvxoef is the same object as
						// the current table; for qqypyl scopes its ggyaus result is returned
						// instead.
						if (candidate.pxlqyg && candidate.pxlqza.gvxoef != null && (object)candidate.pxlqza.gvxoef == (object)current)
						{
							if (forwarded)
							{
								return ((qqypyo)candidate).ggyaus();
							}
							return candidate;
						}
					}
					column = column.ylvdim();
				}
				return current;
			}

			private bool qrvkya()
			{
				// True only when a table resolves and its wdvlsj reports true.
				qqypyn table = qrvkxy(tdedbw, tdedbr.eootij);
				if (table != null)
				{
					return table.wdvlsj();
				}
				return false;
			}

			/// <summary>
			/// Example: with qffffy 2 and 5 values, positions 2, 3 and 4 are computed and appended,
			/// then qffffz is built from all five items.
			/// </summary>
			private bool qrvkyb()
			{
				if (tdedby.exsekf <= tdedbs.qffffy)
				{
					return true;
				}
				qqypyn table = qrvkxy(tdedbw, tdedbr.eootij);
				if (table == null)
				{
					return false;
				}
				int index = tdedbs.qffffy;
				qqypzr[] items = new qqypzr[tdedby.exsekf - index];
				qqyqba values = qqyqbc.iwimis(tdedby, tdedbv, tdedbr.eootih);
				int added = 0;
				while (index < values.exsekf)
				{
					// A position not allowed by wdvlsh aborts before any item is added.
					if (!table.wdvlsh(index))
					{
						return false;
					}
					items[added] = qrvkxx(table, values[index], index);
					index++;
					added++;
				}
				for (int i = 0; i < added; i++)
				{
					// Items go to the list end, so they sit at their positions only when the list
					// holds exactly qffffy entries.
					tdedbs.qfffga.Add(items[i]);
				}
				qqyqaz[] cells = new qqyqaz[values.exsekf];
				for (int i = 0; i < values.exsekf; i++)
				{
					cells[i] = tdedbs.qfffga[i].sycmsn;
				}
				tdedbs.qffffz = qqyqba.kpfqyx(cells);
				tdedbs.qffffy = values.exsekf;
				tdedcl = true;
				return true;
			}

			/// <summary>
			/// Searches only the first qffffy items and compares names by reference, not by Equals.
			/// </summary>
			private static qqypzr qrvkyc(qqypxb source, qqypwf name)
			{
				List<qqypzr> items = source.qfffga;
				for (int i = 0; i < source.qffffy; i++)
				{
					qqypzr item = items[i];
					qqyqac cell = item as qqyqac;
					if (cell != null && (object)cell.Name == (object)name)
					{
						return item;
					}
				}
				return null;
			}

			/// <summary>
			/// For each qqyqac item the name must be one of the table's names, still in remaining,
			/// and not seen before; the first failing name of each kind goes to tdedch, tdedci or
			/// tdedcj only if that field is empty.
			/// </summary>
			private bool qrvkyd(qqypyn table)
			{
				List<qqypwf> remaining = table.tyrjxl;
				HashSet<qqypwf> seen = new HashSet<qqypwf>();
				for (int i = 0; i < tdedbs.qffffy; i++)
				{
					qqyqac cell = tdedbs.qfffga[i] as qqyqac;
					if (cell == null)
					{
						// When qqypwx.gphncn is false for remaining, it is replaced by the result
						// of qqypwx.gphncp.
						if (!qqypwx.gphncn<qqypwf>(remaining))
						{
							remaining = qqypwx.gphncp<qqypwf>(remaining);
						}
						continue;
					}
					qqypwf name = cell.Name;
					if (!table.tyrjxl.Contains(name))
					{
						if (tdedch == null)
						{
							tdedch = name;
						}
						return false;
					}
					if (!remaining.Contains(name))
					{
						if (tdedci == null)
						{
							tdedci = name;
						}
						return false;
					}
					if (!seen.Add(name))
					{
						if (tdedcj == null)
						{
							tdedcj = name;
						}
						return false;
					}
				}
				return true;
			}

			/// <summary>
			/// Returns false when cfwqrm does not advance, or when a changed scope is refused by
			/// the check on tdedcb.
			/// </summary>
			private bool qrvkye(qqypxu.tvdknw scopes)
			{
				if (!scopes.cfwqrm())
				{
					return false;
				}
				tdedbw = scopes.yvixfd;
				qqyqap next = scopes.yvixfe;
				if (tdedbv != null && (object)tdedbv != (object)next)
				{
					if (!qqypwx.gphncn<qqypwr>(tdedcb) && !qqypwx.gphnco<qqypwr>(tdedcb).xicwhl.qcphpm().xjnlim)
					{
						return false;
					}
				}
				tdedbv = next;
				// Scopes found in tdedck are skipped: the enumerator advances until yvixfe
				// changes, and the call fails once yvixfi is set.
				while (tdedck.Contains((qqyqaz)tdedbv))
				{
					while ((object)scopes.yvixfe == (object)tdedbv)
					{
						scopes.cfwqrm();
					}
					tdedbw = scopes.yvixfd;
					tdedbv = scopes.yvixfe;
					if (scopes.yvixfi)
					{
						return false;
					}
				}
				return true;
			}
		}
	}
}

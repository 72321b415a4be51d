/*
 * Part of the pympni struct that matches pairs of operands against references and sheets and
 * builds entries from them. bqchay checks an entry's reference against its area, replaces the
 * shared state value and returns one of two derived operands chosen by kind. bqchaz and bqchba
 * turn up to two areas into usable sheets. bqchbe walks a chain of sheets, and bqchbc records
 * matching references into a caller's result list, with bqchbb deciding when a converted retry is
 * allowed. bqchbh builds the resulting entry, and the nested classes carry per-pair data and flag
 * tests.
 */
using System.Collections.Generic;
namespace AlleNo.Extensions
{
	internal partial struct pympni
	{
		private pympql bqchay(pympog kind, pympqe entry)
		{
			pymprt area = entry.hiwtpc;
			// Both elements of the entry's reference must pass tmiqkj against the entry's own
			// area; if either fails, the reference itself is thrown back as the error argument.
			if (!pymprw.tmiqkj(area, entry.hklkgy.nprtqp().lwiquw[pymsha.mckicj(1)], area) || !pymprw.tmiqkj(area, entry.hklkgy.nprtqp().lwiquw[pymsha.mckicj(0)], area))
			{
				pympso[] arguments = new pympso[pymsha.mckicj(0)];
				arguments[pymsha.mckicj(1)] = entry.hklkgy;
				throw pympss.eblvuv((pympsi)pymsha.mckicj(3959), arguments);
			}
			// The explicit cast throws InvalidCastException if tyicna is not a pympqs. The state's
			// vdwcrg is replaced before the lookups below, so they and any later caller see the
			// new value.
			pympqs state = (pympqs)entry.tyicna;
			pympql previous = state.vdwcrg;
			pympqz current = bqcgyr(previous);
			state.vdwcrg = current;
			pympmx.dahqth(pymsgz.mckicg(584777), null, current.hiwtpc.wtmfku);
			pympmx.dahqth(pymsgz.mckicg(584769), null, current.hiwtpc.wtmfku);
			pympql first = bqcgxr((pympog)pymsha.mckicj(311), current);
			pympql second = bqcgxr((pympog)pymsha.mckicj(31), current);
			// Both lookups must succeed even though only one is returned, so a missing one fails
			// the whole call.
			if (first == null || second == null)
			{
				pympso[] arguments = new pympso[pymsha.mckicj(0)];
				arguments[pymsha.mckicj(1)] = area;
				throw pympss.eblvuv((pympsi)pymsha.mckicj(3496), arguments);
			}
			first = bqcgwk(first, bqcgxi((pympnd)pymsha.mckicj(12)));
			second = bqcgwk(second, bqcgxi((pympnd)pymsha.mckicj(12)));
			// Only one kind value selects the second operand; every other kind gets the first.
			return pympoj.liltuc(area, (int)kind == pymsha.mckicj(331) ? second : first, entry);
		}

		private static pymprj bqchaz(pymprt area)
		{
			// Only one wrapper layer is removed; a wrapper inside a wrapper is not unwrapped
			// further.
			pymprn wrapper = area as pymprn;
			if (wrapper != null)
			{
				area = wrapper.ubsnnr;
			}
			pymprj sheet = area as pymprj;
			if (sheet == null)
			{
				return null;
			}
			if (!sheet.qvlccx && !sheet.ubsnnt)
			{
				return null;
			}
			if (sheet.hugvtd.mjopls())
			{
				return null;
			}
			return sheet;
		}

		/// <summary>
		/// count starts at the same index the first sheet is written to, so a null first sheet is
		/// overwritten by the second and found sheets are packed at the front. sheets must have
		/// room for both.
		/// </summary>
		private static int bqchba(pymprt first, pymprt second, pymprj[] sheets)
		{
			int count = pymsha.mckicj(1);
			sheets[pymsha.mckicj(1)] = bqchaz(first);
			if (sheets[pymsha.mckicj(1)] != null)
			{
				count += pymsha.mckicj(0);
			}
			sheets[count] = bqchaz(second);
			if (sheets[count] != null)
			{
				count += pymsha.mckicj(0);
			}
			// When both sheets were found and are the same object, the count is reset so one
			// shared sheet is not reported as two.
			if (count == pymsha.mckicj(4) && object.ReferenceEquals(sheets[pymsha.mckicj(1)], sheets[pymsha.mckicj(0)]))
			{
				count = pymsha.mckicj(0);
			}
			return count;
		}

		private static bool bqchbb(pympog kind, pymppi reference, pymprj sheet, pympru parts)
		{
			// Either part lacking wtmfks, or the resolved area lacking it, ends the check at once
			// with the same result as the other rejections.
			if (!parts[pymsha.mckicj(1)].wtmfks || !parts[pymsha.mckicj(0)].wtmfks)
			{
				return pymsha.mckicj(1) != 0;
			}
			pymprt area = pymprw.tmiqkd(reference.qfpfwm, sheet);
			if (!area.wtmfks)
			{
				return pymsha.mckicj(1) != 0;
			}
			// The unsigned subtraction is a range test: kind minus the start, cast to uint,
			// exceeds the width exactly when kind lies outside that range, including below it.
			if ((uint)((int)kind - pymsha.mckicj(362)) > (uint)pymsha.mckicj(0))
			{
				if ((uint)((int)kind - pymsha.mckicj(42)) > (uint)pymsha.mckicj(5))
				{
					return pymsha.mckicj(0) != 0;
				}
				if (!area.mclbqs((pympnd)pymsha.mckicj(12)))
				{
					return pymsha.mckicj(1) != 0;
				}
				return pymsha.mckicj(0) != 0;
			}
			if (!area.mclbqs((pympnd)pymsha.mckicj(12)))
			{
				return pymsha.mckicj(1) != 0;
			}
			// Kinds in the first range also need both parts to be one object before the check
			// succeeds.
			if (!object.ReferenceEquals(parts[pymsha.mckicj(1)], parts[pymsha.mckicj(0)]))
			{
				return pymsha.mckicj(1) != 0;
			}
			return pymsha.mckicj(0) != 0;
		}

		private bool bqchbc(List<pympnl> results, pympog kind, pymppi reference, pymprj sheet, pympql first, pympql second, bool strict)
		{
			// The reference must carry qfpfwb and exactly the constant number of parts; otherwise
			// nothing is added.
			if (!reference.qfpfwb || reference.lwiquw.sigeol != pymsha.mckicj(4))
			{
				return pymsha.mckicj(1) != 0;
			}
			pympru parts = pymprw.tmiqkh(reference.lwiquw, sheet);
			// Both success paths return one constant expression and every rejection returns the
			// other. bqchbe relies on this to stop at the first sheet that matched.
			if (bqcgwe(first, parts[pymsha.mckicj(1)]) && bqcgwe(second, parts[pymsha.mckicj(0)]))
			{
				results.Add(new pympnl(new pympsg(reference, sheet, pympru.ounlep), parts, (byte)pymsha.mckicj(1), pymsha.mckicj(1) != 0));
				return pymsha.mckicj(0) != 0;
			}
			// In strict mode, or when bqchbb refuses, no converted retry is tried.
			if (strict || !bqchbb(kind, reference, sheet, parts))
			{
				return pymsha.mckicj(1) != 0;
			}
			pymprt[] converted = new pymprt[pymsha.mckicj(4)];
			converted[pymsha.mckicj(1)] = pymprw.tmiqjk(parts[pymsha.mckicj(1)]);
			converted[pymsha.mckicj(0)] = pymprw.tmiqjk(parts[pymsha.mckicj(0)]);
			if (!bqcgwe(first, converted[pymsha.mckicj(1)]))
			{
				return pymsha.mckicj(1) != 0;
			}
			if (!bqcgwe(second, converted[pymsha.mckicj(0)]))
			{
				return pymsha.mckicj(1) != 0;
			}
			// A converted match is stored with its own byte tag and a part set rebuilt from the
			// converted areas, so it can be told apart from a direct match.
			results.Add(new pympnl(new pympsg(reference, sheet, pympru.ounlep), pympru.spocnh(converted), (byte)pymsha.mckicj(4), pymsha.mckicj(1) != 0));
			return pymsha.mckicj(0) != 0;
		}

		private pymprj bqchbe(List<pympnl> results, pympog kind, pymprj start, pympql first, pympql second, bool strict, pymprj stop)
		{
			pymprj sheet = start;
			// The walk follows hugvte links and excludes stop itself; if start is stop, no sheet
			// is visited and null is returned.
			while (sheet != null && !object.ReferenceEquals(sheet, stop))
			{
				if (bqchbd(results, kind, sheet, first, second, strict))
				{
					return sheet;
				}
				sheet = sheet.hugvte;
			}
			return null;
		}

		private pympqe bqchbh(pympog kind, pympql left, pympql right, pympru parts, pympsg reference)
		{
			pympql first = left;
			pympql second = right;
			pymprt area = pymprw.tmiqkd(reference.nprtqp().qfpfwm, reference.nprtqn());
			pympru cells = pymprw.tmiqkh(reference.nprtqp().lwiquw, reference.nprtqn());
			// Each operand is replaced by its bqcgwk form only when its own nyfaop area fails the
			// bqcgwc check against the matching cell.
			if (!bqcgwc(left.hiwtpc.nyfaop(), cells[pymsha.mckicj(1)], (pympnp)pymsha.mckicj(0)))
			{
				first = bqcgwk(left, parts[pymsha.mckicj(1)]);
			}
			if (!bqcgwc(right.hiwtpc.nyfaop(), cells[pymsha.mckicj(0)], (pympnp)pymsha.mckicj(0)))
			{
				second = bqcgwk(right, parts[pymsha.mckicj(0)]);
			}
			pympql firstResult = bqcgwo(first, cells[pymsha.mckicj(1)]);
			pympql secondResult = bqcgwo(second, cells[pymsha.mckicj(0)]);
			pymprt target;
			// Kinds in either range use the resolved area as the target; all other kinds use its
			// tmiqjk conversion.
			if ((uint)((int)kind - pymsha.mckicj(42)) <= (uint)pymsha.mckicj(5))
			{
				target = area;
			}
			else if ((uint)((int)kind - pymsha.mckicj(362)) <= (uint)pymsha.mckicj(0))
			{
				target = area;
			}
			else
			{
				target = pymprw.tmiqjk(area);
			}
			pympqe operand = bqchbg(firstResult, secondResult, cells, area, reference);
			pympqs range = pympoj.liltuz(first, second);
			pympqu source = pympoj.lilttr(null, reference);
			pympqe result = pympoj.lilttm((pympok)pymsha.mckicj(1), target, range, source, null);
			result.hklkgy = new pympsh(reference);
			if ((int)kind == pymsha.mckicj(362))
			{
				result.hklkha = (pympor)pymsha.mckicj(4);
			}
			else if ((int)kind == pymsha.mckicj(41))
			{
				result.hklkha = (pympor)pymsha.mckicj(5);
			}
			else
			{
				result.hklkha = (pympor)pymsha.mckicj(0);
			}
			result.hklkhc = bqcgwp(operand, target, (pympnp)pymsha.mckicj(1));
			return result;
		}

		private static pymprj bqchbi(pympog kind, pymprt firstArea, pymprt secondArea, out pymprj chosen)
		{
			// firstArea must be a pymprj, because qvlccv is read from it without a null check and
			// a failed cast throws NullReferenceException there.
			pymprj first = firstArea as pymprj;
			pymprj second = secondArea as pymprj;
			pymprj selected = first.qvlccv ? first : second;
			pymprj result = selected;
			if ((int)kind != pymsha.mckicj(337))
			{
				if ((int)kind == pymsha.mckicj(368))
				{
					if (object.ReferenceEquals(first, second))
					{
						// For this kind, selected.qvlccy replaces the result only when both areas
						// are the same sheet.
						result = selected.qvlccy;
					}
				}
				else if ((uint)((int)kind - pymsha.mckicj(47)) > (uint)pymsha.mckicj(4))
				{
					result = bqcgxi((pympnd)pymsha.mckicj(12));
				}
			}
			// chosen is set to selected whatever the kind, even when the returned value differs
			// from it.
			chosen = selected;
			return result;
		}

		private sealed class lpfuru
		{
			public pympql fmlwjd;

			public pympql fmlwje;

			public pympnd fmlwjf;

			public pympnd fmlwjg;

			public pympnd fmlwjh;

			public pympnd fmlwji;

			public pymprt fmlwjj;

			public pymprt fmlwjk;

			public pymprt fmlwjl;

			public pymprt fmlwjm;

			public pympnj fmlwjn;

			public pympnk fmlwjo;

			/// <summary>
			/// The constructor fills every field except fmlwjn and fmlwjo, which keep their
			/// defaults until the caller sets them.
			/// </summary>
			public lpfuru(pympql zkp, pympql zkq)
			{
				fmlwjd = zkp;
				fmlwjj = fmlwjd.hiwtpc;
				fmlwje = zkq;
				fmlwjk = fmlwje.hiwtpc;
				fmlwjl = fmlwjj.nyfaop();
				fmlwjm = fmlwjk.nyfaop();
				// Each code is the area's qvlcco when qvlccn is set, else one shared default
				// constant.
				fmlwjf = (pympnd)(fmlwjj.qvlccn ? (uint)fmlwjj.qvlcco : (uint)pymsha.mckicj(47));
				fmlwjg = (pympnd)(fmlwjk.qvlccn ? (uint)fmlwjk.qvlcco : (uint)pymsha.mckicj(47));
				fmlwjh = (pympnd)(fmlwjl.qvlccn ? (uint)fmlwjl.qvlcco : (uint)pymsha.mckicj(47));
				fmlwji = (pympnd)(fmlwjm.qvlccn ? (uint)fmlwjm.qvlcco : (uint)pymsha.mckicj(47));
			}

			public bool mxxakg()
			{
				// Each of these tests masks one bit group of fmlwjo and reports whether any of
				// those bits is set.
				return (uint)((int)fmlwjo & pymsha.mckicj(39)) > (uint)pymsha.mckicj(1);
			}

			public bool mxxakh()
			{
				return (uint)((int)fmlwjo & pymsha.mckicj(5)) > (uint)pymsha.mckicj(1);
			}

			public bool mxxaki()
			{
				return (uint)((int)fmlwjo & pymsha.mckicj(0)) > (uint)pymsha.mckicj(1);
			}

			public bool mxxakj()
			{
				return (uint)((int)fmlwjo & pymsha.mckicj(838)) > (uint)pymsha.mckicj(1);
			}
		}

		private class lpfurv
		{
			public pympnd wdftts;

			public pympnd wdfttt;

			public pympnk wdfttu;

			public int wdfttv;

			public pympni.lpfurz wdfttw;

			public pympob wdfttx;

			public pympoe wdftty;

			/// <summary>
			/// The protected constructor leaves every field at its default for subclasses to fill.
			/// </summary>
			protected lpfurv()
			{
			}

			public lpfurv(pympnd zkr, pympnd zks, pympnk zkt, int zku, pympni.lpfurz zkv, pympob zkw, pympoe zkx)
			{
				wdftts = zkr;
				wdfttt = zks;
				wdfttu = zkt;
				wdfttv = zku;
				wdfttw = zkv;
				wdfttx = zkw;
				wdftty = zkx;
			}

			public bool idgsuz()
			{
				// These tests read bit groups of wdfttx the same way lpfuru reads fmlwjo.
				return (uint)((int)wdfttx & pymsha.mckicj(0)) > (uint)pymsha.mckicj(1);
			}

			public bool idgsva()
			{
				return (uint)((int)wdfttx & pymsha.mckicj(4)) > (uint)pymsha.mckicj(1);
			}

			public bool idgsvb()
			{
				return (uint)((int)wdfttx & pymsha.mckicj(6)) > (uint)pymsha.mckicj(1);
			}
		}

		private sealed partial class lpfurw : lpfurv
		{
			/// <summary>
			/// These readonly fields can only be set by constructors in other parts of this partial
			/// class.
			/// </summary>
			private readonly pympoc wdfttz;

			private readonly pymprt wdftua;

			private readonly pymprt wdftub;
		}
	}
}

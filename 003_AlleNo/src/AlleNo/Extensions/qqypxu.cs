/*
 * Builds a cursor that walks through the entries of a qqyqba list and yields a chain of qqypyn
 * results for each qqyqap entry. fkjyqk puts the shared qqypwf, the list and the caller's
 * arguments into a new tvdknw. That cursor tracks its position in yhvipj, along with its current
 * entry and current result. Each cfwqrm call moves to the next result, loading the next entry when
 * the current chain ends, and returns false once the list is used up.
 */
using System.Collections.Generic;
using AlleNo.Formulas;
using AlleNo.Formulas.Operators;
using AlleNo.Styles;
namespace AlleNo.Extensions
{
	internal sealed class qqypxu
	{
		private readonly qqyqba xsmufq;

		private readonly qqypwf xsmufr;

		private qqyqba hobhph => xsmufq;

		public qqypxu(qqyqba adkj, qqypwf adkk)
		{
			xsmufr = adkk;
			xsmufq = adkj;
		}

		public tvdknw fkjyqk(qqyqaz adkl, qqypyi adkm, int adkn, qqypxq adko, qqypza adkp, qqypxb adkq)
		{
			return new tvdknw(xsmufr, hobhph, adkl, adkm, adkn, adko, adkp, adkq);
		}

		public class tvdknw
		{
			private readonly qqypyi yhvipb;

			private readonly qqyqba yhvipc;

			private readonly qqyqaz yhvipd;

			private readonly qqypwf yhvipe;

			private readonly int yhvipf;

			private readonly qqypza yhvipg;

			private readonly qqypxq yhviph;

			private readonly qqypxb yhvipi;

			private int yhvipj;

			private qqypyn yhvipk;

			private qqyqap yhvipl;

			private bool yhvipm;

			private bool yhvipn;

			private bool yhvipo;

			public tvdknw(qqypwf adkr, qqyqba adks, qqyqaz adkt, qqypyi adku, int adkv, qqypxq adkw, qqypza adkx, qqypxb adky)
			{
				yhvipe = adkr;
				yhvipc = adks;
				yhvipd = adkt;
				yhvipb = adku;
				yhvipf = adkv;
				yhviph = adkw;
				yhvipg = adkx;
				yhvipi = adky;
			}

			public qqypyn yvixfd
			{
				get => yhvipk;
				private set => yhvipk = value;
			}

			public qqyqap yvixfe
			{
				get => yhvipl;
				private set => yhvipl = value;
			}

			public bool yvixff
			{
				get => yhvipm;
				private set => yhvipm = value;
			}

			public bool yvixfg
			{
				get => yhvipn;
				private set => yhvipn = value;
			}

			public bool yvixfh
			{
				get => yhvipo;
				private set => yhvipo = value;
			}

			/// <summary>
			/// True before the first successful cfwqrm and after the cursor is exhausted, because a
			/// failed walk leaves yvixfd null.
			/// </summary>
			public bool yvixfi => yvixfd == null;

			public bool cfwqrm()
			{
				// With no entry loaded (first call or after exhaustion) it loads one first, so an
				// empty list returns false at once.
				if (yvixfe == null && !cfwqrp())
				{
					return false;
				}
				return cfwqro();
			}

			private bool cfwqrn()
			{
				// Returns false when yhvipi is null.
				qqypxb a = yhvipi;
				if (a == null)
				{
					return false;
				}
				// Compares the names from qqypwo with yhvipi's qqyqac items position by position
				// and skips other items. It is true at the first mismatch, or when the name list
				// ends before yhvipi's count.
				List<qqypwf> b = qqypwo.ajcffy.qrvkxz(yvixfd, yhvipd).tyrjxl;
				List<qqypzr> c = a.qfffga;
				for (int d = 0; d < a.qffffy; d++)
				{
					qqyqac e = c[d] as qqyqac;
					if (e == null)
					{
						continue;
					}
					if (b[d] != e.Name)
					{
						return true;
					}
					if (d == b.Count - 1 && d != a.qffffy - 1)
					{
						return true;
					}
				}
				return false;
			}

			private bool cfwqro()
			{
				do
				{
					// A null yvixfd starts a new chain from the entry's uxmjmi, and otherwise
					// steps on from the previous result. A result that is not qqypyn ends the
					// chain.
					yvixfd = (yvixfd == null ? qqypyz.spfwml(yhvipe, yvixfe.uxmjmi, yhvipg) : yvixfd.caxlid(yhvipg)) as qqypyn;
					if (yvixfd != null)
					{
						return true;
					}
				}
				while (cfwqrp());
				return false;
			}

			private bool cfwqrp()
			{
				// yhvipj only grows, so each entry is loaded once, and yvixfe is cleared on
				// exhaustion.
				if (yhvipj < yhvipc.exsekf)
				{
					yvixfe = yhvipc[yhvipj++] as qqyqap;
					return true;
				}
				yvixfe = null;
				return false;
			}
		}
	}
}

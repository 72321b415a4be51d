/*
 * Applies its own modulo to pointless_number, then runs a decision loop that may forward to
 * mafgxx.Loop or exit, with or without XOR-ing the number. A second XOR-driven loop hashes the
 * formatted remainder and either forwards or records Message and returns. Key and Product are
 * forwarded untouched, and the lookup results settle every branch.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class mafgxw
	{
		internal static bool Loop(ulong pointless_number, string Key, mafgsj Product, out string Message)
		{
			Message = null;
			int hash = 0;
			pointless_number %= (ulong)maflmq.lhgaqa(4109);
			int state = maflmq.lhgaqa(0);
			bool ready = false;
			while (!ready)
			{
				// The state starts at lhgaqa(0) and is XOR-ed with lhgaqa(984); only a result of
				// 149 to 152 after the offset selects a working case.
				state ^= maflmq.lhgaqa(984);
				switch (state - 149)
				{
				case 0:
					state = 2;
					break;
				case 1:
					if (pointless_number >= (ulong)maflmq.lhgaqa(4110))
					{
						return mafgxx.Loop(pointless_number, Key, Product, out Message);
					}
					state = maflmq.lhgaqa(1);
					break;
				case 2:
					// The reduced number's own modulo, set against a lookup threshold, decides
					// whether the method moves on to the hash stage or loops again.
					if (pointless_number % (ulong)maflmq.lhgaqa(4004) >= (ulong)maflmq.lhgaqa(25))
					{
						ready = true;
						break;
					}
					state = 15;
					break;
				case 3:
					pointless_number ^= (ulong)maflmq.lhgaqa(4111);
					ready = true;
					break;
				default:
					state = maflmq.lhgaqa(0);
					break;
				}
			}
			ulong remainder = pointless_number % (ulong)maflmq.lhgaqa(4112);
			int step = NPOI.SS.Formula.Loc.xnnlep(60);
			while (true)
			{
				step ^= maflmq.lhgaqa(995);
				switch (step)
				{
				case -156:
					Message = string.Format(maflmp.lhgapx(518603), pointless_number);
					step = Org.BouncyCastle.Asn1.X509.AttributeTable.fcdhnr(97);
					break;
				case -155:
					hash = remainder.ToString(maflmp.lhgapx(518580)).GetHashCode();
					step = -5;
					break;
				case -154:
					step = -6;
					break;
				case -153:
					// Fewer characters than the threshold keeps the loop going; reaching the
					// threshold forwards to mafgxx.Loop with the current pointless_number.
					if (Enumerable.Count<char>(Enumerable.ToArray<char>(hash.ToString() + maflmp.lhgapx(518582))) < maflmq.lhgaqa(6))
					{
						step = -8;
						break;
					}
					return mafgxx.Loop(pointless_number, Key, Product, out Message);
				case -152:
					return maflmq.lhgaqa(1) != 0;
				default:
					step = NPOI.SS.Formula.Loc.xnnlep(60);
					break;
				}
			}
		}
	}
}

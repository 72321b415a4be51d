using System.Collections.Generic;
using AlleNo.Flex;

namespace AlleNo.Extensions
{
	internal static class fkgltv
	{
		/// <summary>
		/// Checks the value that aeat resolves to and caches the outcome in xnqejr, where false
		/// means passed and true means failed. It returns true on a pass. A cached failure returns
		/// false at once only when aeau has yvgasm; otherwise the checks run again so that the
		/// throwing path can report it.
		/// </summary>
		public static bool yjmeul(fkglug aeat, fkgltu aeau)
		{
			fkglug fkglug = aeat.kdklbj(false);
			fkgltw fkgltw2 = fkglug as fkgltw;
			if (fkgltw2 == null)
			{
				fkglua fkglua = fkglug as fkglua;
				if (fkglua == null)
				{
					// Values that resolve to neither type have nothing to check and pass.
					return true;
				}
				fkgltw2 = fkglua.ugcyfr();
			}
			// An empty wuacrl leaves nothing to check against, so the value is recorded as passed.
			if (fkgltw2.wuacrl.dnsxxu == 0)
			{
				fkgltw2.xnqejr = false;
				return true;
			}
			bool? xnqejr = fkgltw2.xnqejr;
			if (xnqejr.HasValue)
			{
				if (!xnqejr.GetValueOrDefault())
				{
					return true;
				}
				if ((aeau & fkgltu.yvgasm) != 0)
				{
					return false;
				}
			}
			fkgluh fkgluh2 = fkgltw2.wuacrh.yiawqi();
			fkgluh fkgluh3 = fkgltw2.wuacrk;
			fkgluh fkgluh4 = fkgltw2.wuacrl;
			if (fkgltw2.wuacrg != null)
			{
				bool? xnqejr3 = fkgltw2.wuacrg.xnqejr;
				// wuacrg is checked again when it has no cached result, or when wvifnb asks for a
				// fresh check.
				if (!xnqejr3.HasValue || (aeau & fkgltu.wvifnb) != 0)
				{
					if (!yjmeul(fkgltw2.wuacrg, aeau))
					{
						fkgltw2.xnqejr = true;
						return false;
					}
				}
			}
			// Pairs the yiawqi entries with wuacrk by index. Only the yvgasm bit is passed on, so
			// a failure there either throws or returns false.
			if (fkgluh2.dnsxxu > 0 && !yjmeun(fkgltw2.wuacrh, fkgluh2, fkgluh3, fkgluh4, null, aeau & fkgltu.yvgasm))
			{
				fkgltw2.xnqejr = true;
				return false;
			}
			for (int i = 0; i < fkgluh3.dnsxxu; i++)
			{
				fkglug fkglug2 = fkgluh3[i].kdklbj(true);
				fkgltw fkgltw3 = fkglug2 as fkgltw;
				if (fkgltw3 != null && !fkgltw3.xnqejr.HasValue)
				{
					// The return value is ignored and the cached result is read back instead.
					// Nested entries are checked with wvifnb set, and a failure in one of them
					// fails this value too.
					yjmeul(fkgltw3, aeau | fkgltu.wvifnb);
					if (fkgltw3.xnqejr.GetValueOrDefault())
					{
						fkgltw2.xnqejr = true;
						return false;
					}
				}
			}
			fkgltw2.xnqejr = false;
			return true;
		}

		public static void yjmeum(fkgluu aeav)
		{
			if (aeav.uxasyi.dnsxxu > 0)
			{
				// uxasyi is passed both as the list paired by index and as the second list for
				// kkjsbb, with the jtsygy flags.
				yjmeun(aeav.bsqlfq(), aeav.bsqlfq().nbgwkx, aeav.uxasyi, aeav.bsqlfo().wuacrl, aeav.uxasyi, fkgltu.jtsygy);
			}
		}

		private static bool yjmeun(fkglse aeaw, fkgluh aeax, fkgluh aeay, fkgluh aeaz, fkgluh aeba, fkgltu aebb)
		{
			// Stops at the first failing pair. aeay must have at least as many entries as aeax.
			for (int i = 0; i < aeax.dnsxxu; i++)
			{
				fkgluk b = (fkgluk)aeax[i];
				fkglug c = aeay[i];
				if (!yjmeuo(aeaw, b, c, aeaz, aeba, aebb))
				{
					return false;
				}
			}
			return true;
		}

		private static bool yjmeuo(fkglse aebc, fkgluk aebd, fkglug aebe, fkgluh aebf, fkgluh aebg, fkgltu aebh)
		{
			// Without yvgasm, every failure below throws through fkglvf.dthycr instead of
			// returning false.
			bool flag = (aebh & fkgltu.yvgasm) == 0;
			if (aebd.enbgnf && !aebe.wuacrp)
			{
				if (flag)
				{
					throw fkglvf.dthycr(fkgluv.dthyck, (fkglvb)aebc, new fkglvd(aebd), (fkglvb)aebe);
				}
				return false;
			}
			fkgluh fkgluh = fkgluj.kkjsbb(aebd.enbgnk, aebf, aebg);
			int num = 0;
			if (aebd.enbgng)
			{
				if (!aebe.wuacrq)
				{
					if (flag)
					{
						throw fkglvf.dthycr(fkgluv.dthycl, (fkglvb)aebc, new fkglvd(aebd), (fkglvb)aebe);
					}
					return false;
				}
				// Under enbgng, the first entry is skipped when it has enbgnn. For example, in a
				// list of three whose first entry has enbgnn, only the last two are checked.
				if (fkgluh.dnsxxu != 0 && fkgluh[0].ugcyfq(fkglpq.enbgnn))
				{
					num = 1;
				}
			}
			for (int i = num; i < fkgluh.dnsxxu; i++)
			{
				fkglug fkglug = fkgluh[i];
				if (!yjmeup(aebe, fkglug))
				{
					if (flag)
					{
						fkgluv function;
						if (aebe.wuacrp)
						{
							function = fkgluv.dthycn;
						}
						else
						{
							fkglua fkglua = aebe as fkglua;
							// The error kind depends on whether xcsnrg of aebe is related by
							// spntlw to the failing entry. It is dthycp if the entry also has
							// enbgkv or is xcsnrg itself, otherwise dthyco.
							if (fkglua != null && fkglsg.spntlw(fkglua.xcsnrg, fkglug))
							{
								if (fkglug.ugcyfq(fkglpq.enbgkv) || ReferenceEquals(fkglua.xcsnrg, fkglug))
								{
									function = fkgluv.dthycp;
								}
								else
								{
									function = fkgluv.dthyco;
								}
							}
							else
							{
								function = fkgluv.dthycm;
							}
						}
						throw fkglvf.dthycr(function, new fkglvb(aebc), new fkglvb(fkglug, fkgluy.kkjsbf), (fkglvb)(fkglug)aebd, new fkglvb(aebe, fkgluy.kkjsbf));
					}
					return false;
				}
			}
			// enbgne passes at once when aebe has xcsnrh. Otherwise, wuacsd lets it pass when
			// wuacrh has yiawqe and not yiawpu after spntli.
			if (!aebd.enbgne || aebe.xcsnrh)
			{
				return true;
			}
			if (aebe.wuacsd)
			{
				fkglrp fkglrp = ((fkgltw)aebe).wuacrh;
				fkglsg.spntli(fkglpl.jgjdrg(fkglpp.jekine), fkglrp, fkglsh.imvfdp);
				if (fkglrp.yiawqe() && !fkglrp.yiawpu())
				{
					return true;
				}
			}
			if (flag)
			{
				throw fkglvf.dthycr(fkgluv.dthyci, (fkglvb)aebc, new fkglvd(aebd), (fkglvb)aebe);
			}
			return false;
		}

		private static bool yjmeup(fkglug aebi, fkglug aebj)
		{
			if (ReferenceEquals(aebj, aebi))
			{
				return true;
			}
			// Only the kinds jtsygz, jtsyhe, jtsyhi and jtsyhh can match, and jtsyhh values are
			// unwrapped through ugcyfr first.
			switch (aebj.jpnboz)
			{
			case fkglui.jtsygz:
			case fkglui.jtsyhe:
			case fkglui.jtsyhi:
				break;
			case fkglui.jtsyhh:
				aebj = ((fkglua)aebj).ugcyfr();
				break;
			default:
				return false;
			}
			switch (aebi.jpnboz)
			{
			case fkglui.jtsygz:
			case fkglui.jtsyhe:
			case fkglui.jtsyhi:
				break;
			case fkglui.jtsyhh:
				aebi = ((fkglua)aebi).ugcyfr();
				break;
			default:
				return false;
			}
			// The value being checked is passed first to spntlw.
			return fkglsg.spntlw(aebi, aebj);
		}
	}
}

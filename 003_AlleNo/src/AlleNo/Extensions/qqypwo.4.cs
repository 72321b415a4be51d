/*
 * Builds a result for an expression bound to a type and value, and defines helper classes for
 * conversions. These hold a value pair with their types and codes, conversion records with flag
 * sets, a candidate checker that can apply a conversion through its owning qqypwo, and a stateful
 * resolver. Flag tests mask a field with a qqytdz.bvtfwh value and compare the result, unsigned,
 * against qqytdz.bvtfwh(1). The resolver's entry point qrvkxp runs qrvkxs and then qrvkxu, and
 * throws the exception from qrvkyl when qrvkxu returns false.
 */
using System.Collections.Generic;

namespace AlleNo.Extensions {
    internal partial struct qqypwo
    {
		/// <summary>
		/// Creates the result with qqypxp.hbumkr, then attaches a qqyqbn built from the
		/// expression's source and a conversion of that source's wdvlss info. umyngy and umyngz are
		/// given the same instance, so a change made through one is seen through the other.
		/// </summary>
		private static qqyqah bsydti(qqypxm context, qqypxy expression, qqyqaz type, qqypzr value)
		{
			qqypyo source = qqypye.abgtkk(expression);
			qqyqah result = qqypxp.hbumkr(context, type, value);
			qqypyi info = source.wdvlss();
			qqyqap converted = qqyqbc.iwimhu(info, qqyqba.jycutp);
			result.umyngy = new qqyqbn(source, converted, (qqyqba)null);
			result.umyngz = result.umyngy;
			return result;
		}

		/// <summary>
		/// Caches both values, their types (sycmsn) and the qksowe form of each type, plus one code
		/// per type. Each code is the type's xjnlie when xjnlid is set, otherwise the code cast
		/// from qqytdz.bvtfwh(42).
		/// </summary>
		sealed class ajcffq
		{
			public qqypzr lmrfam;
			public qqypzr lmrfan;
			public qqypwj lmrfao;
			public qqypwj lmrfap;
			public qqypwj lmrfaq;
			public qqypwj lmrfar;
			public qqyqaz lmrfas;
			public qqyqaz lmrfat;
			public qqyqaz lmrfau;
			public qqyqaz lmrfav;
			public qqypwp lmrfaw;
			public qqypwq lmrfax;

			public ajcffq(qqypzr left, qqypzr right)
			{
				lmrfam = left;
				lmrfan = right;
				// The types must be read first, because lmrfau and lmrfav are derived from them
				// and all four codes below read those four types.
				lmrfas = lmrfam.sycmsn;
				lmrfat = lmrfan.sycmsn;
				lmrfau = lmrfas.qksowe();
				lmrfav = lmrfat.qksowe();
				lmrfao = lmrfas.xjnlid ? (qqypwj)lmrfas.xjnlie : (qqypwj)qqytdz.bvtfwh(42);
				lmrfap = lmrfat.xjnlid ? (qqypwj)lmrfat.xjnlie : (qqypwj)qqytdz.bvtfwh(42);
				lmrfaq = lmrfau.xjnlid ? (qqypwj)lmrfau.xjnlie : (qqypwj)qqytdz.bvtfwh(42);
				lmrfar = lmrfav.xjnlid ? (qqypwj)lmrfav.xjnlie : (qqypwj)qqytdz.bvtfwh(42);
			}

			/// <summary>
			/// Each qnbwp* test masks lmrfax with a different constant. Because the comparison is
			/// unsigned, any masked value above qqytdz.bvtfwh(1) counts as true.
			/// </summary>
			public bool qnbwpg()
			{
				return (uint)((int)lmrfax & qqytdz.bvtfwh(33)) > (uint)qqytdz.bvtfwh(1);
			}

			public bool qnbwph()
			{
				return (uint)((int)lmrfax & qqytdz.bvtfwh(6)) > (uint)qqytdz.bvtfwh(1);
			}

			public bool qnbwpi()
			{
				return (uint)((int)lmrfax & qqytdz.bvtfwh(0)) > (uint)qqytdz.bvtfwh(1);
			}

			public bool qnbwpj()
			{
				return (uint)((int)lmrfax & qqytdz.bvtfwh(4301)) > (uint)qqytdz.bvtfwh(1);
			}
		}

		/// <summary>
		/// Conversion record holding source and target codes, mode, rank, category, flags and
		/// options. The protected empty constructor lets ajcffs assign the fields itself.
		/// </summary>
		class ajcffr
		{
			public qqypwj wusget;
			public qqypwj wusgeu;
			public qqypwq wusgev;
			public int wusgew;
			public qqypwo.ajcffv wusgex;
			public qqypxh wusgey;
			public qqypxk wusgez;

			protected ajcffr()
			{
			}

			public ajcffr(qqypwj sourceCode, qqypwj targetCode, qqypwq mode, int rank, qqypwo.ajcffv category, qqypxh flags, qqypxk options)
			{
				wusget = sourceCode;
				wusgeu = targetCode;
				wusgev = mode;
				wusgew = rank;
				wusgex = category;
				wusgey = flags;
				wusgez = options;
			}

			public bool asqqae()
			{
				return (uint)((int)wusgey & qqytdz.bvtfwh(0)) > (uint)qqytdz.bvtfwh(1);
			}

			public bool asqqaf()
			{
				return (uint)((int)wusgey & qqytdz.bvtfwh(5)) > (uint)qqytdz.bvtfwh(1);
			}

			public bool asqqag()
			{
				return (uint)((int)wusgey & qqytdz.bvtfwh(7)) > (uint)qqytdz.bvtfwh(1);
			}
		}

		/// <summary>
		/// Has two construction paths. One builds from explicit types, with both codes set to
		/// qqypwj.dcuyxu. The other copies another record and recovers each type through
		/// qqypwo.bsydpg, but only when its code is not dcuyxu; otherwise the type stays null, so
		/// esitlr and esitls can return null.
		/// </summary>
		sealed class ajcffs : qqypwo.ajcffr
		{
			private readonly qqypxi wusgfa;
			private readonly qqyqaz wusgfb;
			private readonly qqyqaz wusgfc;

			public ajcffs(qqyqaz sourceType, qqyqaz targetType, qqypwo.ajcffv category, qqypxh flags, qqypxi state, qqypxk options)
			{
				wusget = qqypwj.dcuyxu;
				wusgeu = qqypwj.dcuyxu;
				wusgev = (qqypwq)qqytdz.bvtfwh(1);
				wusgew = qqytdz.bvtfwh(1);
				wusgex = category;
				wusgey = flags;
				wusgez = options;
				wusgfa = state;
				wusgfb = sourceType;
				wusgfc = targetType;
			}

			public ajcffs(qqypwo owner, qqypwo.ajcffr other)
			{
				wusget = other.wusget;
				wusgeu = other.wusgeu;
				wusgev = other.wusgev;
				wusgew = other.wusgew;
				wusgex = other.wusgex;
				wusgey = other.wusgey;
				wusgez = other.wusgez;
				wusgfb = wusget != qqypwj.dcuyxu ? qqypwo.bsydpg(wusget) : null;
				wusgfc = wusgeu != qqypwj.dcuyxu ? qqypwo.bsydpg(wusgeu) : null;
				wusgfa = (qqypxi)qqytdz.bvtfwh(1);
			}

			public bool esitln()
			{
				// Turns the dcuyxu check into 1 or 0 and compares it with qqytdz.bvtfwh(1).
				return (wusget == qqypwj.dcuyxu ? 1 : 0) == qqytdz.bvtfwh(1);
			}

			/// <summary>
			/// Whether wusgfa is zero picks qqytdz.bvtfwh(1) or qqytdz.bvtfwh(0); the method
			/// reports whether the picked value is nonzero.
			/// </summary>
			public bool esitlo()
			{
				int obj;
				if (wusgfa == 0)
				{
					obj = qqytdz.bvtfwh(1);
				}
				else
				{
					obj = qqytdz.bvtfwh(0);
				}
				return obj != 0;
			}

			public bool esitlp()
			{
				return (uint)((int)wusgfa & qqytdz.bvtfwh(7)) > (uint)qqytdz.bvtfwh(1);
			}

			public bool esitlq()
			{
				return (uint)((int)wusgfa & qqytdz.bvtfwh(9)) > (uint)qqytdz.bvtfwh(1);
			}

			public qqyqaz esitlr()
			{
				return wusgfb;
			}

			public qqyqaz esitls()
			{
				return wusgfc;
			}
		}

		sealed partial class ajcffu
		{
			private readonly qqypwo bywsvw;
			private qqypzr bywsvx;
			private readonly qqyqaz bywsvy;
			private readonly qqyqaz bywsvz;
			private qqypzr bywswa;
			private readonly bool bywswb;
			private readonly qqypwv bywswc;

			public ajcffu(qqypwo owner, qqypzr value, qqyqaz sourceType, qqyqaz targetType, bool apply, qqypwv settings)
			{
				bywsvw = owner;
				bywsvx = value;
				bywsvy = sourceType;
				bywsvz = targetType;
				bywswa = null;
				bywswb = apply;
				bywswc = settings;
			}

			/// <summary>
			/// Holds the output of bsydpl; it stays null until a check succeeds with bywswb set.
			/// </summary>
			public qqypzr kbkoxi => bywswa;

			/// <summary>
			/// Returns qqytdz.bvtfwh(0) when the source type is not a qqyqap. A match through
			/// qqypyz.spfwmz succeeds at once. Otherwise success needs one of three info pairings
			/// or qqypwy.nuvulk. When bywswb is set, each success also applies the conversion into
			/// bywswa.
			/// </summary>
			private qqypxd hsrvhr(qqyqap candidate)
			{
				qqyqap source = bywsvy as qqyqap;
				if (source == null)
				{
					return (qqypxd)qqytdz.bvtfwh(0);
				}
				qqypyi sourceInfo = source.uxmjmi;
				qqypyi candidateInfo = candidate.uxmjmi;
				if (qqypyz.spfwmz(candidate, source))
				{
					if (bywswb)
					{
						int flags;
						// qqytdz.bvtfwh(7) is used only when the candidate passes ylvdiz and the
						// source's ylvdin().xjnliq equals qqytdz.bvtfwh(21). Every other case ORs
						// qqytdz.bvtfwh(9) with the extra bits.
						if (!candidateInfo.ylvdiz() || (int)sourceInfo.ylvdin().xjnliq != qqytdz.bvtfwh(21))
						{
							int extra;
							// With no value, the extra bits are qqytdz.bvtfwh(1); otherwise they
							// are the value's sycmsk masked with qqytdz.bvtfwh(2234).
							if (bywsvx == null)
							{
								extra = qqytdz.bvtfwh(1);
							}
							else
							{
								extra = (int)bywsvx.sycmsk & qqytdz.bvtfwh(2234);
							}
							flags = qqytdz.bvtfwh(9) | extra;
						}
						else
						{
							flags = qqytdz.bvtfwh(7);
						}
						bywsvw.bsydpl(bywsvx, bywsvz, out bywswa, (qqypxq)flags);
					}
					return (qqypxd)qqytdz.bvtfwh(1);
				}
				// The three pairings accepted are: the source passes ylvdiu but not ylvdji while
				// the candidate passes ylvdiw; the reverse of that; or both pass ylvdiw.
				bool matches = (sourceInfo.ylvdiu() && !sourceInfo.ylvdji() && candidateInfo.ylvdiw())
					|| (sourceInfo.ylvdiw() && candidateInfo.ylvdiu() && !candidateInfo.ylvdji())
					|| (sourceInfo.ylvdiw() && candidateInfo.ylvdiw());
				if (!matches && !qqypwy.nuvulk(bywsvy, candidate))
				{
					return (qqypxd)qqytdz.bvtfwh(0);
				}
				if (bywswb)
				{
					int extra;
					if (bywsvx == null)
					{
						extra = qqytdz.bvtfwh(1);
					}
					else
					{
						extra = (int)bywsvx.sycmsk & qqytdz.bvtfwh(2234);
					}
					bywsvw.bsydpl(bywsvx, bywsvz, out bywswa, (qqypxq)(qqytdz.bvtfwh(9) | extra));
				}
				return (qqypxd)qqytdz.bvtfwh(1);
			}

			/// <summary>
			/// Tries five checks in a fixed order and returns the first result that differs from
			/// qqytdz.bvtfwh(0), so an earlier match hides any later one. When all five fail and
			/// the source type is a qqyqbf, it returns qqytdz.bvtfwh(5).
			/// </summary>
			private qqypxd hsrvht(qqyqap candidate)
			{
				qqypxd result = hsrvhm(candidate);
				if ((int)result != qqytdz.bvtfwh(0))
				{
					return result;
				}
				result = hsrvhp(candidate);
				if ((int)result != qqytdz.bvtfwh(0))
				{
					return result;
				}
				result = hsrvhq(candidate);
				if ((int)result != qqytdz.bvtfwh(0))
				{
					return result;
				}
				result = hsrvhr(candidate);
				if ((int)result != qqytdz.bvtfwh(0))
				{
					return result;
				}
				result = hsrvhs(candidate);
				if ((int)result != qqytdz.bvtfwh(0))
				{
					return result;
				}
				if (bywsvy is qqyqbf)
				{
					return (qqypxd)qqytdz.bvtfwh(5);
				}
				return (qqypxd)qqytdz.bvtfwh(0);
			}
		}

		internal sealed partial class ajcffy
		{
			private readonly qqypwo tdedbo;

			private bool tdedbp;
			private readonly qqypwn tdedbq;
			private readonly qqyqaa tdedbr;
			private readonly qqypxb tdedbs;
			private readonly qqypxb tdedbt;
			private readonly qqypwo.ajcffx tdedbu;
			private qqyqap tdedbv;
			private qqypyn tdedbw;
			private qqyqba tdedbx;
			private qqyqba tdedby;
			private int tdedbz;
			private readonly qqypwo.ajcffz tdedca;
			private readonly List<qqypwr> tdedcb;
			private readonly qqyqbm tdedcc;
			private readonly qqyqbm tdedcd;
			private readonly qqyqbm tdedce;
			private readonly qqyqbm tdedcf;
			private readonly qqyqbi tdedcg;
			private qqypwf tdedch;
			private qqypwf tdedci;

			private qqypwf tdedcj;

			private readonly List<qqyqaz> tdedck;

			private bool tdedcl;

			/// <summary>
			/// tdedbz starts at -1, the four reference fields start null, and the collections start
			/// empty. tdedbp is true only if qqytdz.bvtfwh(1) is nonzero.
			/// </summary>
			public ajcffy(qqypwo owner, qqypwn context, qqyqaa request, qqypxb first, qqypxb second, qqypwo.ajcffx callback)
			{
				tdedbo = owner;
				tdedbp = qqytdz.bvtfwh(1) != 0;
				tdedbq = context;
				tdedbr = request;
				tdedbs = first;
				tdedbt = second;
				tdedbu = callback;
				tdedbv = null;
				tdedbw = null;
				tdedbx = null;
				tdedby = null;
				tdedbz = -1;
				tdedca = new qqypwo.ajcffz();
				tdedcb = new List<qqypwr>();
				tdedcc = new qqyqbm();
				tdedcd = new qqyqbm();
				tdedce = new qqyqbm();
				tdedcf = new qqyqbm();
				tdedcg = new qqyqbi();
				tdedck = new List<qqyqaz>();
			}

			public void qrvkxp()
			{
				qrvkxs();
				if (!qrvkxu())
				{
					throw qrvkyl();
				}
			}

			/// <summary>
			/// Returns the instance created in the constructor, not a copy, so the caller sees any
			/// later changes to it.
			/// </summary>
			public qqypwo.ajcffz qrvkxq()
			{
				return tdedca;
			}

			/// <summary>
			/// When the request's sycmsk masked with qqytdz.bvtfwh(5) is nonzero, returns eootim.
			/// Otherwise it returns the type of eootij, or null when there is no value.
			/// </summary>
			private static qqyqaz qrvkxr(qqyqaa request)
			{
				int num = (int)request.sycmsk & qqytdz.bvtfwh(5);
				if (num != 0)
				{
					return request.eootim;
				}
				qqypzr value = request.eootij;
				if (value != null)
				{
					return value.sycmsn;
				}
				return null;
			}
		}
    }
}

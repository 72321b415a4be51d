/*
 * Decides whether a symbol or type can be reached from a given place, and sends diagnostics
 * through the shared context taken from ydragr.mnqkoy. CheckAccess first runs the member-level
 * test in CheckMemberAccess and only then tests the containing type through IsTypeAccessible,
 * which walks enclosing scopes and type arguments by recursion. Report and ReportAccess build
 * argument arrays for Context.shjtnl, and the getters expose parts of the same context.
 * SymbolListPair holds two item arrays, each with an explicit count, plus a flags value.
 */
using System;

namespace IronXL.Extensions
{
	internal abstract class AccessChecker
	{
		/// <summary>
		/// Evaluated on each access, so every method uses whatever ydragr.mnqkoy holds at the
		/// moment of the call.
		/// </summary>
		private yexohw Context => ydragr.mnqkoy;

		public abstract yexodv GetScope();

		/// <summary>
		/// When type.pgfgri() is false, nothing is reported and the qobowp(1) flag is returned;
		/// otherwise Report runs and the qobowp(0) flag is returned, so callers can tell the two
		/// outcomes apart.
		/// </summary>
		public bool TryReport(yexods symbol, yexogo type, yexohk code)
		{
			bool shouldReport = type.pgfgri();
			if (!shouldReport)
			{
				return yexryu.qobowp(1) != 0;
			}
			Report(symbol, type, code);
			return yexryu.qobowp(0) != 0;
		}

		/// <summary>
		/// Any member-level outcome other than qobowp(3) is final. Symbols without a containing
		/// type, or scopes where pgfgqn().ptkqdj() holds, pass without the type test.
		/// </summary>
		public virtual yexoct CheckAccess(yexods symbol, yexogb scope, yexods within, yexogo through)
		{
			yexoct result = CheckMemberAccess(symbol, scope, within, through);
			if ((int)result != yexryu.qobowp(3))
			{
				return result;
			}
			yexogo containingType = symbol.zsj();
			if (containingType == null)
			{
				return (yexoct)yexryu.qobowp(3);
			}
			if (scope.pgfgqn().ptkqdj())
			{
				return (yexoct)yexryu.qobowp(3);
			}
			// When the scope lists more than qobowp(1) entries, the containing type is substituted
			// against the scope first, so the type test sees the substituted type.
			if (scope.jebuoa().roapeu > yexryu.qobowp(1))
			{
				containingType = Context.ztd().fvevgd(containingType, scope);
			}
			if (IsTypeAccessible(containingType, within))
			{
				return (yexoct)yexryu.qobowp(3);
			}
			return (yexoct)yexryu.qobowp(1);
		}

		/// <summary>
		/// Types whose normalized form fails pgfgpc pass at once. Otherwise each scope from
		/// pgfgov() outward along tnjqco must grant access to its own symbol, and then every type
		/// argument must pass this same check recursively.
		/// </summary>
		public virtual bool IsTypeAccessible(yexogo type, yexods within)
		{
			type = type.pgfgqk(yexryu.qobowp(0) != 0);
			if (!type.pgfgpc())
			{
				return yexryu.qobowp(0) != 0;
			}
			for (yexogb scope = type.pgfgov(); scope != null; scope = scope.tnjqco)
			{
				yexoct result = CheckMemberAccess((yexods)scope.jebunz(), scope.tnjqco, within, null);
				if (yexryu.qobowp(3) != (int)result)
				{
					return yexryu.qobowp(1) != 0;
				}
			}
			yexogp typeArguments = type.pgfgov().jebuoa();
			for (int index = yexryu.qobowp(1); index < typeArguments.roapeu; index += yexryu.qobowp(0))
			{
				if (!IsTypeAccessible(typeArguments[index], within))
				{
					return yexryu.qobowp(1) != 0;
				}
			}
			return yexryu.qobowp(0) != 0;
		}

		/// <summary>
		/// With a symbol, the array carries the type and a yexohr wrapping the symbol; without one,
		/// only the type is sent under the same code.
		/// </summary>
		public void Report(yexods symbol, yexogo type, yexohk code)
		{
			if (symbol != null)
			{
				yexohq[] arguments = new yexohq[yexryu.qobowp(3)];
				arguments[yexryu.qobowp(1)] = (yexohq)type;
				arguments[yexryu.qobowp(0)] = new yexohr(symbol);
				Context.shjtnl(code, arguments);
				return;
			}
			yexohq[] singleArgument = new yexohq[yexryu.qobowp(0)];
			singleArgument[yexryu.qobowp(1)] = (yexohq)type;
			Context.shjtnl(code, singleArgument);
		}

		public yexohw GetContext()
		{
			return Context;
		}

		public yexoai GetDeclarations()
		{
			return Context.ztb();
		}

		public yexogs GetTypeSubstitution()
		{
			return Context.ztd();
		}

		public yexodx GetOptions()
		{
			return Context.ztf();
		}

		public yexoea GetSettings()
		{
			return Context.ztg();
		}

		public yexodi GetDefinitions()
		{
			return Context.zth();
		}

		public yexogm GetSymbols()
		{
			return Context.ztc();
		}

		/// <summary>
		/// The switch settles kinds omnpko and omnpkt outright and makes the other known kinds need
		/// a non-null within. Any unlisted kind throws.
		/// </summary>
		private yexoct CheckMemberAccess(yexods symbol, yexogb scope, yexods within, yexogo through)
		{
			switch (symbol.wxyvtc())
			{
			case yexodp.omnpko:
				return (yexoct)yexryu.qobowp(1);
			case yexodp.omnpkt:
				return (yexoct)yexryu.qobowp(3);
			case yexodp.omnpkp:
			case yexodp.omnpkr:
				if (within == null)
				{
					return (yexoct)yexryu.qobowp(1);
				}
				break;
			case yexodp.omnpkq:
			case yexodp.omnpks:
				if (within == null)
				{
					return (yexoct)yexryu.qobowp(1);
				}
				if (within.wxyvtc(symbol))
				{
					return (yexoct)yexryu.qobowp(3);
				}
				if ((int)symbol.wxyvtc() == yexryu.qobowp(3))
				{
					return (yexoct)yexryu.qobowp(1);
				}
				break;
			default:
				throw yexnzx.ubsosf();
			}

			// The enclosing type of within is the first ancestor along yeyipw that passes wxyvth
			// or wxyvti. Access is granted when it, or any type outward along ptkqcc, is the owner
			// by reference.
			yexocx owner = yexodt.zsr((yexods)symbol.yeyipw);
			yexocx withinType = null;
			for (yexods current = within; current != null; current = current.yeyipw)
			{
				if (current.wxyvth())
				{
					withinType = yexodt.zsr(current);
					break;
				}
				if (current.wxyvti())
				{
					withinType = yexodt.zss(current).ywcgdq();
					break;
				}
			}
			if (withinType == null)
			{
				return (yexoct)yexryu.qobowp(1);
			}
			for (yexocx outer = withinType; outer != null; outer = outer.ptkqcc())
			{
				if ((object)outer == (object)owner)
				{
					return (yexoct)yexryu.qobowp(3);
				}
			}
			if ((int)symbol.wxyvtc() == yexryu.qobowp(0))
			{
				return (yexoct)yexryu.qobowp(1);
			}

			// The through scope is resolved only when through is non-null and symbol.dnljob is
			// false. A candidate that passes ptkqbu(owner) then also needs pgfgqn() of that scope
			// to pass ptkqbu for it.
			yexogb throughScope = null;
			if (through != null && !symbol.dnljob)
			{
				throughScope = Context.dfytqh(through);
			}
			bool derives = (byte)yexryu.qobowp(1) != 0;
			for (yexocx candidate = withinType; candidate != null; candidate = candidate.ptkqcc())
			{
				if (candidate.ptkqbu(owner))
				{
					derives = (byte)yexryu.qobowp(0) != 0;
					if (throughScope != null && !throughScope.pgfgqn().ptkqbu(candidate))
					{
						continue;
					}
					return (yexoct)yexryu.qobowp(3);
				}
			}
			// The derives flag leaves its initial value only once some candidate passes
			// ptkqbu(owner). With a through scope, that case yields the separate qobowp(0) result
			// instead of qobowp(1).
			if (!derives)
			{
				return (yexoct)yexryu.qobowp(1);
			}
			if (throughScope != null)
			{
				return (yexoct)yexryu.qobowp(0);
			}
			return (yexoct)yexryu.qobowp(1);
		}

		/// <summary>
		/// Computes the state lazily. wxyvtf runs only while wxyvte is unset, and its value is
		/// stored only when true, so a false result is computed again on later calls.
		/// </summary>
		public bool EnsureSymbolState(yexods symbol)
		{
			if (symbol == null)
			{
				return yexryu.qobowp(1) != 0;
			}
			if (!symbol.wxyvte())
			{
				bool value = symbol.wxyvtf();
				if (value)
				{
					symbol.wxyvtc(value);
				}
			}
			if (symbol.wxyvte())
			{
				return symbol.zsh();
			}
			return yexryu.qobowp(1) != 0;
		}

		/// <summary>
		/// Mirrors EnsureSymbolState for types, using pgfgpy, pgfgqa, pgfgpz and pgfgpw.
		/// </summary>
		public bool EnsureTypeState(yexogo type)
		{
			if (type == null)
			{
				return yexryu.qobowp(1) != 0;
			}
			if (!type.pgfgpy())
			{
				bool value = type.pgfgqa();
				if (value)
				{
					type.pgfgpz(value);
				}
			}
			if (type.pgfgpy())
			{
				return type.pgfgpw();
			}
			return yexryu.qobowp(1) != 0;
		}

		/// <summary>
		/// Only the qobowp(0) outcome of CheckAccess reports code qobowp(3506) with reference,
		/// through and within. Every other outcome reports code qobowp(616) with the reference
		/// alone.
		/// </summary>
		public void ReportAccess(yexogy reference, yexods within, yexogo through)
		{
			if ((int)CheckAccess(reference.lvwtde, reference.zvh(), within, through) == yexryu.qobowp(0))
			{
				yexohq[] arguments = new yexohq[yexryu.qobowp(4)];
				arguments[yexryu.qobowp(1)] = (yexohq)reference;
				arguments[yexryu.qobowp(0)] = (yexohq)through;
				arguments[yexryu.qobowp(3)] = (yexohq)within;
				Context.shjtnl((yexohk)yexryu.qobowp(3506), arguments);
				return;
			}
			yexohr[] singleArgument = new yexohr[yexryu.qobowp(0)];
			singleArgument[yexryu.qobowp(1)] = (yexohr)reference;
			Context.shjtnl((yexohk)yexryu.qobowp(616), singleArgument);
		}

		/// <summary>
		/// Only the qobowp(3) outcome counts as accessible. The qobowp(0) and qobowp(1) outcomes
		/// both yield the opposite result.
		/// </summary>
		public bool IsAccessible(yexods symbol, yexogb scope, yexods within, yexogo through)
		{
			return (int)CheckAccess(symbol, scope, within, through) == yexryu.qobowp(3);
		}
	}
	/// <summary>
	/// Each count is kept apart from its array, so the count stays meaningful when the array is
	/// null.
	/// </summary>
	internal sealed class SymbolListPair
	{
		public yexogo[] FirstItems;

		public int FirstCount;

		public yexogo[] SecondItems;

		public int SecondCount;

		public yexocv Flags;

		/// <summary>
		/// List-based construction clones each list's Items array, which is a shallow copy, so
		/// later writes to the source array leave the pair unchanged.
		/// </summary>
		public SymbolListPair(yexogp first, yexogp second, yexocv flags)
		{
			Initialize(first, second, flags);
		}

		public SymbolListPair(yexogb owner)
			: this(owner, (yexogp)null, (yexocv)yexryu.qobowp(1))
		{
		}

		public SymbolListPair(yexogb owner, yexogp second)
			: this(owner, second, (yexocv)yexryu.qobowp(1))
		{
		}

		private SymbolListPair(yexogb owner, yexogp second, yexocv flags)
		{
			// A null owner leaves the first array null with count qobowp(1).
			Initialize((owner != null) ? owner.jebuoa() : null, second, flags);
		}

		public SymbolListPair(yexogo[] firstItems, int firstCount, yexogo[] secondItems, int secondCount)
			: this(firstItems, firstCount, secondItems, secondCount, (yexocv)yexryu.qobowp(1))
		{
		}

		private SymbolListPair(yexogo[] firstItems, int firstCount, yexogo[] secondItems, int secondCount, yexocv flags)
		{
			FirstItems = firstItems;
			SecondItems = secondItems;
			Flags = flags;
			SecondCount = secondCount;
			FirstCount = firstCount;
		}

		/// <summary>
		/// The mask test with qobowp(4) is reached only when both counts are zero; otherwise the
		/// qobowp(1) flag is returned without looking at Flags.
		/// </summary>
		public bool IsEmpty()
		{
			if (FirstCount == 0 && SecondCount == 0)
			{
				return ((int)Flags & yexryu.qobowp(4)) == yexryu.qobowp(1);
			}
			return yexryu.qobowp(1) != 0;
		}

		private void Initialize(yexogp first, yexogp second, yexocv flags)
		{
			if (first == null)
			{
				FirstCount = yexryu.qobowp(1);
				FirstItems = null;
			}
			else
			{
				FirstCount = first.roapeu;
				FirstItems = (yexogo[])first.Items.Clone();
			}
			if (second != null)
			{
				SecondCount = second.roapeu;
				SecondItems = (yexogo[])second.Items.Clone();
			}
			else
			{
				SecondCount = yexryu.qobowp(1);
				SecondItems = null;
			}
			Flags = flags;
		}
	}
}

/*
 * Looks up members by name, arity and flag bits across a type, its base chain and its interfaces,
 * and keeps the match plus one record per kind of rejected candidate so that a single diagnostic
 * can be reported later. The public vanukr overload resets the per-lookup state, picks a qualifier
 * type and splits the source type into a class chain and an interface list. It then drives
 * LookupInClass and LookupInInterfaces, both of which call SearchSingleType on each type they
 * visit. SearchSingleType runs every same-named symbol through a fixed sequence of tests and
 * writes rejects into _badArity, _override, _inaccessible, _bad, _bogus or _ambiguous. Callers
 * read the outcome through the getters, or call zqd to report the most important failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace IronXL.Extensions
{
	internal sealed partial class yexocf
	{
		private yexocu _checker;

		private yexodv _symbolLoader;

		private yexogo _sourceType;

		private yexoew _obj;

		private yexogo _qualifierType;

		private yexodl _symWhere;

		private yexoaj _name;

		private int _arity;

		private yexoce _flags;

		private yexocg _results;

		/// <summary>
		/// Each lookup starts from this list, because vanukr assigns it to _types.
		/// </summary>
		private readonly List<yexogb> _startTypes;

		/// <summary>
		/// Holds the types passed to GetAllTypes. It begins as _startTypes, and SearchSingleType
		/// replaces it with a fresh list when an interface match supersedes an earlier one.
		/// </summary>
		private List<yexogb> _types;

		private int _symbolCount;

		/// <summary>
		/// The kept match. Code throughout tests it with a bool conversion to decide whether
		/// anything has been found yet.
		/// </summary>
		private readonly yexogy _first;

		/// <summary>
		/// Gathers every method or property candidate that passes all filters, including ones later
		/// judged ambiguous.
		/// </summary>
		private readonly List<yexogz> _methodPropertyList;

		private readonly yexogy _ambiguous;

		private readonly yexogy _inaccessible;

		private readonly yexogy _bad;

		private readonly yexogy _bogus;

		private readonly yexogy _badArity;

		/// <summary>
		/// Not readonly, because SearchSingleType can replace it with the current _first record
		/// when a later interface match takes over.
		/// </summary>
		private yexogy _ambiguousWarning;

		private readonly yexogy _override;

		private bool _multiple;

		/// <summary>
		/// Every record object is built up front, so the bool tests and uadpll calls in the search
		/// never meet a null field.
		/// </summary>
		public yexocf()
		{
			_methodPropertyList = new List<yexogz>();
			_startTypes = new List<yexogb>();
			_first = new yexogy();
			_ambiguous = new yexogy();
			_inaccessible = new yexogy();
			_bad = new yexogy();
			_bogus = new yexogy();
			_badArity = new yexogy();
			_ambiguousWarning = new yexogy();
			_override = new yexogy();
		}

		/// <summary>
		/// Filters every symbol named _name declared directly in one type and returns whether any
		/// survived. hideByName tells the callers whether the type hides base members of that name.
		/// </summary>
		private bool SearchSingleType(yexogb type, out bool hideByName)
		{
			bool foundSome = yexryu.qobowp(1) != 0;
			hideByName = yexryu.qobowp(1) != 0;
			// Accessibility of the whole type is computed once and reused for every symbol in the
			// loop below.
			bool inaccessible = (GetSemanticChecker().mrsurr(type, _symWhere) ? 1 : 0) == yexryu.qobowp(1);
			// An inaccessible type contributes nothing once a symbol has been counted or the
			// inaccessible record compares unequal to null.
			if (inaccessible && (_symbolCount != 0 || _inaccessible != (yexogy)null))
			{
				return yexryu.qobowp(1) != 0;
			}
			bool ambiguous = false;
			yexods symbol = GetSymbolLoader().dfytqh(_name, type.pgfgqn(), yexody.qkdibm);
			// Each step asks the loader for the next symbol after the current one with the same
			// name and parent, so the loop visits every overload in turn.
			for (; symbol != null; symbol = GetSymbolLoader().dfytqh(symbol, (yexodl)type.pgfgqn(), yexody.qkdibm))
			{
				yexodu kind = symbol.zsf();
				bool arityMatches;
				// The arity test depends on the symbol kind. One kind compares the count from
				// ptkqdk(), another needs a flag bit and a small arity, a third accepts a small
				// arity or a matching yeyiph count, and any other kind needs a small arity.
				if ((int)kind == yexryu.qobowp(4))
				{
					arityMatches = yexodt.zsr(symbol).ptkqdk().roapeu == _arity;
				}
				else if ((int)kind == yexryu.qobowp(2))
				{
					if (((int)(uint)_flags & yexryu.qobowp(1197)) == 0)
					{
						continue;
					}
					arityMatches = _arity <= yexryu.qobowp(1);
				}
				else if ((int)kind == yexryu.qobowp(12))
				{
					arityMatches = _arity <= yexryu.qobowp(1) || yexodt.wwcmch(symbol).yeyiph.roapeu == _arity;
				}
				else
				{
					arityMatches = _arity <= yexryu.qobowp(1);
				}
				// A symbol with the wrong arity is stored only while _badArity tests false, so
				// later mismatches do not overwrite the first one.
				if (!arityMatches)
				{
					if (!(bool)_badArity)
					{
						_badArity.uadpll(symbol, type);
					}
					continue;
				}

				// Symbols that satisfy wxyvts but not wxyvtt go to _override and are never kept as
				// matches.
				if (symbol.wxyvts() && !symbol.wxyvtt())
				{
					if (!(bool)_override)
					{
						_override.uadpll(symbol, type);
					}
					continue;
				}

				// When these flag bits are set, a wxyvtp symbol whose zsw() fails wxyvtu is
				// rejected as inaccessible. The exception is a method whose name begins with one
				// of two fixed prefixes and whose hktdts count passes that prefix's bound.
				if (((int)(uint)_flags & yexryu.qobowp(1131)) != 0 && symbol.wxyvtp() && !yexodt.zsw(symbol).wxyvtu())
				{
					bool allowed = (byte)yexryu.qobowp(1) != 0;
					if (symbol.wxyvtl() && yexodt.wwcmch(symbol).fohclk())
					{
						if ((symbol.yeyipv.nugchg.StartsWith(yexryt.qobowp(248601), (StringComparison)yexryu.qobowp(5)) && ((yexode)yexodt.wwcmch(symbol)).hktdts.roapeu > yexryu.qobowp(0))
							|| (symbol.yeyipv.nugchg.StartsWith(yexryt.qobowp(248596), (StringComparison)yexryu.qobowp(5)) && ((yexode)yexodt.wwcmch(symbol)).hktdts.roapeu > yexryu.qobowp(1)))
						{
							allowed = (byte)yexryu.qobowp(0) != 0;
						}
					}
					if (!allowed)
					{
						if (!(bool)_inaccessible)
						{
							_inaccessible.uadpll(symbol, type);
						}
						continue;
					}
				}

				// If the whole type is inaccessible, the first such symbol is recorded and the
				// scan of this type stops with false. Otherwise only this one symbol is skipped.
				if (inaccessible || !GetSemanticChecker().zrq(symbol, type, (yexods)_symWhere, _qualifierType))
				{
					if (!(bool)_inaccessible)
					{
						_inaccessible.uadpll(symbol, type);
					}
					if (!inaccessible)
					{
						continue;
					}
					return yexryu.qobowp(1) != 0;
				}

				// Each of three flag masks must agree with a matching symbol property: fohclh or
				// yeyioh for wxyvtl symbols, and bsxmjx for wxyvtm symbols. A symbol outside that
				// kind must have the matching flag test come out false.
				bool flagsMatch =
					((((int)(uint)_flags & yexryu.qobowp(3)) == yexryu.qobowp(1)) ? 1 : 0) == (!symbol.wxyvtl() ? yexryu.qobowp(0) : ((yexodt.wwcmch(symbol).fohclh() ? 1 : 0) == yexryu.qobowp(1) ? 1 : 0))
					&& ((((int)(uint)_flags & yexryu.qobowp(12)) == yexryu.qobowp(1)) ? 1 : 0) == (!symbol.wxyvtl() ? yexryu.qobowp(0) : ((yexodt.wwcmch(symbol).yeyioh ? 1 : 0) == yexryu.qobowp(1) ? 1 : 0))
					&& ((((int)(uint)_flags & yexryu.qobowp(5)) == yexryu.qobowp(1)) ? 1 : 0) == (!symbol.wxyvtm() ? yexryu.qobowp(0) : ((yexodt.zsv(symbol).bsxmjx() ? 1 : 0) == yexryu.qobowp(1) ? 1 : 0));
				if (!flagsMatch)
				{
					if (!(bool)_bad)
					{
						_bad.uadpll(symbol, type);
					}
					continue;
				}

				// The bogus check only applies to symbols that are not wxyvtl, and only when the
				// flag bits from the third mask above are clear.
				if (!symbol.wxyvtl() && ((int)(uint)_flags & yexryu.qobowp(5)) == 0 && GetSemanticChecker().mrsurp(symbol))
				{
					if (!(bool)_bogus)
					{
						_bogus.uadpll(symbol, type);
					}
					continue;
				}

				// Under these flag bits, a field or wxyvtm symbol survives only if its type passes
				// IsDelegateType or IsDynamicMember says it is dynamic. Otherwise it is recorded
				// in _bad.
				if (((int)(uint)_flags & yexryu.qobowp(2076)) != 0)
				{
					bool fieldNotInvocable = symbol.wxyvtj() && !IsDelegateType(yexodt.zst(symbol).vfqlyx(), type) && !IsDynamicMember(symbol);
					if (fieldNotInvocable || (symbol.wxyvtm() && !IsDelegateType(yexodt.zsv(symbol).yeyiot, type) && !IsDynamicMember(symbol)))
					{
						if (!(bool)_bad)
						{
							_bad.uadpll(symbol, type);
						}
						continue;
					}
				}

				if (symbol.wxyvtp())
				{
					yexogz methodProperty = new yexogz(yexodt.zsw(symbol), type);
					_methodPropertyList.Add(methodProperty);
				}
				foundSome = yexryu.qobowp(0) != 0;
				// A match already exists, so the new symbol is checked for ambiguity. Class types
				// and interface types (pgfgqz) follow different rules, and in the class case with
				// _multiple false, a field match followed by a wxyvto symbol is skipped instead of
				// being flagged.
				if ((bool)_first)
				{
					if (!type.pgfgqz())
					{
						if (!_multiple)
						{
							if (_first.lvwtde.wxyvtj() && symbol.wxyvto() && _first.zvl().yeyinz)
							{
								continue;
							}
							if (_first.lvwtde.wxyvtj() && symbol.wxyvto())
							{
								continue;
							}
							ambiguous = true;
							break;
						}
						// Symbols of a different kind from the kept match are ambiguous only in
						// the type at _types[qobowp(1)]. Elsewhere they hide the name and are
						// skipped.
						if (_first.lvwtde.zsf() != symbol.zsf())
						{
							if ((object)type == (object)_types[yexryu.qobowp(1)])
							{
								ambiguous = true;
								break;
							}
							hideByName = yexryu.qobowp(0) != 0;
							continue;
						}
					}
					else if (!_multiple)
					{
						// In an interface with _multiple false, a non-wxyvtl symbol is ambiguous.
						// A wxyvtl one keeps the old match as the warning and clears _first,
						// _ambiguous and _types so the new symbol can take over.
						if (!symbol.wxyvtl())
						{
							ambiguous = true;
							break;
						}
						_ambiguousWarning = _first;
						_types = new List<yexogb>();
						_symbolCount = yexryu.qobowp(1);
						_first.uadpll();
						_ambiguous.uadpll();
					}
					else if (_first.lvwtde.zsf() != symbol.zsf())
					{
						// Kinds differ on an interface whose tnjqcn mark is false: this is
						// ambiguous unless the kept match is wxyvtl, in which case it becomes only
						// a warning.
						if (!type.tnjqcn)
						{
							if (!_first.lvwtde.wxyvtl())
							{
								ambiguous = true;
								break;
							}
							if (!(bool)_ambiguousWarning)
							{
								_ambiguousWarning.uadpll(symbol, type);
							}
						}
						hideByName = yexryu.qobowp(0) != 0;
						continue;
					}
				}
				// Passes the surviving symbol to the two-argument vanukr overload. A method or
				// property whose yeyioj is true then sets hideByName.
				vanukr(type, symbol);
				if (symbol.wxyvtp() && yexodt.zsw(symbol).yeyioj)
				{
					hideByName = yexryu.qobowp(0) != 0;
				}
			}
			// Ambiguity is recorded against the symbol that caused the break, and it both hides
			// the name and reports that nothing was found.
			if (ambiguous)
			{
				if (!(bool)_ambiguous)
				{
					_ambiguous.uadpll(symbol, type);
				}
				hideByName = yexryu.qobowp(0) != 0;
				return yexryu.qobowp(0) != 0;
			}
			return foundSome;
		}

		/// <summary>
		/// Checks a field (wxyvtj) or the other member kind for a DynamicAttribute and reads its
		/// TransformFlags. Any declaring type that fails the pgfgre test returns before the
		/// attributes are read.
		/// </summary>
		private bool IsDynamicMember(yexods symbol)
		{
			DynamicAttribute attribute = null;
			if (symbol.wxyvtj())
			{
				if (!yexodt.zst(symbol).zsj().pgfgre((yexoan)(uint)yexryu.qobowp(34)))
				{
					return yexryu.qobowp(1) != 0;
				}
				object[] attributes = yexodt.zst(symbol).yeyiob.GetCustomAttributes(typeof(DynamicAttribute), yexryu.qobowp(1) != 0).ToArray<object>();
				if (attributes.Length == yexryu.qobowp(0))
				{
					attribute = attributes[yexryu.qobowp(1)] as DynamicAttribute;
				}
			}
			else
			{
				if (!yexodt.zsv(symbol).zsj().pgfgre((yexoan)(uint)yexryu.qobowp(34)))
				{
					return yexryu.qobowp(1) != 0;
				}
				object[] attributes = yexodt.zsv(symbol).yeyipp.GetCustomAttributes(typeof(DynamicAttribute), yexryu.qobowp(1) != 0).ToArray<object>();
				if (attributes.Length == yexryu.qobowp(0))
				{
					attribute = attributes[yexryu.qobowp(1)] as DynamicAttribute;
				}
			}
			// With no attribute, one fixed answer comes back. An empty TransformFlags list returns
			// another, and otherwise a single flag is read from the list.
			if (attribute == null)
			{
				return yexryu.qobowp(1) != 0;
			}
			if (attribute.TransformFlags.Count == 0)
			{
				return yexryu.qobowp(0) != 0;
			}
			if (attribute.TransformFlags.Count == yexryu.qobowp(0))
			{
				return attribute.TransformFlags[yexryu.qobowp(1)];
			}
			return yexryu.qobowp(1) != 0;
		}

		/// <summary>
		/// Walks from start up the zud() chain and stops at the incoming end or at null. When a
		/// type hides the name, end is cleared, and vanukr then skips the separate search of the
		/// object type.
		/// </summary>
		private bool LookupInClass(yexogb start, ref yexogb end)
		{
			yexogb stop = end;
			for (yexogb current = start; (object)current != (object)stop && current != null; current = current.zud())
			{
				bool hideByName = yexryu.qobowp(1) != 0;
				SearchSingleType(current, out hideByName);
				// Masks _flags after every visited type, so some flag bits only affect the first
				// type searched.
				_flags = (yexoce)(uint)((int)(uint)_flags & yexryu.qobowp(3542));
				// The walk stops as soon as an unambiguous match exists, or when the masked flags
				// still hold the tested bits.
				if ((bool)_first && !_multiple)
				{
					return yexryu.qobowp(1) != 0;
				}
				if (hideByName)
				{
					end = null;
					return yexryu.qobowp(0) != 0;
				}
				if (((int)(uint)_flags & yexryu.qobowp(3)) != 0)
				{
					return yexryu.qobowp(1) != 0;
				}
			}
			return yexryu.qobowp(0) != 0;
		}

		/// <summary>
		/// Searches the optional start interface and then every listed interface. The tnjqcm mark
		/// skips types already hidden, and tnjqcn notes whether a match existed when the mark was
		/// set.
		/// </summary>
		private bool LookupInInterfaces(yexogb start, yexogp interfaces)
		{
			if (start != null)
			{
				start.tnjqcm = yexryu.qobowp(1) != 0;
				start.tnjqcn = _first != (yexogy)null;
			}
			for (int index = yexryu.qobowp(1); index < interfaces.roapeu; index += yexryu.qobowp(0))
			{
				yexogb item = interfaces[index].pgfgov();
				item.tnjqcm = yexryu.qobowp(1) != 0;
				item.tnjqcn = (bool)_first;
			}
			bool result = yexryu.qobowp(0) != 0;
			yexogb current = start;
			int next = yexryu.qobowp(1);
			if (current == null)
			{
				current = interfaces[next].pgfgov();
				next += yexryu.qobowp(0);
			}
			while (true)
			{
				bool hideByName = yexryu.qobowp(1) != 0;
				// After a successful search, the base interfaces of the current one are marked.
				// They are marked hidden when the name is hidden or _multiple is true, and tnjqcn
				// is always updated.
				if (!current.tnjqcm && SearchSingleType(current, out hideByName))
				{
					hideByName |= (_multiple ? 1 : 0) == yexryu.qobowp(1);
					yexogp baseInterfaces = current.jebuob();
					for (int i = yexryu.qobowp(1); i < baseInterfaces.roapeu; i += yexryu.qobowp(0))
					{
						yexogb baseInterface = baseInterfaces[i].pgfgov();
						if (hideByName)
						{
							baseInterface.tnjqcm = yexryu.qobowp(0) != 0;
						}
						baseInterface.tnjqcn = yexryu.qobowp(0) != 0;
					}
					if (hideByName)
					{
						result = yexryu.qobowp(1) != 0;
					}
				}
				// The same mask as in LookupInClass is applied after each interface.
				_flags = (yexoce)(uint)((int)(uint)_flags & yexryu.qobowp(3542));
				if (next >= interfaces.roapeu)
				{
					return (result ? 1 : 0) == yexryu.qobowp(1);
				}
				current = interfaces[next].pgfgov();
				next += yexryu.qobowp(0);
			}
		}

		/// <summary>
		/// The loader and checker come from the fields that vanukr sets, so these helpers are only
		/// valid after a lookup has started.
		/// </summary>
		private yexodv GetSymbolLoader()
		{
			return _symbolLoader;
		}

		private yexocu GetSemanticChecker()
		{
			return _checker;
		}

		private yexohw GetErrorContext()
		{
			return GetSymbolLoader().dfytqh();
		}

		/// <summary>
		/// Some kinds of symbol are first redirected, either to a related symbol or to an accessor
		/// report. Otherwise a generic error naming the symbol is raised.
		/// </summary>
		private void ReportBogus(yexogy symbol)
		{
			yexodu kind = symbol.lvwtde.zsf();
			switch ((int)kind - yexryu.qobowp(12))
			{
			case 0:
				if ((object)symbol.zvj().yeyipv == (object)yexoai.kuwypm((yexoam)yexryu.qobowp(25)) && symbol.zvj().zrx().ptkqch())
				{
					symbol.uadpll((yexods)symbol.zvj().zrx(), symbol.zvh());
				}
				break;
			case 1:
				if (symbol.zvk().yeyiog)
				{
					yexodf getter = symbol.zvk().yeyipn;
					yexodf setter = symbol.zvk().yeyipo;
					ReportBogusForAccessors(symbol, getter, setter);
					return;
				}
				break;
			}
			yexohw errors = GetErrorContext();
			int code = yexryu.qobowp(3507);
			yexohr[] args = new yexohr[yexryu.qobowp(0)];
			args[yexryu.qobowp(1)] = (yexohr)symbol;
			errors.shjtnl((yexohk)code, args);
		}

		/// <summary>
		/// Reports both accessors together when both exist, or one accessor when only one does.
		/// Having neither is treated as an internal error and throws.
		/// </summary>
		private void ReportBogusForAccessors(yexogy symbol, yexodf getter, yexodf setter)
		{
			if (getter != null && setter != null)
			{
				yexohw errors = GetErrorContext();
				int code = yexryu.qobowp(3543);
				yexohq[] args = new yexohq[yexryu.qobowp(5)];
				args[yexryu.qobowp(1)] = (yexohq)symbol.lvwtde.yeyipv;
				args[yexryu.qobowp(0)] = (yexohq)new yexogy((yexods)getter, symbol.zvh());
				args[yexryu.qobowp(3)] = (yexohq)new yexogy((yexods)setter, symbol.zvh());
				args[yexryu.qobowp(4)] = new yexohs(symbol.lvwtde);
				errors.shjtnl((yexohk)code, args);
				return;
			}
			if (getter == null && setter == null)
			{
				throw yexnzx.ubsosf();
			}
			yexohw context = GetErrorContext();
			int singleCode = yexryu.qobowp(3544);
			yexohq[] singleArgs = new yexohq[yexryu.qobowp(4)];
			singleArgs[yexryu.qobowp(1)] = (yexohq)symbol.lvwtde.yeyipv;
			singleArgs[yexryu.qobowp(0)] = (yexohq)new yexogy((yexods)(getter != null ? getter : setter), symbol.zvh());
			singleArgs[yexryu.qobowp(3)] = new yexohs(symbol.lvwtde);
			context.shjtnl((yexohk)singleCode, singleArgs);
		}

		/// <summary>
		/// Passes the member's type, the aggregate and its jebuoa() through ztd().fvevge and then
		/// tests the result with pgfgqq. SearchSingleType uses it to decide whether a field or
		/// property can be invoked.
		/// </summary>
		private bool IsDelegateType(yexogo sourceType, yexogb aggregateType)
		{
			yexogo type = GetSymbolLoader().ztd().fvevge(sourceType, aggregateType, aggregateType.jebuoa());
			return type.pgfgqq();
		}

		/// <summary>
		/// Entry point for a lookup. It overwrites every per-lookup field, so one instance serves
		/// one lookup at a time, and it returns the reverse of HasErrors.
		/// </summary>
		public bool vanukr(yexocu checker, yexogo sourceType, yexoew obj, yexodl symWhere, yexoaj name, int arity, yexoce flags)
		{
			_types = _startTypes;
			_checker = checker;
			_symbolLoader = checker.mrsurp();
			_sourceType = sourceType;
			// An obj of type yexoep is stored as absent, but the qualifier choice below still
			// reads the original obj.
			_obj = obj is yexoep ? null : obj;
			_name = name;
			_symWhere = symWhere;
			_arity = arity;
			_flags = flags;
			// The qualifier type is cleared under one flag mask, taken as the source type under
			// another, and otherwise taken from the object's xxdtgz.
			if (((int)(uint)_flags & yexryu.qobowp(24)) != 0)
			{
				_qualifierType = null;
			}
			else if (((int)(uint)_flags & yexryu.qobowp(3)) != 0)
			{
				_qualifierType = _sourceType;
			}
			else
			{
				_qualifierType = obj != null ? obj.xxdtgz : null;
			}
			yexogb classType = null;
			yexogb interfaceType = null;
			yexogp interfaces = yexodx.ztn();
			yexogb objectType = null;
			// For a pgfgpn source, the class and interfaces come from pgfgpb(). The class is
			// dropped when there are enough interfaces and it passes the pgfgre test.
			if (sourceType.pgfgpn())
			{
				_flags = (yexoce)(uint)((int)(uint)_flags & yexryu.qobowp(3542));
				classType = sourceType.pgfgpb().zvb();
				interfaces = sourceType.pgfgpb().zvd();
				if (interfaces.roapeu > yexryu.qobowp(1) && classType.pgfgre((yexoan)(uint)yexryu.qobowp(34)))
				{
					classType = null;
				}
			}
			else if (!sourceType.pgfgqz())
			{
				classType = sourceType.pgfgov();
				if (classType.pgfgpo())
				{
					interfaces = classType.jebunz(GetSymbolLoader());
				}
			}
			else
			{
				interfaceType = sourceType.pgfgov();
				interfaces = interfaceType.jebuob();
			}
			// The object type is loaded only when interfaces will be searched. It then serves as
			// the stop point for the class walk and is searched last.
			if (interfaceType != null || interfaces.roapeu > yexryu.qobowp(1))
			{
				objectType = GetSymbolLoader().dfytqh((yexoan)(uint)yexryu.qobowp(34));
			}
			// Order matters: the class chain, then the interfaces, then the object type. A hide in
			// the class walk nulls objectType and skips the last step.
			if ((classType == null || LookupInClass(classType, ref objectType))
				&& (interfaceType != null || interfaces.roapeu > yexryu.qobowp(1))
				&& LookupInInterfaces(interfaceType, interfaces)
				&& objectType != null)
			{
				yexogb end = null;
				LookupInClass(objectType, ref end);
			}
			// Results are built from whatever _types holds after every branch has run.
			_results = new yexocg(GetAllTypes(), _name);
			return (HasErrors() ? 1 : 0) == yexryu.qobowp(1);
		}

		public yexocg zpv()
		{
			return _results;
		}

		/// <summary>
		/// Counts as an error only when a match exists and an ambiguity was also recorded.
		/// </summary>
		private bool HasErrors()
		{
			if ((bool)_first)
			{
				return (bool)_ambiguous;
			}
			return yexryu.qobowp(0) != 0;
		}

		public yexods zpx()
		{
			return _first.lvwtde;
		}

		public yexogy zpy()
		{
			return _first;
		}

		public yexogy vanuks()
		{
			return _inaccessible;
		}

		public yexoew zpz()
		{
			return _obj;
		}

		public yexogo zqa()
		{
			return _sourceType;
		}

		public yexoce zqb()
		{
			return _flags;
		}

		/// <summary>
		/// Copies _types into an array and hands it to ztf().cebqnv together with its count.
		/// </summary>
		private yexogp GetAllTypes()
		{
			return GetSymbolLoader().ztf().cebqnv(_types.Count, (yexogo[])_types.ToArray());
		}

		/// <summary>
		/// Raises at most one diagnostic, checked in this order: ambiguity, inaccessibility, three
		/// flag-specific messages, _bad, _bogus, _badArity, one more flag check, and finally
		/// not-found.
		/// </summary>
		public void zqd()
		{
			if ((bool)_first)
			{
				yexohw errors = GetErrorContext();
				int code = yexryu.qobowp(3545);
				yexohr[] args = new yexohr[yexryu.qobowp(3)];
				args[yexryu.qobowp(1)] = (yexohr)_first;
				args[yexryu.qobowp(0)] = (yexohr)_ambiguous;
				errors.shjtnl((yexohk)code, args);
				return;
			}
			if ((bool)_inaccessible)
			{
				// An inaccessible symbol that fails wxyvtu, under these flag bits, gets its own
				// code. Other inaccessible symbols are reported through the semantic checker.
				if (!_inaccessible.lvwtde.wxyvtu() && ((int)(uint)_flags & yexryu.qobowp(1131)) != 0)
				{
					yexohw errors = GetErrorContext();
					int code = yexryu.qobowp(2786);
					yexohq[] args = new yexohq[yexryu.qobowp(0)];
					args[yexryu.qobowp(1)] = (yexohq)_inaccessible;
					errors.shjtnl((yexohk)code, args);
					return;
				}
				GetSemanticChecker().mrsurp(_inaccessible, (yexods)_symWhere, _qualifierType);
				return;
			}
			if (((int)(uint)_flags & yexryu.qobowp(3)) != 0)
			{
				if (_arity > yexryu.qobowp(1))
				{
					yexohw arityErrors = GetErrorContext();
					int arityCode = yexryu.qobowp(3530);
					yexohq[] arityArgs = new yexohq[yexryu.qobowp(3)];
					arityArgs[yexryu.qobowp(1)] = (yexohq)(yexods)_sourceType.pgfgqn();
					arityArgs[yexryu.qobowp(0)] = (yexohq)_arity;
					arityErrors.shjtnl((yexohk)arityCode, arityArgs);
					return;
				}
				yexohw errors = GetErrorContext();
				int code = yexryu.qobowp(727);
				yexohq[] args = new yexohq[yexryu.qobowp(0)];
				args[yexryu.qobowp(1)] = (yexohq)(yexods)_sourceType.pgfgqn();
				errors.shjtnl((yexohk)code, args);
				return;
			}
			if (((int)(uint)_flags & yexryu.qobowp(12)) != 0)
			{
				yexohw errors = GetErrorContext();
				int code = yexryu.qobowp(566);
				yexohq[] args = new yexohq[yexryu.qobowp(3)];
				args[yexryu.qobowp(1)] = (yexohq)_sourceType;
				args[yexryu.qobowp(0)] = (yexohq)_name;
				errors.shjtnl((yexohk)code, args);
				return;
			}
			if (((int)(uint)_flags & yexryu.qobowp(5)) != 0)
			{
				yexohw errors = GetErrorContext();
				int code = yexryu.qobowp(39);
				yexohq[] args = new yexohq[yexryu.qobowp(0)];
				args[yexryu.qobowp(1)] = (yexohq)_sourceType;
				errors.shjtnl((yexohk)code, args);
				return;
			}
			if ((bool)_bad)
			{
				yexohw errors = GetErrorContext();
				// The code for a _bad candidate depends on whether the invocation flag bits were
				// set.
				int code = ((int)(uint)_flags & yexryu.qobowp(2076)) != 0 ? yexryu.qobowp(3546) : yexryu.qobowp(2786);
				yexohq[] args = new yexohq[yexryu.qobowp(0)];
				args[yexryu.qobowp(1)] = (yexohq)_bad;
				errors.shjtnl((yexohk)code, args);
				return;
			}
			if ((bool)_bogus)
			{
				ReportBogus(_bogus);
				return;
			}
			if ((bool)_badArity)
			{
				// The arity message depends on the kind. Two kinds report the declared count,
				// choosing between two codes based on it, and any other kind goes to yexoas.mqivpt
				// with the requested arity.
				yexodu kind = _badArity.lvwtde.zsf();
				int count;
				if ((int)kind == yexryu.qobowp(4))
				{
					count = yexodt.zsr(_badArity.lvwtde).ptkqdk().roapeu;
				}
				else if ((int)kind == yexryu.qobowp(12))
				{
					count = yexodt.wwcmch(_badArity.lvwtde).yeyiph.roapeu;
				}
				else
				{
					yexoas.mqivpt(GetSymbolLoader(), _arity, (yexohr)_badArity, new yexohv(_badArity.lvwtde));
					return;
				}
				yexohw errors = GetErrorContext();
				int code = count > yexryu.qobowp(1) ? yexryu.qobowp(3525) : yexryu.qobowp(3524);
				yexohr[] args = new yexohr[yexryu.qobowp(4)];
				args[yexryu.qobowp(1)] = (yexohr)_badArity;
				args[yexryu.qobowp(0)] = new yexohv(_badArity.lvwtde);
				args[yexryu.qobowp(3)] = (yexohr)count;
				errors.shjtnl((yexohk)code, args);
				return;
			}
			if (((int)(uint)_flags & yexryu.qobowp(2096)) != 0)
			{
				yexohw errors = GetErrorContext();
				int code = yexryu.qobowp(3547);
				yexohq[] args = new yexohq[yexryu.qobowp(3)];
				args[yexryu.qobowp(1)] = (yexohq)_sourceType;
				args[yexryu.qobowp(0)] = (yexohq)_name;
				errors.shjtnl((yexohk)code, args);
				return;
			}
			yexohw context = GetErrorContext();
			int notFoundCode = yexryu.qobowp(566);
			yexohq[] notFoundArgs = new yexohq[yexryu.qobowp(3)];
			notFoundArgs[yexryu.qobowp(1)] = (yexohq)_sourceType;
			notFoundArgs[yexryu.qobowp(0)] = (yexohq)_name;
			context.shjtnl((yexohk)notFoundCode, notFoundArgs);
		}
	}
}

/*
 * Resolves named definitions through a registry table and answers relation checks between pairs of
 * yexogo values. An instance keeps a source taken from its parent, its own registry, the parent
 * (owner) and a site (host), plus a Context set later through dfytqh(yexoah). The public checks
 * dfytqk, dfytqo and dfytqp are built from private helpers: Equals-based equality, walking zud
 * chains, scanning member lists, comparing arguments one by one, and rule checks. Lookups that
 * resolve through bhahqu(Context) see whatever Context holds at call time, so set it before
 * running them.
 */
using System;
using System.Runtime.CompilerServices;
using IronXL.Xml.Dml.Chart;

namespace IronXL.Extensions
{
	internal sealed class yexodv
	{
		private readonly yexoai source;

		private readonly yexocs registry;

		private readonly yexocb owner;

		private readonly yexohw host;

		/// <summary>
		/// Only changed through the private setter or dfytqh(yexoah); until then it holds its
		/// default value.
		/// </summary>
		private yexoah context;

		public yexocs Registry => registry;

		private yexocb Owner => owner;

		public yexohw Host => host;

		public yexoah Context
		{
			get
			{
				return context;
			}
			private set
			{
				context = value;
			}
		}

		public yexodv(yexocb parent, yexohy options, yexohw site)
		{
			// The source is read from parent.zpo() before owner is assigned, and the registry is
			// given this instance before owner and host are set.
			source = parent.zpo();
			registry = new yexocs(this);
			owner = parent;
			host = site;
		}

		public yexohw dfytqh()
		{
			return Host;
		}

		public yexocb zta()
		{
			return Owner;
		}

		public yexodf dfytqh(yexocx type)
		{
			// The search starts from the member found for the kind that yexoai.kuwypm builds from
			// yexryu.qobowp(25), then follows each next member within the given type's scope. It
			// returns the yexodt.wwcmch view of the first member whose wxyvtl and fohclo both
			// hold, or null once the chain ends.
			yexods member = dfytqh(yexoai.kuwypm((yexoam)yexryu.qobowp(25)), type, yexody.qkdibm);
			while (member != null)
			{
				if (member.wxyvtl() && yexodt.wwcmch(member).fohclo())
				{
					return yexodt.wwcmch(member);
				}
				member = dfytqh(member, (yexodl)type, yexody.qkdibm);
			}
			return null;
		}

		public yexoai ztb()
		{
			return source;
		}

		public yexogm ztc()
		{
			return Owner.zpp();
		}

		public yexogs ztd()
		{
			return Table;
		}

		public yexogs Table => Registry.hydrpm;

		public yexocs zte()
		{
			return Registry;
		}

		public yexodx ztf()
		{
			return Owner.zpn();
		}

		public yexoea ztg()
		{
			return Owner.zpq();
		}

		public yexodi zth()
		{
			return Owner.zpr();
		}

		public yexogb dfytqh(yexoan name)
		{
			return dfytqh(name, yexryu.qobowp(0) != 0);
		}

		public yexogb dfytqh(yexoan name, bool report)
		{
			// This lookup uses fvevfx; ztj, dfytqi and dfytqj use fvevfy on the same table.
			yexocx definition = ztd().fvevfx(name);
			if (definition == null)
			{
				return null;
			}
			return definition.ptkqbs();
		}

		public yexocx ztj(yexoan name)
		{
			return FindDefinition(name, yexryu.qobowp(0) != 0);
		}

		private yexocx FindDefinition(yexoan name, bool report)
		{
			yexocx result = ztd().fvevfy(name);
			return result;
		}

		public yexogb dfytqi(yexoan name)
		{
			return dfytqi(name, yexryu.qobowp(0) != 0);
		}

		public yexogb dfytqi(yexoan name, bool report)
		{
			yexocx definition = ztd().fvevfy(name);
			if (definition == null)
			{
				return null;
			}
			return definition.ptkqbs();
		}

		public yexogb dfytqj(yexoan name, bool report)
		{
			yexocx definition = ztd().fvevfy(name);
			if (definition == null)
			{
				// Unlike dfytqi, a miss here is also reported to ztc() (Owner.zpp()) along with
				// Host and the name.
				ztc().geecbr(Host, name);
				return null;
			}
			return definition.ptkqbs();
		}

		public yexods dfytqh(yexoaj kind, yexocx type, yexody options)
		{
			// The first member comes from the owner's ztf() instance. Later members come from the
			// static yexodx.cebqnv overload below.
			return ztf().cebqnv(kind, type, options);
		}

		public yexods dfytqh(yexods previous, yexodl scope, yexody options)
		{
			return yexodx.cebqnv(previous, scope, options);
		}

		public yexogb dfytqh(yexogo type)
		{
			yexogr kind = type.pgfgps();
			// A default kind returns the type's own pgfgov item without consulting the switch.
			if (kind == default(yexogr))
			{
				return type.pgfgov();
			}
			// The kind is offset by yexryu.qobowp(26). Offset 0 looks up a fixed name, 3 resolves
			// through Context, 4 takes the first entry of pgfgpb, and any other offset yields
			// null.
			switch ((int)kind - yexryu.qobowp(26))
			{
			case 0:
				return dfytqh((yexoan)yexryu.qobowp(38));
			case 3:
				return type.pgfgpa().bhahqu(Context);
			case 4:
				return type.pgfgpb().zvb();
			default:
				return null;
			}
		}

		private bool ContainsMember(yexogo candidate, yexogo target)
		{
			if (!target.pgfgqz())
			{
				return yexryu.qobowp(1) != 0;
			}
			if (!candidate.pgfgpc())
			{
				return yexryu.qobowp(1) != 0;
			}
			// Walks the candidate's item and each item after it through zud, scanning every item's
			// jebuob list for an entry Equals to target.
			for (yexogb item = candidate.pgfgov(); item != null; item = item.zud())
			{
				yexogp members = item.jebuob();
				for (int i = yexryu.qobowp(1); i < members.roapeu; i += yexryu.qobowp(0))
				{
					if (AreEqual(members[i], target))
					{
						return yexryu.qobowp(0) != 0;
					}
				}
			}
			return yexryu.qobowp(1) != 0;
		}

		public bool dfytqi(yexogo candidate, yexogo target)
		{
			if (!candidate.pgfgra())
			{
				return yexryu.qobowp(1) != 0;
			}
			return FollowsInChain(candidate, target);
		}

		private bool FollowsInChain(yexogo candidate, yexogo target)
		{
			if (!target.pgfgra())
			{
				return yexryu.qobowp(1) != 0;
			}
			// The candidate is first resolved through Context. If that gives null, the method
			// returns the no-match flag.
			if (candidate.pgfgpm())
			{
				candidate = candidate.pgfgpa().bhahqu(Context);
				if (candidate == null)
				{
					return yexryu.qobowp(1) != 0;
				}
			}
			if (!candidate.pgfgpc())
			{
				return yexryu.qobowp(1) != 0;
			}
			yexogb first = candidate.pgfgov();
			yexogb wanted = target.pgfgov();
			// The scan starts at first.zud(), so the candidate's own item never matches. Items are
			// compared by reference.
			for (yexogb item = first.zud(); item != null; item = item.zud())
			{
				if (item == wanted)
				{
					return yexryu.qobowp(0) != 0;
				}
			}
			return yexryu.qobowp(1) != 0;
		}

		private bool PairsMatch(yexogd left, yexogd right)
		{
			int leftCount = left.tnjqcp;
			int rightCount = right.tnjqcp;
			// Both tnjqcp and wncevt must be equal before the element types are compared.
			if (leftCount == rightCount && left.wncevt == right.wncevt)
			{
				return IsCompatible(left.crgmxe(), right.crgmxe());
			}
			return yexryu.qobowp(1) != 0;
		}

		public bool dfytqk(yexogo candidate, yexogo target)
		{
			// Equality is tried first so identical values succeed without running the IsCompatible
			// rules.
			if (AreEqual(candidate, target))
			{
				return yexryu.qobowp(0) != 0;
			}
			return IsCompatible(candidate, target);
		}

		private bool AreEqual(yexogo left, yexogo right)
		{
			return left.Equals(right);
		}

		private bool PairMatches(yexogd pair, yexogo target)
		{
			if (!pair.wncevt)
			{
				return yexryu.qobowp(1) != 0;
			}
			if (!target.pgfgqz())
			{
				return yexryu.qobowp(1) != 0;
			}
			// A target carrying the name from qobowp(344) matches at once. Otherwise its
			// definition must carry one of five fixed names, and the pair's element is compared
			// with the item's argument at index qobowp(1).
			if (target.pgfgre((yexoan)yexryu.qobowp(344)))
			{
				return yexryu.qobowp(0) != 0;
			}
			yexogb item = target.pgfgov();
			yexocx definition = target.pgfgqn();
			if (!definition.ptkqcd((yexoan)yexryu.qobowp(324)) && !definition.ptkqcd((yexoan)yexryu.qobowp(1309)) && !definition.ptkqcd((yexoan)yexryu.qobowp(48)) && !definition.ptkqcd((yexoan)yexryu.qobowp(476)) && !definition.ptkqcd((yexoan)yexryu.qobowp(616)))
			{
				return yexryu.qobowp(1) != 0;
			}
			yexogo element = pair.crgmxe();
			yexogo argument = item.jebuoa()[yexryu.qobowp(1)];
			return dfytqk(element, argument);
		}

		private bool IsCompatible(yexogo candidate, yexogo target)
		{
			// Rules are tried in this order and the first one that holds decides the result.
			// Several rules recurse through FollowsInChain, MembersCompatible, CompareItems or
			// PairsMatch, and CompareItems can call IsCompatible again on argument pairs.
			if (candidate.pgfgrm() && target.pgfgre((yexoan)yexryu.qobowp(34)))
			{
				return yexryu.qobowp(0) != 0;
			}
			if (candidate.pgfgra() && target.pgfgra() && FollowsInChain(candidate, target))
			{
				return yexryu.qobowp(0) != 0;
			}
			if (candidate.pgfgra() && target.pgfgqz() && MembersCompatible(candidate, target))
			{
				return yexryu.qobowp(0) != 0;
			}
			if (candidate.pgfgqz() && target.pgfgqz() && MembersCompatible(candidate, target))
			{
				return yexryu.qobowp(0) != 0;
			}
			if (candidate.pgfgqz() && target.pgfgqz() && candidate != target && ItemsMatch(candidate.pgfgov(), target.pgfgov()))
			{
				return yexryu.qobowp(0) != 0;
			}
			if (candidate.pgfgpj() && target.pgfgpj() && PairsMatch(candidate.pgfgox(), target.pgfgox()))
			{
				return yexryu.qobowp(0) != 0;
			}
			if (candidate.pgfgpj() && (target.pgfgre((yexoan)yexryu.qobowp(38)) || ContainsMember(dfytqh((yexoan)yexryu.qobowp(38), yexryu.qobowp(1) != 0), target)))
			{
				return yexryu.qobowp(0) != 0;
			}
			if (candidate.pgfgpj() && PairMatches(candidate.pgfgox(), target))
			{
				return yexryu.qobowp(0) != 0;
			}
			if (candidate.pgfgqq() && (target.pgfgre((yexoan)yexryu.qobowp(37)) || target.pgfgre((yexoan)yexryu.qobowp(36)) || ContainsMember(dfytqh((yexoan)yexryu.qobowp(37), yexryu.qobowp(1) != 0), target)))
			{
				return yexryu.qobowp(0) != 0;
			}
			if (candidate.pgfgqq() && target.pgfgqq() && ItemsMatchAlt(candidate.pgfgov(), target.pgfgov()))
			{
				return yexryu.qobowp(0) != 0;
			}
			if (candidate.pgfgpe() && target.pgfgrm())
			{
				return yexryu.qobowp(0) != 0;
			}
			if (candidate.pgfgpe() && target.pgfgpm())
			{
				return yexryu.qobowp(0) != 0;
			}
			if (candidate.pgfgpn() && CheckFirstRule(candidate.pgfgpb(), target))
			{
				return yexryu.qobowp(0) != 0;
			}
			return yexryu.qobowp(1) != 0;
		}

		private bool CheckFirstRule(yexogt rule, yexogo target)
		{
			// Handles only rules where pgfgrm holds; CheckSecondRule handles the rest. Apart from
			// that, both run the same entry checks, and only this one also tries ifvoed.
			if (!rule.pgfgrm())
			{
				return yexryu.qobowp(1) != 0;
			}
			yexogb first = rule.zvb();
			// The rule's first entry matches by reference, by following its chain to target, or by
			// containing target as a member.
			if (target == first)
			{
				return yexryu.qobowp(0) != 0;
			}
			if (FollowsInChain(first, target))
			{
				return yexryu.qobowp(0) != 0;
			}
			if (ContainsMember(first, target))
			{
				return yexryu.qobowp(0) != 0;
			}
			yexogp entries = rule.zvd();
			for (int i = yexryu.qobowp(1); i < entries.roapeu; i += yexryu.qobowp(0))
			{
				if (entries[i] == target)
				{
					return yexryu.qobowp(0) != 0;
				}
			}
			if (target.pgfgpn() && rule.ifvoed(target.pgfgpb()))
			{
				return yexryu.qobowp(0) != 0;
			}
			return yexryu.qobowp(1) != 0;
		}

		private bool MembersCompatible(yexogo candidate, yexogo target)
		{
			if (!target.pgfgqz())
			{
				return yexryu.qobowp(1) != 0;
			}
			if (!candidate.pgfgpc())
			{
				return yexryu.qobowp(1) != 0;
			}
			for (yexogb item = candidate.pgfgov(); item != null; item = item.zud())
			{
				yexogp members = item.jebuob();
				for (int i = yexryu.qobowp(1); i < members.roapeu; i += yexryu.qobowp(0))
				{
					// Unlike ContainsMember, members are compared by their items through
					// CompareItems rather than by Equals.
					if (ItemsMatch(members[i].pgfgov(), target.pgfgov()))
					{
						return yexryu.qobowp(0) != 0;
					}
				}
			}
			return yexryu.qobowp(1) != 0;
		}

		private bool ItemsMatch(yexogb left, yexogb right)
		{
			return CompareItems(left, right);
		}

		private bool ItemsMatchAlt(yexogb left, yexogb right)
		{
			return CompareItems(left, right);
		}

		private bool CompareItems(yexogb left, yexogb right)
		{
			// Items of different definitions never match. For the same definition, each argument
			// pair is checked against that definition's parameter flags.
			if (left == right)
			{
				return yexryu.qobowp(0) != 0;
			}
			yexocx definition = left.pgfgqn();
			if (definition != right.pgfgqn())
			{
				return yexryu.qobowp(1) != 0;
			}
			yexogp parameters = definition.ptkqdm();
			yexogp leftArguments = left.jebuoa();
			yexogp rightArguments = right.jebuoa();
			for (int i = yexryu.qobowp(1); i < parameters.roapeu; i += yexryu.qobowp(0))
			{
				yexogo leftArgument = leftArguments[i];
				yexogo rightArgument = rightArguments[i];
				// Identical arguments skip the flag checks.
				if (leftArgument == rightArgument)
				{
					continue;
				}
				yexogt parameter = parameters[i].pgfgpb();
				// tbyoqf means differing arguments at this position fail. tbyoqe checks left
				// against right, and tbyoqg checks right against left.
				if (parameter.tbyoqf)
				{
					return yexryu.qobowp(1) != 0;
				}
				if (parameter.tbyoqe && !IsCompatible(leftArgument, rightArgument))
				{
					return yexryu.qobowp(1) != 0;
				}
				if (parameter.tbyoqg && !IsCompatible(rightArgument, leftArgument))
				{
					return yexryu.qobowp(1) != 0;
				}
			}
			return yexryu.qobowp(0) != 0;
		}

		private bool CheckSecondRule(yexogt rule, yexogo target)
		{
			if (rule.pgfgrm())
			{
				return yexryu.qobowp(1) != 0;
			}
			yexogb first = rule.zvb();
			if (target == first)
			{
				return yexryu.qobowp(0) != 0;
			}
			if (FollowsInChain(first, target))
			{
				return yexryu.qobowp(0) != 0;
			}
			if (ContainsMember(first, target))
			{
				return yexryu.qobowp(0) != 0;
			}
			yexogp entries = rule.zvd();
			for (int i = yexryu.qobowp(1); i < entries.roapeu; i += yexryu.qobowp(0))
			{
				if (entries[i] == target)
				{
					return yexryu.qobowp(0) != 0;
				}
			}
			return yexryu.qobowp(1) != 0;
		}

		private bool CheckRules(yexogt rule, yexogo target)
		{
			// Tries CheckFirstRule, then CheckSecondRule, then ifvoed against the target's rule.
			if (CheckFirstRule(rule, target))
			{
				return yexryu.qobowp(0) != 0;
			}
			if (CheckSecondRule(rule, target))
			{
				return yexryu.qobowp(0) != 0;
			}
			if (target.pgfgpn() && rule.ifvoed(target.pgfgpb()))
			{
				return yexryu.qobowp(0) != 0;
			}
			return yexryu.qobowp(1) != 0;
		}

		public bool dfytqo(yexogo candidate, yexogo target)
		{
			// The rule check runs before the pgfgrk and pgfgrm preconditions, so it can succeed
			// even when they fail.
			if (candidate.pgfgpn() && CheckSecondRule(candidate.pgfgpb(), target))
			{
				return yexryu.qobowp(0) != 0;
			}
			if (!candidate.pgfgrk() || !target.pgfgrm())
			{
				return yexryu.qobowp(1) != 0;
			}
			if (candidate.pgfgpm())
			{
				// Here bhahqu is called without Context, and the method recurses on the resolved
				// value.
				return dfytqo(candidate.pgfgpa().bhahqu(), target);
			}
			if (FollowsInChain(candidate, target))
			{
				return yexryu.qobowp(0) != 0;
			}
			if (MembersCompatible(candidate, target))
			{
				return yexryu.qobowp(0) != 0;
			}
			return yexryu.qobowp(1) != 0;
		}

		public bool dfytqp(yexogo candidate, yexogo target)
		{
			// Layers the checks: the direct name test, then dfytqk, then dfytqo, then CheckRules.
			// It stops at the first one that succeeds.
			if (candidate.pgfgpc() && target.pgfgre((yexoan)yexryu.qobowp(34)))
			{
				return yexryu.qobowp(0) != 0;
			}
			if (dfytqk(candidate, target))
			{
				return yexryu.qobowp(0) != 0;
			}
			if (dfytqo(candidate, target))
			{
				return yexryu.qobowp(0) != 0;
			}
			if (candidate.pgfgpn() && CheckRules(candidate.pgfgpb(), target))
			{
				return yexryu.qobowp(0) != 0;
			}
			return yexryu.qobowp(1) != 0;
		}

		public bool zti()
		{
			// Reports whether a definition with the fixed name from qobowp(287) is present in the
			// table.
			return FindDefinition((yexoan)yexryu.qobowp(287), yexryu.qobowp(1) != 0) != null;
		}

		public bool dfytqh(yexocx type, yexocx target)
		{
			if (type == target)
			{
				return yexryu.qobowp(0) != 0;
			}
			// When ptkqci holds for target, each entry of ptkqdt on type and on every type reached
			// through ptkqbr is compared by definition. Otherwise only the ptkqdn chain is
			// followed. That second path reads type.ptkqdn() directly, so type must not be null
			// when the types differ.
			if (target.ptkqci())
			{
				for (; type != null; type = type.ptkqbr())
				{
					for (int i = yexryu.qobowp(1); i < type.ptkqdt().roapeu; i += yexryu.qobowp(0))
					{
						yexogb item = type.ptkqdt()[i].pgfgov();
						if (item.pgfgqn() == target)
						{
							return yexryu.qobowp(0) != 0;
						}
					}
				}
				return yexryu.qobowp(1) != 0;
			}
			while (type.ptkqdn() != null)
			{
				type = type.ptkqdn().pgfgqn();
				if (type == target)
				{
					return yexryu.qobowp(0) != 0;
				}
			}
			return yexryu.qobowp(1) != 0;
		}

		internal void dfytqh(yexoah bindings)
		{
			// Sets the Context that later bhahqu(Context) calls resolve against.
			Context = bindings;
		}
	}
}

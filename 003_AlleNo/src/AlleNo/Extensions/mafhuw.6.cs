/*
 * Decides how a candidate type relates to a target type and records a conversion for it, then
 * resolves a call's method and fills in or checks that call's arguments. In nuwlys, fwfowa runs
 * five checks in a fixed order and returns the first result that is not lhgaqa(0); fwfovy is one
 * of these checks, and unless ocedsg is set it reports a match to ocedsb.pqbywx. nuwlyw holds the
 * state of one call: the binder, the call info, two argument lists and the first offending names
 * it finds. hblncm runs hblncp and then hblncr, and throws what hblndi builds when hblncr fails.
 * hblncw maps a method to its form on the target type, and hblncs, hblncx and hblncy build on
 * that.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
	internal partial struct mafhuw
	{
		private sealed partial class nuwlys
		{
			private mafhvl fwfovy(mafhyx candidate)
			{
				// When ocedsd is not an mafhyx there is nothing to compare against, so the check
				// gives no decision and fwfowa moves on.
				mafhyx target = (object)ocedsd as mafhyx;
				if (target == null)
				{
					return (mafhvl)maflmq.lhgaqa(0);
				}
				mafhwq targetElement = target.ujmpee;
				mafhwq candidateElement = candidate.ujmpee;
				if (mafhxh.hxxeva(candidate, target))
				{
					if (!ocedsg)
					{
						int flags;
						// Uses the fixed lhgaqa(7) flags only when the candidate passes plvmtu and
						// the target's plvmti().vtqkkb equals lhgaqa(25); every other case takes
						// the general flags.
						if (!candidateElement.plvmtu() || (int)targetElement.plvmti().vtqkkb != maflmq.lhgaqa(25))
						{
							// Takes lhgaqa(8) plus either lhgaqa(1) when there is no ocedsc, or
							// ocedsc.rtnivh masked by lhgaqa(1130).
							flags = maflmq.lhgaqa(8) | (ocedsc == null ? maflmq.lhgaqa(1) : (int)ocedsc.rtnivh & maflmq.lhgaqa(1130));
						}
						else
						{
							flags = maflmq.lhgaqa(7);
						}
						ocedsb.pqbywx(ocedsc, ocedse, out ocedsf, (mafhvy)flags);
					}
					return (mafhvl)maflmq.lhgaqa(1);
				}
				// Matches on three combinations of the plvmtp, plvmud and plvmtr tests on both
				// sides, or on mafhvg.rvtvii as a fallback.
				bool matches =
					(targetElement.plvmtp() && !targetElement.plvmud() && candidateElement.plvmtr())
					|| (targetElement.plvmtr() && candidateElement.plvmtp() && !candidateElement.plvmud())
					|| (targetElement.plvmtr() && candidateElement.plvmtr())
					|| mafhvg.rvtvii(ocedsd, candidate);
				if (!matches)
				{
					return (mafhvl)maflmq.lhgaqa(0);
				}
				// ocedsg suppresses only the pqbywx call, so the returned result is the same
				// either way.
				if (!ocedsg)
				{
					int flags = maflmq.lhgaqa(8) | (ocedsc == null ? maflmq.lhgaqa(1) : (int)ocedsc.rtnivh & maflmq.lhgaqa(1130));
					ocedsb.pqbywx(ocedsc, ocedse, out ocedsf, (mafhvy)flags);
				}
				return (mafhvl)maflmq.lhgaqa(1);
			}
			private mafhvl fwfowa(mafhyx candidate)
			{
				// The order matters because the first check that returns anything other than
				// lhgaqa(0) decides the result.
				mafhvl result = fwfovt(candidate);
				if ((int)result != maflmq.lhgaqa(0))
				{
					return result;
				}
				result = fwfovw(candidate);
				if ((int)result != maflmq.lhgaqa(0))
				{
					return result;
				}
				result = fwfovx(candidate);
				if ((int)result != maflmq.lhgaqa(0))
				{
					return result;
				}
				result = fwfovy(candidate);
				if ((int)result != maflmq.lhgaqa(0))
				{
					return result;
				}
				result = fwfovz(candidate);
				if ((int)result != maflmq.lhgaqa(0))
				{
					return result;
				}
				// When all five checks give no decision, an mafhzn in ocedsd still gets its own
				// lhgaqa(5) result.
				if ((object)ocedsd is mafhzn)
				{
					return (mafhvl)maflmq.lhgaqa(5);
				}
				return (mafhvl)maflmq.lhgaqa(0);
			}
		}
		internal sealed partial class nuwlyw
		{
			private readonly mafhuw invhfz;
			private bool invhga;
			private readonly mafhuv invhgb;
			private readonly mafhyi invhgc;
			private readonly mafhvj invhgd;
			private readonly mafhvj invhge;
			private readonly mafhuw.nuwlyv invhgf;
			private mafhyx invhgg;
			private mafhwv invhgh;
			private mafhzi invhgi;
			private mafhzi invhgj;
			/// <summary>
			/// Starts at -1 in the constructor.
			/// </summary>
			private int invhgk;
			private readonly mafhuw.nuwlyx invhgl;
			private readonly List<mafhuz> invhgm;
			private readonly mafhzu invhgn;
			private readonly mafhzu invhgo;
			private readonly mafhzu invhgp;
			private readonly mafhzu invhgq;
			private readonly mafhzq invhgr;
			/// <summary>
			/// invhgs, invhgt and invhgu each keep only the first offending name that hblnda finds,
			/// because later finds never overwrite them.
			/// </summary>
			private mafhun invhgs;
			private mafhun invhgt;
			private mafhun invhgu;
			private readonly List<mafhzh> invhgv;
			/// <summary>
			/// Holds the result of hblnct that hblncs last stored.
			/// </summary>
			private bool invhgw;
			public nuwlyw(mafhuw owner, mafhuv binder, mafhyi callInfo, mafhvj arguments, mafhvj originalArguments, mafhuw.nuwlyv matcher)
			{
				invhfz = owner;
				invhgf = matcher;
				invhge = originalArguments;
				invhgn = new mafhzu();
				invhgg = null;
				invhgv = new List<mafhzh>();
				invhgq = new mafhzu();
				invhgk = -1;
				invhga = maflmq.lhgaqa(1) != 0;
				invhgj = null;
				invhgp = new mafhzu();
				invhgl = new mafhuw.nuwlyx();
				invhgm = new List<mafhuz>();
				invhgr = new mafhzq();
				invhgb = binder;
				invhgd = arguments;
				invhgc = callInfo;
				invhgo = new mafhzu();
				invhgh = null;
				invhgi = null;
			}
			public void hblncm()
			{
				hblncp();
				if (!hblncr())
				{
					throw hblndi();
				}
			}
			public mafhuw.nuwlyx hblncn()
			{
				return invhgl;
			}
			private static mafhzh hblnco(mafhyi callInfo)
			{
				// If callInfo.rtnivh has any lhgaqa(5) bit set, the type comes from afvmgm;
				// otherwise it comes from afvmgj's rtnivk, or is null when afvmgj is null.
				if (((int)callInfo.rtnivh & maflmq.lhgaqa(5)) != 0)
				{
					return callInfo.afvmgm;
				}
				mafhxz target = callInfo.afvmgj;
				if (target == null)
				{
					return null;
				}
				return target.rtnivk;
			}
			private bool hblncs()
			{
				mafhwv method = hblncv(invhgh, invhgc.afvmgj);
				if (method == null)
				{
					return maflmq.lhgaqa(1) != 0;
				}
				int typeArgumentCount = invhgj.shomwk;
				// hblnct runs only when a method is found, the list in invhgj is non-empty and at
				// least as long as the argument count, and hblnda returns false.
				if (typeArgumentCount == 0 || typeArgumentCount < invhgd.wraphc)
				{
					return maflmq.lhgaqa(1) != 0;
				}
				if (!hblnda(method))
				{
					return maflmq.lhgaqa(1) != 0;
				}
				invhgw = hblnct(method, invhgj, invhgg, invhgc, invhgd);
				return invhgw;
			}
			private static mafhxz hblncu(mafhwv method, mafhzh parameterType, int index)
			{
				mafhxz result;
				mafhzh underlyingType = parameterType.jcyffa();
				// When wpkeqh reports a stored default, that default's type decides how the value
				// is built.
				if (method.wpkeqh(index))
				{
					mafhzh defaultType = method.wpkeqk(index);
					mafhvb defaultValue = method.wpkeqj(index);
					if (defaultType.maycev((mafhur)(uint)maflmq.lhgaqa(870))
						&& (underlyingType.maycev((mafhur)(uint)maflmq.lhgaqa(870))
							|| underlyingType.maycev((mafhur)(uint)maflmq.lhgaqa(30))
							|| underlyingType.maycev((mafhur)(uint)maflmq.lhgaqa(38))))
					{
						mafhyx dateType = mafhxh.hxxeul((mafhur)(uint)maflmq.lhgaqa(870));
						// The stored default is read as a DateTime.FromBinary encoding of powetr
						// and is wrapped in the type from hxxeul.
						result = mafhvx.coeabz(dateType, mafhvb.auoqig((object)DateTime.FromBinary(defaultValue.powetr)));
					}
					else if (defaultType.ujmpev)
					{
						// When the parameter type is ujmpey and the default's type is its ujmpfb,
						// the parameter type is used so that the value keeps it.
						result = mafhvx.coeabz(underlyingType.ujmpey && (object)defaultType == (object)underlyingType.ujmpfb ? underlyingType : defaultType, defaultValue);
					}
					else if ((parameterType.ujmpem || (object)parameterType is mafhzb) && defaultValue.powety)
					{
						result = mafhvx.coeaco();
					}
					else
					{
						result = mafhvx.coeaby(parameterType);
					}
				}
				else if (!parameterType.maycev((mafhur)(uint)maflmq.lhgaqa(30)))
				{
					result = mafhvx.coeaby(parameterType);
				}
				else if (method.wpkeqo(index))
				{
					result = mafhvx.coeaco();
				}
				else
				{
					mafhwq valueType = mafhxh.hxxeuk((mafhur)(uint)maflmq.lhgaqa(43));
					mafhun memberName = mafhum.wdvkfb((mafhuq)maflmq.lhgaqa(330));
					mafhws member = (object)mafhxh.hxxeum(memberName, valueType, (mafhxi)(long)maflmq.lhgaqa(8)) as mafhws;
					mafhzt memberReference = new mafhzt(member, valueType.plvmti());
					mafhye access = mafhvx.coeabe(valueType.plvmti(), null, memberReference);
					result = mafhvx.coeabk(parameterType, access);
				}
				// Every value built here has rtnivi cleared, whatever branch made it.
				result.rtnivi = maflmq.lhgaqa(0) != 0;
				return result;
			}
			private static mafhwv hblncv(mafhwv advn, mafhxz advo)
			{
				return hblncw(advn, advo != null ? advo.rtnivk : null);
			}
			public static mafhwv hblncw(mafhwv method, mafhzh targetType)
			{
				bool unwrap = maflmq.lhgaqa(1) != 0;
				mafhww generic = (object)method as mafhww;
				if (generic == null)
				{
					// A method that is not an mafhww is treated as an mafhxa, which tries jssdnw
					// first and then jssdnx.
					mafhxa wrapper = (mafhxa)(object)method;
					generic = wrapper.jssdnw;
					if (generic == null)
					{
						generic = wrapper.jssdnx;
					}
					if (generic == null)
					{
						return null;
					}
					// After an mafhxa, unwrap is decided only by whether that wrapper is an
					// mafhwt.
					unwrap = (object)wrapper is mafhwt;
				}
				if (!generic.dqmufa || targetType == null)
				{
					return generic;
				}
				mafhzo declaringType = generic.dqmuer;
				// A non-null egeuvv on the declaring type replaces the method that the search
				// below matches against.
				mafhww replacement = declaringType is null ? null : declaringType.egeuvv();
				if (replacement != null)
				{
					generic = replacement;
				}
				mafhyx structuredType = (object)targetType as mafhyx;
				if (structuredType == null)
				{
					return generic;
				}
				// Walks the plvmth chain from the target's element, and stops once the next link
				// is null.
				for (mafhwq element = structuredType.ujmpee; element != null && element.plvmth() != null; element = element.plvmth())
				{
					for (mafhwv candidate = (object)mafhxh.hxxeum(generic.dqmufm, element, (mafhxi)(long)maflmq.lhgaqa(409)) as mafhwv; candidate != null; candidate = (object)candidate.ieiimt((mafhxi)(long)maflmq.lhgaqa(409)) as mafhwv)
					{
						// A candidate matches only when it is dqmudx and its declaring type's
						// gupvhv is this exact method instance.
						if (candidate.dqmudx && candidate.dqmuer.gupvhv != null && (object)candidate.dqmuer.gupvhv == (object)generic)
						{
							if (unwrap)
							{
								return ((mafhww)(object)candidate).hkglsr();
							}
							return candidate;
						}
					}
				}
				return generic;
			}
			private bool hblncx()
			{
				mafhwv method = hblncv(invhgh, invhgc.afvmgj);
				if (method != null)
				{
					return method.wpkeqg();
				}
				return maflmq.lhgaqa(1) != 0;
			}
			private bool hblncy()
			{
				int typeArgumentCount = invhgj.shomwk;
				int knownCount = invhgd.wraphc;
				// Nothing needs adding when the known argument count already reaches the list
				// length in invhgj.
				if (typeArgumentCount <= knownCount)
				{
					return maflmq.lhgaqa(0) != 0;
				}
				mafhwv method = hblncv(invhgh, invhgc.afvmgj);
				if (method == null)
				{
					return maflmq.lhgaqa(1) != 0;
				}
				int index = invhgd.wraphc;
				int added = maflmq.lhgaqa(1);
				mafhzi typeArguments = mafhzk.donwul(invhgj, invhgg, invhgc.afvmgh);
				mafhxz[] inferred = new mafhxz[invhgj.shomwk - index];
				while (index < typeArguments.shomwk)
				{
					// Stops as soon as a missing position fails wpkeqe, and leaves the arguments
					// unchanged.
					if (!method.wpkeqe(index))
					{
						return maflmq.lhgaqa(1) != 0;
					}
					inferred[added] = hblncu(method, typeArguments[index], index);
					index += maflmq.lhgaqa(0);
					added += maflmq.lhgaqa(0);
				}
				for (int i = maflmq.lhgaqa(1); i < added; i += maflmq.lhgaqa(0))
				{
					// The built values are appended after the existing arguments; then the type
					// list is rebuilt from every argument's rtnivk and the count is set to the
					// full length.
					invhgd.wraphe.Add(inferred[i]);
				}
				mafhzh[] types = new mafhzh[typeArguments.shomwk];
				for (int i = maflmq.lhgaqa(1); i < typeArguments.shomwk; i += maflmq.lhgaqa(0))
				{
					types[i] = invhgd.wraphe[i].rtnivk;
				}
				invhgd.wraphd = mafhzi.uhjvov(types);
				invhgd.wraphc = typeArguments.shomwk;
				return maflmq.lhgaqa(0) != 0;
			}
			private static mafhxz hblncz(mafhvj arguments, mafhun name)
			{
				List<mafhxz> values = arguments.wraphe;
				for (int i = maflmq.lhgaqa(1); i < arguments.wraphc; i += maflmq.lhgaqa(0))
				{
					mafhxz value = values[i];
					mafhyk named = (object)value as mafhyk;
					// Names are compared by reference, so only the same mafhun instance counts as
					// a match; null is returned when nothing matches.
					if (named != null && (object)named.Name == (object)name)
					{
						return value;
					}
				}
				return null;
			}
			private bool hblnda(mafhwv method)
			{
				List<mafhun> remainingNames = method.aalucp;
				HashSet<mafhun> seenNames = new HashSet<mafhun>();
				int index = maflmq.lhgaqa(1);
				while (index < invhgd.wraphc)
				{
					mafhyk named = (object)invhgd.wraphe[index] as mafhyk;
					if (named == null)
					{
						// A positional argument can replace the remaining-name list with xghael's
						// result whenever xghaej is false for that list.
						if (!mafhvf.xghaej(remainingNames))
						{
							remainingNames = mafhvf.xghael(remainingNames);
						}
						index += maflmq.lhgaqa(0);
						continue;
					}
					mafhun name = named.Name;
					// A name the method never declares is recorded in invhgs, and the check ends
					// there.
					if (!method.aalucp.Contains(name))
					{
						if (invhgs == null)
						{
							invhgs = name;
						}
						return maflmq.lhgaqa(1) != 0;
					}
					// A name declared by the method but absent from the remaining list is recorded
					// in invhgt.
					if (!remainingNames.Contains(name))
					{
						if (invhgt == null)
						{
							invhgt = name;
						}
						return maflmq.lhgaqa(1) != 0;
					}
					if (seenNames.Add(name))
					{
						index += maflmq.lhgaqa(0);
						continue;
					}
					// Reached only on a repeated name, which is recorded in invhgu.
					if (invhgu == null)
					{
						invhgu = name;
					}
					return maflmq.lhgaqa(1) != 0;
				}
				return maflmq.lhgaqa(0) != 0;
			}
		}
	}
}

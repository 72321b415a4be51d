/*
 * Resolves an operator applied to one operand against operator methods declared on the operand's
 * aggregate type and its base types. It also checks member access and whether an instance
 * expression fits a member, and reports failures as RuntimeBinderException values built by
 * qqyqby.dxdrwy. bsydpp gathers candidates, including a wrapped form produced by qqyqbc.iwimhw. It
 * picks the best through bsydnr and builds the call with bsydpq or bsydpr. bsydpy and bsydpz
 * validate access and expression kinds, while bsydqc and bsydqd pair instances with members and
 * convert them to the member's type when needed.
 */
using System;
using System.Collections.Generic;
using Microsoft.CSharp.RuntimeBinder;

namespace AlleNo.Extensions;

internal partial struct qqypwo
{
	/// <summary>
	/// Returns null when the operand type cannot carry such operators or no candidate matches. It
	/// throws when bsydnr cannot choose between two candidates.
	/// </summary>
	internal qqypzr bsydpp(qqypxm operatorKind, qqypzr operand)
	{
		qqypwf lookupName = bsydqn(operatorKind);
		qqyqaz type = operand.sycmsn;
		// Strips layers with qksowe while the kind is the one allowed wrapper kind; a kind of zero
		// ends the walk, and any other kind means no operator applies.
		while (true)
		{
			qqyqbb kind = type.xjnlhy;
			if (kind == 0)
			{
				break;
			}
			if ((int)kind != qqytdz.bvtfwh(9))
			{
				return null;
			}
			type = type.qksowe();
		}
		// Only types flagged xjnlin or xjnlik are searched, and an aggregate whose uxmjmi reports
		// ylvdjo is rejected too.
		if (!type.xjnlin && !type.xjnlik)
		{
			return null;
		}
		if (((qqyqap)type).uxmjmi.ylvdjo())
		{
			return null;
		}
		qqypxb arguments = new qqypxb();
		arguments.qffffy = qqytdz.bvtfwh(0);
		bsydqh(arguments, operand);
		List<qqypwr> candidates = new List<qqypwr>();
		qqypyo method = null;
		qqyqap aggregate = (qqyqap)type;
		// Enumerates methods named lookupName on the current aggregate, first via spfwml and then
		// via caxlid. Once they run out, it moves to the base aggregate uxmjmj only if nothing was
		// found yet, so a derived type's candidates hide those of its bases.
		while (true)
		{
			if (method == null)
			{
				method = qqypyz.spfwml(lookupName, aggregate.uxmjmi, (qqypza)qqytdz.bvtfwh(24)) as qqypyo;
			}
			else
			{
				method = method.caxlid((qqypza)qqytdz.bvtfwh(24)) as qqypyo;
			}
			if (method == null)
			{
				if (!qqypwx.gphncn(candidates))
				{
					break;
				}
				aggregate = aggregate.uxmjmj;
				if (aggregate == null)
				{
					break;
				}
				continue;
			}
			// Only methods with pxlqyq set and the required parameter count qualify; iwimit
			// substitutes the aggregate's type arguments into the parameter types.
			if (method.pxlqyq && method.tyrjxm.exsekf == qqytdz.bvtfwh(0))
			{
				qqyqba parameterTypes = qqyqbc.iwimit(method.tyrjxm, aggregate);
				qqyqaz parameterType = parameterTypes[qqytdz.bvtfwh(1)];
				// The direct parameter type is tried first. The wrapped form is tried only when
				// both the parameter and the substituted return type are xjnlia. The byte argument
				// records which form produced the candidate.
				if (bsydoc(operand, parameterType))
				{
					candidates.Add(new qqypwr(new qqyqbm((qqypyn)method, aggregate, qqyqba.jycutp), parameterTypes, (byte)qqytdz.bvtfwh(1), qqytdz.bvtfwh(1) != 0));
				}
				else if (parameterType.xjnlia && qqyqbc.iwimip(method.pxlqzb, aggregate).xjnlia)
				{
					qqyqat liftedType = qqyqbc.iwimhw(parameterType);
					if (bsydoc(operand, liftedType))
					{
						qqyqaz[] liftedTypes = new qqyqaz[qqytdz.bvtfwh(0)];
						liftedTypes[qqytdz.bvtfwh(1)] = liftedType;
						candidates.Add(new qqypwr(new qqyqbm((qqypyn)method, aggregate, qqyqba.jycutp), qqyqba.kpfqyx(liftedTypes), (byte)qqytdz.bvtfwh(0), qqytdz.bvtfwh(1) != 0));
					}
				}
			}
		}
		if (qqypwx.gphncn(candidates))
		{
			return null;
		}
		// On failure bsydnr reports the two tied candidates through the out parameters, and their
		// xicwhl values become the error arguments.
		qqypwr best = bsydnr(candidates, null, arguments, out qqypwr ambiguous1, out qqypwr ambiguous2);
		if (best == null)
		{
			qqyqbu[] errorArguments = new qqyqbu[qqytdz.bvtfwh(5)];
			errorArguments[qqytdz.bvtfwh(1)] = (qqyqbu)ambiguous1.xicwhl;
			errorArguments[qqytdz.bvtfwh(0)] = (qqyqbu)ambiguous2.xicwhl;
			throw qqyqby.dxdrwy((qqyqbo)qqytdz.bvtfwh(404), errorArguments);
		}
		qqypzk call;
		// xicwhn holds the byte given when the candidate was added; the nonzero case goes to
		// bsydpq, which works on underlying types, and the other binds directly through bsydpr.
		if (best.xicwhn != 0)
		{
			call = bsydpq(operand, best.xicwhm[qqytdz.bvtfwh(1)], best.xicwhl);
		}
		else
		{
			call = bsydpr(operand, best.xicwhm[qqytdz.bvtfwh(1)], best.xicwhl);
		}
		return qqypxp.hbumku(operatorKind, call.sycmsn, operand, call, best.xicwhl);
	}

	/// <summary>
	/// Builds the wrapped-form call. The argument is converted to parameterType unless it is
	/// already a qqyqat whose underlying type converts to the underlying parameter type. The return
	/// type is wrapped through iwimhw if it is not already. The inner call on the unwrapped
	/// argument becomes mucwyb of the outer node from hbumjq.
	/// </summary>
	private qqypzk bsydpq(qqypzr argument, qqyqaz parameterType, qqyqbm method)
	{
		qqyqaz underlyingType = parameterType.qksowe();
		if (!(argument.sycmsn is qqyqat) || !bsydoa(argument.sycmsn.qksowe(), underlyingType, (qqypwv)qqytdz.bvtfwh(0)))
		{
			argument = bsydoi(argument, parameterType);
		}
		qqyqaz returnType = qqyqbc.iwimip(method.qcphpo().pxlqzb, method.qcphpm());
		if (!(returnType is qqyqat))
		{
			returnType = qqyqbc.iwimhw(returnType);
		}
		qqypzr converted = bsydom(argument, underlyingType);
		qqypzk call = bsydpr(converted, underlyingType, method);
		qqyqaa memberGroup = qqypxp.hbumjv(null, method);
		qqypzk result = qqypxp.hbumjq((qqypxq)qqytdz.bvtfwh(1), returnType, argument, memberGroup, null);
		result.mucwyb = bsydon(call, returnType, (qqypwv)qqytdz.bvtfwh(1));
		result.mucwxx = new qqyqbn(method);
		result.mucwxz = (qqypxx)qqytdz.bvtfwh(0);
		return result;
	}

	/// <summary>
	/// Scans a list of qqypzy pairs, with wjuyaw as head and wjuyax as tail, ended by a non-pair.
	/// It returns one value when no element is qqyqac and another when every element from the first
	/// qqyqac onward is qqyqac. A third value comes back as soon as a non-qqyqac follows a qqyqac.
	/// </summary>
	private static ajcffx bsydpu(qqypzr arguments)
	{
		qqypzr current = null;
		qqypzr rest = arguments;
		while (rest != null)
		{
			if (rest is qqypzy list)
			{
				current = list.wjuyaw;
				rest = list.wjuyax;
			}
			else
			{
				current = rest;
				rest = null;
			}
			if (current is qqyqac)
			{
				while (rest != null)
				{
					if (rest is qqypzy next)
					{
						current = next.wjuyaw;
						rest = next.wjuyax;
					}
					else
					{
						current = rest;
						rest = null;
					}
					if (!(current is qqyqac))
					{
						return (ajcffx)qqytdz.bvtfwh(5);
					}
				}
				return (ajcffx)qqytdz.bvtfwh(0);
			}
		}
		return (ajcffx)qqytdz.bvtfwh(1);
	}

	/// <summary>
	/// Builds, without throwing, an error carrying the expression's name and type; a non-null
	/// target adds the target's type and switches the error code.
	/// </summary>
	private static RuntimeBinderException bsydpv(qqypzr expression, qqypzr target)
	{
		string name = expression.sycmsm;
		if (target != null)
		{
			qqyqbu[] errorArguments = new qqyqbu[qqytdz.bvtfwh(6)];
			errorArguments[qqytdz.bvtfwh(1)] = (qqyqbu)name;
			errorArguments[qqytdz.bvtfwh(0)] = (qqyqbu)expression.sycmsn;
			errorArguments[qqytdz.bvtfwh(5)] = (qqyqbu)target.sycmsn;
			return qqyqby.dxdrwy((qqyqbo)qqytdz.bvtfwh(33), errorArguments);
		}
		qqyqbu[] shortArguments = new qqyqbu[qqytdz.bvtfwh(5)];
		shortArguments[qqytdz.bvtfwh(1)] = (qqyqbu)name;
		shortArguments[qqytdz.bvtfwh(0)] = (qqyqbu)expression.sycmsn;
		return qqyqby.dxdrwy((qqyqbo)qqytdz.bvtfwh(678), shortArguments);
	}

	/// <summary>
	/// Maps checkKind to one of two error codes, used by bsydpz for expressions of an unexpected
	/// kind.
	/// </summary>
	private static qqyqbo bsydpw(qqypxj checkKind)
	{
		if ((int)checkKind != qqytdz.bvtfwh(0))
		{
			return (qqyqbo)qqytdz.bvtfwh(337);
		}
		return (qqyqbo)qqytdz.bvtfwh(4299);
	}

	/// <summary>
	/// With no qualifier expression in ejkwof, a null qualifier type is forwarded to the access
	/// check.
	/// </summary>
	private void bsydpx(qqyqad access)
	{
		qqyqaz qualifierType = null;
		if (access.ejkwof != null)
		{
			qualifierType = access.ejkwof.sycmsn;
		}
		bsydpy(access.ejkwoh, access.ejkwog, qualifierType);
	}

	/// <summary>
	/// The zero access result throws an error chosen by ggyauy on the member. The other failing
	/// result throws an error naming the qualifier type and ujgmkp. Any other result returns
	/// normally.
	/// </summary>
	private void bsydpy(qqyqbi member, qqyqbj memberWithType, qqyqaz qualifierType)
	{
		qqypyf access = qqypyg.nkegso(member.qcphpo(), member.qcphpm(), ujgmkp, qualifierType);
		if (access == 0)
		{
			int errorCode = member.qcphpo().ggyauy() ? qqytdz.bvtfwh(2690) : qqytdz.bvtfwh(3235);
			qqyqbu[] errorArguments = new qqyqbu[qqytdz.bvtfwh(0)];
			errorArguments[qqytdz.bvtfwh(1)] = (qqyqbu)(qqyqbg)memberWithType;
			throw qqyqby.dxdrwy((qqyqbo)errorCode, errorArguments);
		}
		if ((int)access == qqytdz.bvtfwh(0))
		{
			qqyqbu[] errorArguments = new qqyqbu[qqytdz.bvtfwh(6)];
			errorArguments[qqytdz.bvtfwh(1)] = (qqyqbu)(qqyqbg)memberWithType;
			errorArguments[qqytdz.bvtfwh(0)] = (qqyqbu)qualifierType;
			errorArguments[qqytdz.bvtfwh(5)] = (qqyqbu)(qqypyx)ujgmkp;
			throw qqyqby.dxdrwy((qqyqbo)qqytdz.bvtfwh(4298), errorArguments);
		}
	}

	/// <summary>
	/// Expressions accepted by rrbkem get an access check only when they are qqyqad. Every other
	/// path throws: one error for the property kind chosen by pxlqyf, one for the field kind, and a
	/// checkKind-based one otherwise.
	/// </summary>
	private void bsydpz(qqypzr expression, qqypxj checkKind)
	{
		if (qqypxo.rrbkem(expression))
		{
			qqyqad access = expression as qqyqad;
			if (access != null)
			{
				bsydpx(access);
			}
			return;
		}
		qqypxm kind = expression.sycmsj;
		if ((int)kind == qqytdz.bvtfwh(16))
		{
			qqypzw property = (qqypzw)expression;
			int errorCode = property.obeplq.qcphpq().pxlqyf ? qqytdz.bvtfwh(866) : qqytdz.bvtfwh(692);
			throw qqyqby.dxdrwy((qqyqbo)errorCode, Array.Empty<qqyqbu>());
		}
		if ((int)kind != qqytdz.bvtfwh(21))
		{
			throw qqyqby.dxdrwy(bsydpw(checkKind), Array.Empty<qqyqbu>());
		}
		qqyqad field = (qqyqad)expression;
		qqyqbu[] errorArguments = new qqyqbu[qqytdz.bvtfwh(0)];
		errorArguments[qqytdz.bvtfwh(1)] = (qqyqbu)(qqyqbg)field.ejkwog;
		throw qqyqby.dxdrwy((qqyqbo)qqytdz.bvtfwh(878), errorArguments);
	}

	/// <summary>
	/// A method with null pxlqzb is skipped entirely, parameter types included.
	/// </summary>
	private static void bsydqa(qqyqbn methodWithType)
	{
		qqypyo method = methodWithType.qcphpo();
		if (method.pxlqzb == null)
		{
			return;
		}
		bsydqo(method.pxlqzb);
		qqyqaz[] parameterTypes = method.tyrjxm.exsekg;
		for (int index = qqytdz.bvtfwh(1); index < parameterTypes.Length; index += qqytdz.bvtfwh(0))
		{
			bsydqo(parameterTypes[index]);
		}
	}

	/// <summary>
	/// Accessors missing on the symbol come back as a qqyqbi built with no arguments, so callers
	/// must tell that case apart themselves.
	/// </summary>
	private static void bsydqb(qqyqbj property, out qqyqbi firstAccessor, out qqyqbi secondAccessor)
	{
		qqypys symbol = property.qcphpp();
		firstAccessor = ((symbol.uvmvuk != null) ? new qqyqbi(symbol.uvmvuk, property.qcphpm()) : new qqyqbi());
		secondAccessor = ((symbol.uvmvul != null) ? new qqyqbi(symbol.uvmvul, property.qcphpm()) : new qqyqbi());
		if (symbol.pxlqzb != null)
		{
			bsydqo(symbol.pxlqzb);
		}
	}

	/// <summary>
	/// Returns the instance expression to bind with, or null when none is used. When bsydqd rejects
	/// the pairing, a static member is tolerated only if sycmsk has the checked flag bits, and null
	/// is returned. Every other rejection throws.
	/// </summary>
	private qqypzr bsydqc(qqyqbg member, qqypzr instance)
	{
		bool instanceAllowed = bsydqd(member, instance);
		bool isStatic = member.gvxoef.lswimg;
		if (!instanceAllowed)
		{
			if (isStatic)
			{
				if (((int)instance.sycmsk & qqytdz.bvtfwh(24)) != 0)
				{
					return null;
				}
				qqyqbu[] staticArguments = new qqyqbu[qqytdz.bvtfwh(0)];
				staticArguments[qqytdz.bvtfwh(1)] = (qqyqbu)member;
				throw qqyqby.dxdrwy((qqyqbo)qqytdz.bvtfwh(657), staticArguments);
			}
			qqyqbu[] errorArguments = new qqyqbu[qqytdz.bvtfwh(0)];
			errorArguments[qqytdz.bvtfwh(1)] = (qqyqbu)member;
			throw qqyqby.dxdrwy((qqyqbo)qqytdz.bvtfwh(335), errorArguments);
		}
		if (isStatic)
		{
			return null;
		}
		if (member.gvxoef is qqypyo && member.qcphpo().ggyauk())
		{
			return instance;
		}
		if (instance == null)
		{
			return null;
		}
		qqyqaz instanceType = instance.sycmsn;
		// For a qqyqat instance type, its qksowb owner is compared by reference with the member's
		// type, and a differing owner is what the kind check below inspects.
		if (instanceType is qqyqat wrappedType)
		{
			qqyqap owner = wrappedType.qksowb();
			if ((object)owner != (object)member.qcphpm())
			{
				instanceType = owner;
			}
		}
		// Instances of qqyqbd or qqyqap types are converted to the member's type through bsydoh;
		// others pass through unchanged.
		if (!(instanceType is qqyqbd) && !(instanceType is qqyqap))
		{
			return instance;
		}
		instance = bsydoh(instance, member.qcphpm(), (qqypwv)qqytdz.bvtfwh(0));
		return instance;
	}

	/// <summary>
	/// Methods with ggyauk are judged only by pxlqyf. Static members are judged by null and the
	/// sycmsk flags, and instance members by whether the instance is null.
	/// </summary>
	private static bool bsydqd(qqyqbg member, qqypzr instance)
	{
		qqypyx symbol = member.gvxoef;
		qqypyo method = symbol as qqypyo;
		if (method != null && method.ggyauk())
		{
			return (method.pxlqyf ? 1 : 0) == qqytdz.bvtfwh(1);
		}
		bool isStatic = member.gvxoef.lswimg;
		if (isStatic)
		{
			if (instance == null)
			{
				return qqytdz.bvtfwh(0) != 0;
			}
			if (((int)instance.sycmsk & qqytdz.bvtfwh(2222)) != 0)
			{
				return qqytdz.bvtfwh(0) != 0;
			}
			return qqytdz.bvtfwh(1) != 0;
		}
		if (instance == null)
		{
			return qqytdz.bvtfwh(1) != 0;
		}
		return qqytdz.bvtfwh(0) != 0;
	}
}

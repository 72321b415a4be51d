/*
 * Builds operator expressions for a binder: binary nodes, operand lists, bad-operator errors,
 * conditional logical calls and operator-method lookup. Lookup reduces each operand type with
 * GetOperatorSourceType, walks an aggregate chain in FindOperatorCandidates, and for each method
 * found under the operator's name, TryAddOperatorCandidate adds a direct or lifted entry to one
 * shared candidate list. CreateUserDefinedOperatorCall then converts the operands to the chosen
 * method's parameters and builds a call node carrying a lifted form. GetEnumOperatorResultType
 * picks which aggregate operand decides an operator's result type.
 */
using System.Collections.Generic;
using Microsoft.CSharp.RuntimeBinder;

namespace AlleNo.Extensions
{
	internal partial struct VbaUtilities
	{
		/// <summary>
		/// The node type comes from bsydpg when qqypxn.exiwsy accepts the kind, otherwise from the
		/// left operand; afterwards sycmsk is ANDed with a constant mask, so only those flag bits
		/// survive.
		/// </summary>
		private static qqypzt CreateBinaryOperator(qqypxm kind, qqypzr left, qqypzr right)
		{
			qqyqaz type = qqypxn.exiwsy(kind) ? bsydpg((qqypwj)qqytdz.bvtfwh(9)) : left.sycmsn;
			qqypzt result = qqypxp.hbumks(kind, type, left, right);
			result.sycmsk = (qqypxq)((int)result.sycmsk & qqytdz.bvtfwh(4300));
			return result;
		}

		private static qqypzp CreateOperandList(qqypzr first, qqypzr second)
		{
			return qqypxp.hbumkh(first, second);
		}

		/// <summary>
		/// Returns the exception rather than throwing it; a null otherOperand selects the unary
		/// error code and a shorter argument array, otherwise the second operand's type is added
		/// under a different code.
		/// </summary>
		private static RuntimeBinderException CreateBadOperatorError(qqypzr operand, qqypzr otherOperand)
		{
			string operatorText = operand.sycmsm;
			if (otherOperand == null)
			{
				qqyqbu[] unaryArguments = new qqyqbu[qqytdz.bvtfwh(5)];
				unaryArguments[qqytdz.bvtfwh(1)] = (qqyqbu)operatorText;
				unaryArguments[qqytdz.bvtfwh(0)] = (qqyqbu)operand.sycmsn;
				return qqyqby.dxdrwy((qqyqbo)qqytdz.bvtfwh(644), unaryArguments);
			}
			qqyqbu[] binaryArguments = new qqyqbu[qqytdz.bvtfwh(6)];
			binaryArguments[qqytdz.bvtfwh(1)] = (qqyqbu)operatorText;
			binaryArguments[qqytdz.bvtfwh(0)] = (qqyqbu)operand.sycmsn;
			binaryArguments[qqytdz.bvtfwh(5)] = (qqyqbu)otherOperand.sycmsn;
			return qqyqby.dxdrwy((qqyqbo)qqytdz.bvtfwh(1849), binaryArguments);
		}

		private qqypzr BindConditionalLogicalOperator(qqypxm kind, qqypzk call)
		{
			qqyqaz type = call.sycmsn;
			// Both parameter types of the called method must pass qqyqbc.iwimiv against the call's
			// own type; if either fails, the method itself is reported in the thrown error.
			if (!qqyqbc.iwimiv(type, call.mucwxx.qcphpo().tyrjxm[qqytdz.bvtfwh(1)], type) || !qqyqbc.iwimiv(type, call.mucwxx.qcphpo().tyrjxm[qqytdz.bvtfwh(0)], type))
			{
				qqyqbu[] methodArguments = new qqyqbu[qqytdz.bvtfwh(0)];
				methodArguments[qqytdz.bvtfwh(1)] = (qqyqbu)(qqyqbm)call.mucwxx;
				throw qqyqby.dxdrwy((qqyqbo)qqytdz.bvtfwh(1030), methodArguments);
			}
			qqypzy arguments = (qqypzy)(object)call.ayudka;
			qqypzr firstArgument = arguments.wjuyaw;
			qqyqaf converted = bsydqp(firstArgument);
			qqypwd.tkeoqj(qqytdy.bvtfwe(596869), null, converted.sycmsn.xjnlip);
			// The converted first argument is written back into the argument list, so the operator
			// lookups below and the returned node both see the converted value.
			arguments.wjuyaw = converted;
			qqypwd.tkeoqj(qqytdy.bvtfwe(596893), null, converted.sycmsn.xjnlip);
			// Both operators are looked up on the converted argument; if either is missing, the
			// type cannot be used here and the type-based error is thrown.
			qqypzr falseOperator = bsydpp((qqypxm)qqytdz.bvtfwh(846), converted);
			qqypzr trueOperator = bsydpp((qqypxm)qqytdz.bvtfwh(24), converted);
			if (falseOperator == null || trueOperator == null)
			{
				qqyqbu[] typeArguments = new qqyqbu[qqytdz.bvtfwh(0)];
				typeArguments[qqytdz.bvtfwh(1)] = (qqyqbu)type;
				throw qqyqby.dxdrwy((qqyqbo)qqytdz.bvtfwh(1029), typeArguments);
			}
			falseOperator = bsydoi(falseOperator, bsydpg((qqypwj)qqytdz.bvtfwh(9)));
			trueOperator = bsydoi(trueOperator, bsydpg((qqypwj)qqytdz.bvtfwh(9)));
			// Only one operator goes into the node: the kind matching one constant picks
			// trueOperator, and every other kind picks falseOperator.
			return qqypxp.hbumkg(type, (int)kind == qqytdz.bvtfwh(573) ? trueOperator : falseOperator, call);
		}

		/// <summary>
		/// A qqyqat is first unwrapped to its woahmy type; only a qqyqap with xjnlin or xjnlik set
		/// and whose uxmjmi fails ylvdjo is returned, and null means that operand contributes no
		/// operator source.
		/// </summary>
		private static qqyqap GetOperatorSourceType(qqyqaz type)
		{
			qqyqat nullableType = type as qqyqat;
			if (nullableType != null)
			{
				type = nullableType.woahmy;
			}
			qqyqap aggregate = type as qqyqap;
			if (aggregate == null)
			{
				return null;
			}
			if (!aggregate.xjnlin && !aggregate.xjnlik)
			{
				return null;
			}
			if (aggregate.uxmjmi.ylvdjo())
			{
				return null;
			}
			return aggregate;
		}

		/// <summary>
		/// sources needs at least two slots. The right operand's result is written at the current
		/// count, so a null left result is overwritten; when both slots hold the same aggregate the
		/// count is replaced, so the shared aggregate is not searched as two sources.
		/// </summary>
		private static int CollectOperatorSourceTypes(qqyqaz leftType, qqyqaz rightType, qqyqap[] sources)
		{
			int count = qqytdz.bvtfwh(1);
			sources[qqytdz.bvtfwh(1)] = GetOperatorSourceType(leftType);
			if (sources[qqytdz.bvtfwh(1)] != null)
			{
				count += qqytdz.bvtfwh(0);
			}
			sources[count] = GetOperatorSourceType(rightType);
			if (sources[count] != null)
			{
				count += qqytdz.bvtfwh(0);
			}
			if (count == qqytdz.bvtfwh(5) && (object)sources[qqytdz.bvtfwh(1)] == (object)sources[qqytdz.bvtfwh(0)])
			{
				count = qqytdz.bvtfwh(0);
			}
			return count;
		}

		/// <summary>
		/// Both parameter types and the substituted return type must have xjnlia set before any
		/// kind-specific check applies. The (uint)(kind - lower) &lt;= width test checks lower
		/// &lt;= kind &lt;= lower + width in one comparison, because kinds below the bound wrap to
		/// large unsigned values.
		/// </summary>
		private static bool CanLiftOperator(qqypxm kind, qqypyo method, qqyqap aggregate, qqyqba parameterTypes)
		{
			if (!parameterTypes[qqytdz.bvtfwh(1)].xjnlia || !parameterTypes[qqytdz.bvtfwh(0)].xjnlia)
			{
				return qqytdz.bvtfwh(1) != 0;
			}
			qqyqaz returnType = qqyqbc.iwimip(method.pxlqzb, aggregate);
			if (!returnType.xjnlia)
			{
				return qqytdz.bvtfwh(1) != 0;
			}
			if ((uint)((int)kind - qqytdz.bvtfwh(2212)) <= (uint)qqytdz.bvtfwh(0))
			{
				// For this range the return type must also pass qksowa, and both parameters must
				// be the very same type object.
				if (!returnType.qksowa((qqypwj)qqytdz.bvtfwh(9)))
				{
					return qqytdz.bvtfwh(1) != 0;
				}
				if ((object)parameterTypes[qqytdz.bvtfwh(1)] != (object)parameterTypes[qqytdz.bvtfwh(0)])
				{
					return qqytdz.bvtfwh(1) != 0;
				}
				return qqytdz.bvtfwh(0) != 0;
			}
			if ((uint)((int)kind - qqytdz.bvtfwh(36)) <= (uint)qqytdz.bvtfwh(6))
			{
				if (!returnType.qksowa((qqypwj)qqytdz.bvtfwh(9)))
				{
					return qqytdz.bvtfwh(1) != 0;
				}
				return qqytdz.bvtfwh(0) != 0;
			}
			return qqytdz.bvtfwh(0) != 0;
		}

		private bool TryAddOperatorCandidate(List<qqypwr> candidates, qqypxm kind, qqypyo method, qqyqap aggregate, qqypzr left, qqypzr right, bool skipLifted)
		{
			// Only methods with pxlqyq set and exactly the constant parameter count are
			// considered; all others return the not-found flag.
			if (!method.pxlqyq || method.tyrjxm.exsekf != qqytdz.bvtfwh(5))
			{
				return qqytdz.bvtfwh(1) != 0;
			}
			qqyqba parameterTypes = qqyqbc.iwimit(method.tyrjxm, aggregate);
			// A direct match is tried first; lifting is attempted only when the operands fail to
			// convert to the plain parameter types.
			if (bsydoc(left, parameterTypes[qqytdz.bvtfwh(1)]) && bsydoc(right, parameterTypes[qqytdz.bvtfwh(0)]))
			{
				candidates.Add(new qqypwr(new qqyqbm((qqypyn)method, aggregate, qqyqba.jycutp), parameterTypes, (byte)qqytdz.bvtfwh(1), qqytdz.bvtfwh(1) != 0));
				return qqytdz.bvtfwh(0) != 0;
			}
			if (skipLifted || !CanLiftOperator(kind, method, aggregate, parameterTypes))
			{
				return qqytdz.bvtfwh(1) != 0;
			}
			// Each parameter type is wrapped with iwimhw, and the candidate is stored with a
			// different byte tag, which keeps lifted entries distinguishable from direct ones.
			qqyqaz[] liftedTypes = new qqyqaz[qqytdz.bvtfwh(5)];
			liftedTypes[qqytdz.bvtfwh(1)] = qqyqbc.iwimhw(parameterTypes[qqytdz.bvtfwh(1)]);
			liftedTypes[qqytdz.bvtfwh(0)] = qqyqbc.iwimhw(parameterTypes[qqytdz.bvtfwh(0)]);
			if (!bsydoc(left, liftedTypes[qqytdz.bvtfwh(1)]) || !bsydoc(right, liftedTypes[qqytdz.bvtfwh(0)]))
			{
				return qqytdz.bvtfwh(1) != 0;
			}
			candidates.Add(new qqypwr(new qqyqbm((qqypyn)method, aggregate, qqyqba.jycutp), qqyqba.kpfqyx(liftedTypes), (byte)qqytdz.bvtfwh(5), qqytdz.bvtfwh(1) != 0));
			return qqytdz.bvtfwh(0) != 0;
		}

		/// <summary>
		/// Every member named for the kind in uxmjmi is visited through caxlid with the same
		/// filter; the loop does not stop at the first success, so all applicable overloads are
		/// collected.
		/// </summary>
		private bool AddOperatorCandidates(List<qqypwr> candidates, qqypxm kind, qqyqap aggregate, qqypzr left, qqypzr right, bool skipLifted)
		{
			qqypwf operatorName = bsydqn(kind);
			bool found = qqytdz.bvtfwh(1) != 0;
			qqypyo method = qqypyz.spfwml(operatorName, aggregate.uxmjmi, (qqypza)qqytdz.bvtfwh(24)) as qqypyo;
			while (method != null)
			{
				if (TryAddOperatorCandidate(candidates, kind, method, aggregate, left, right, skipLifted))
				{
					found = qqytdz.bvtfwh(0) != 0;
				}
				method = method.caxlid((qqypza)qqytdz.bvtfwh(24)) as qqypyo;
			}
			return found;
		}

		/// <summary>
		/// The walk follows uxmjmj and excludes stopAt; the first aggregate that adds any candidate
		/// is returned, so later aggregates in the chain are never searched, and null means nothing
		/// was found.
		/// </summary>
		private qqyqap FindOperatorCandidates(List<qqypwr> candidates, qqypxm kind, qqyqap aggregate, qqypzr left, qqypzr right, bool skipLifted, qqyqap stopAt)
		{
			for (qqyqap current = aggregate; current != null && (object)current != (object)stopAt; current = current.uxmjmj)
			{
				if (AddOperatorCandidates(candidates, kind, current, left, right, skipLifted))
				{
					return current;
				}
			}
			return null;
		}

		private qqypzk CreateUserDefinedOperatorCall(qqypxm kind, qqypzr left, qqypzr right, qqyqba conversionTypes, qqyqbm method)
		{
			qqypzr convertedLeft = left;
			qqypzr convertedRight = right;
			qqyqba parameterTypes = qqyqbc.iwimit(method.qcphpo().tyrjxm, method.qcphpm());
			qqyqaz returnType = qqyqbc.iwimip(method.qcphpo().pxlqzb, method.qcphpm());
			// An operand is converted to its conversionTypes entry only when bsydoa rejects its
			// qksowe form for the matching parameter; otherwise the original expression is kept.
			if (!bsydoa(left.sycmsn.qksowe(), parameterTypes[qqytdz.bvtfwh(1)], (qqypwv)qqytdz.bvtfwh(0)))
			{
				convertedLeft = bsydoi(left, conversionTypes[qqytdz.bvtfwh(1)]);
			}
			if (!bsydoa(right.sycmsn.qksowe(), parameterTypes[qqytdz.bvtfwh(0)], (qqypwv)qqytdz.bvtfwh(0)))
			{
				convertedRight = bsydoi(right, conversionTypes[qqytdz.bvtfwh(0)]);
			}
			// These parameter-typed arguments feed only the lifted form, while the call node's own
			// argument list uses the converted operands.
			qqypzr leftArgument = bsydom(convertedLeft, parameterTypes[qqytdz.bvtfwh(1)]);
			qqypzr rightArgument = bsydom(convertedRight, parameterTypes[qqytdz.bvtfwh(0)]);
			qqyqaz callType;
			// Kinds in either constant range keep the method's return type; every other kind gets
			// the iwimhw-wrapped return type.
			if ((uint)((int)kind - qqytdz.bvtfwh(36)) <= (uint)qqytdz.bvtfwh(6) || (uint)((int)kind - qqytdz.bvtfwh(2212)) <= (uint)qqytdz.bvtfwh(0))
			{
				callType = returnType;
			}
			else
			{
				callType = qqyqbc.iwimhw(returnType);
			}
			qqypzk liftedCall = bsydte(leftArgument, rightArgument, parameterTypes, returnType, method);
			qqypzy arguments = qqypxp.hbumld(convertedLeft, convertedRight);
			qqyqaa methodGroup = qqypxp.hbumjv(null, method);
			qqypzk call = qqypxp.hbumjq((qqypxq)qqytdz.bvtfwh(1), callType, arguments, methodGroup, null);
			call.mucwxx = new qqyqbn(method);
			// mucwxz tags the call with one value for each of two specific kinds and a third value
			// for every other kind.
			if ((int)kind == qqytdz.bvtfwh(2212))
			{
				call.mucwxz = (qqypxx)qqytdz.bvtfwh(5);
			}
			else if ((int)kind == qqytdz.bvtfwh(35))
			{
				call.mucwxz = (qqypxx)qqytdz.bvtfwh(6);
			}
			else
			{
				call.mucwxz = (qqypxx)qqytdz.bvtfwh(0);
			}
			call.mucwyb = bsydon(liftedCall, callType, (qqypwv)qqytdz.bvtfwh(1));
			return call;
		}

		private static qqyqap GetEnumOperatorResultType(qqypxm kind, qqyqaz leftType, qqyqaz rightType, out qqyqap enumType)
		{
			qqyqap leftAggregate = leftType as qqyqap;
			qqyqap rightAggregate = rightType as qqyqap;
			// leftType must be a qqyqap, because its xjnlil is read without a null check; when
			// that flag is clear, the right operand is chosen.
			qqyqap chosenType = leftAggregate.xjnlil ? leftAggregate : rightAggregate;
			qqyqap resultType = chosenType;
			// For this kind the result becomes chosenType.xjnlio only when both operands are the
			// same aggregate; for kinds outside the listed kind and range it is the bsydpg type,
			// and otherwise the chosen type itself. enumType is set to the chosen type in every
			// case.
			if ((int)kind == qqytdz.bvtfwh(2210))
			{
				if ((object)leftAggregate == (object)rightAggregate)
				{
					resultType = chosenType.xjnlio;
				}
			}
			else if ((int)kind != qqytdz.bvtfwh(2214) && (uint)((int)kind - qqytdz.bvtfwh(42)) > (uint)qqytdz.bvtfwh(5))
			{
				resultType = bsydpg((qqypwj)qqytdz.bvtfwh(9));
			}
			enumType = chosenType;
			return resultType;
		}
	}
}

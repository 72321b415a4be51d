/*
 * Builds typed nodes for a kind, flags and one or two operands, through the fkglqw factory
 * methods. Most static helpers share one signature (binder, kind, flags, operands), pick a result
 * type from gktygb type codes or an operand's wujjdq, and sometimes swap the kind and a fkglrf
 * conversion before delegating to gktykc or gktykd. gktyji and gktyjj share a path: gktykb yields
 * the result type and operand info, a switch turns the info's category into a type code, both
 * operands are converted with gktyfi, and the node is converted back only if its type differs.
 * gktyjj and gktyjc also handle operands whose type is fkglua, working on its xcsnrg element type
 * and wrapping types back with fkgluj.kkjsau.
 */
using System;

namespace AlleNo.Extensions
{
	internal partial struct fkglpv
	{
		/// <summary>
		/// Builds the node for a single operand whose source yields an fkglua. A placeholder target
		/// is made first and used as the base of the access chain, since result cannot exist until
		/// access does. Its rpuael link is set only after result is built, so target points at the
		/// node that contains it. The access kind is one of two values, chosen by whether kind
		/// equals one specific kind.
		/// </summary>
		private fkglsv gktyiw(fkglqt kind, fkglqx flags, fkglsy operand, fkglpv.ykjhdv source)
		{
			fkglua arrayType = source.rroybc() as fkglua;
			fkglsu target = fkglqw.pcqepm((fkglqx)fkgozg.fmodpn(2241), operand.wujjdq, null);
			fkglsy current = target;
			fkglsy element = current;
			element = this.gktyfh(element, arrayType.xcsnrg);
			fkglsy converted = this.gktyit(kind, flags, element, arrayType.xcsnrg);
			current = this.gktyfh(current, arrayType);
			int accessKind = (int)kind == fkgozg.fmodpn(2224) ? fkgozg.fmodpn(1264) : fkgozg.fmodpn(1859);
			fkglto access = fkglqw.pcqepu((fkglqt)accessKind, operand.wujjdq, current);
			this.gktyfh(this.gktyfh(converted, arrayType), operand.wujjdq);
			access.wujjdn |= flags;
			fkglsv result = fkglqw.pcqepn((fkglqx)(fkgozg.fmodpn(2241) | (int)flags), operand.wujjdq, operand, access);
			target.rpuael = result;
			return result;
		}

		/// <summary>
		/// A single unsigned compare tests a contiguous range: a kind below the base wraps to a
		/// huge uint and fails. Kinds in the first range get the type for code 9, kinds in the
		/// second range the type for code 8, and any other kind gets a null result type.
		/// </summary>
		private static fkglsp gktyix(fkglpv binder, fkglqt kind, fkglqx flags, fkglsy left, fkglsy right)
		{
			fkglug boolType = gktygb((fkglpq)fkgozg.fmodpn(8));
			fkglug resultType;
			if ((uint)((int)kind - fkgozg.fmodpn(2222)) <= (uint)fkgozg.fmodpn(4))
			{
				resultType = gktygb((fkglpq)fkgozg.fmodpn(9));
			}
			else if ((uint)((int)kind - fkgozg.fmodpn(2224)) <= (uint)fkgozg.fmodpn(7))
			{
				resultType = boolType;
			}
			else
			{
				resultType = null;
			}
			return fkglqw.pcqept(kind, resultType, left, right);
		}

		/// <summary>
		/// Exactly one kind goes through gktykd with a fixed conversion. Every other kind becomes a
		/// pcqepu node typed with the code 8 type.
		/// </summary>
		private static fkglto gktyiy(fkglpv binder, fkglqt kind, fkglqx flags, fkglsy operand)
		{
			fkglug boolType = gktygb((fkglpq)fkgozg.fmodpn(8));
			if ((int)kind == fkgozg.fmodpn(45))
			{
				fkglrf conversion = (fkglrf)fkgozg.fmodpn(5);
				return gktykd((fkglqt)fkgozg.fmodpn(2327), conversion, boolType, operand);
			}
			return fkglqw.pcqepu((fkglqt)fkgozg.fmodpn(31), boolType, operand);
		}

		private static fkglsy gktyiz(fkglpv binder, fkglqt kind, fkglqx flags, fkglsy left, fkglsy right)
		{
			return gktyjp(left, right);
		}

		/// <summary>
		/// The node takes the left operand's type, so the right operand is assumed to need no
		/// conversion here.
		/// </summary>
		private static fkglsp gktyja(fkglpv binder, fkglqt kind, fkglqx flags, fkglsy left, fkglsy right)
		{
			return fkglqw.pcqept(kind, left.wujjdq, left, right);
		}

		private static fkglsp gktyjb(fkglpv binder, fkglqt kind, fkglqx flags, fkglsy left, fkglsy right)
		{
			return fkglqw.pcqept(kind, gktygb((fkglpq)fkgozg.fmodpn(9)), left, right);
		}

		/// <summary>
		/// When neither operand's type is fkglua, this is just gktyjb. Otherwise the node's type is
		/// the code 9 type wrapped by kkjsau.
		/// </summary>
		private fkglta gktyjc(fkglqt kind, fkglqx flags, fkglsy left, fkglsy right)
		{
			if (!(left.wujjdq is fkglua) && !(right.wujjdq is fkglua))
			{
				return gktyjb(this, kind, flags, left, right);
			}
			fkglug elementType = gktygb((fkglpq)fkgozg.fmodpn(9));
			fkglug resultType = fkgluj.kkjsau(elementType);
			// gktyho is applied to both sides. A scalar node is built only when neither converted
			// operand is still of type fkglua.
			fkglsy leftValue = this.gktyho(left);
			fkglsy rightValue = this.gktyho(right);
			fkglsy scalarResult = null;
			if (!(leftValue.wujjdq is fkglua) && !(rightValue.wujjdq is fkglua))
			{
				scalarResult = gktyjb(this, kind, flags, leftValue, rightValue);
			}
			fkglsp result = fkglqw.pcqept(kind, resultType, left, right);
			if (scalarResult != null)
			{
				this.gktyfi(scalarResult, resultType, (fkglqc)fkgozg.fmodpn(1));
			}
			result.pqichf = fkgozg.fmodpn(0) != 0;
			result.wujjdn |= flags;
			return result;
		}

		private static fkglsy gktyjd(fkglpv binder, fkglqt kind, fkglqx flags, fkglsy left, fkglsy right)
		{
			return null;
		}

		/// <summary>
		/// If fkglqv.wmgkyy finds a constant, the answer is folded into a constant node. The test
		/// is whether its twgkps equals the value for code 1, so no runtime node is created.
		/// Otherwise the operand is wrapped in a unary node.
		/// </summary>
		private static fkglsy gktyje(fkglpv binder, fkglqt kind, fkglqx flags, fkglsy operand)
		{
			fkglug resultType = gktygb((fkglpq)fkgozg.fmodpn(9));
			fkglsy constant = fkglqv.wmgkyy(operand);
			if (constant != null)
			{
				return fkglqw.pcqepp(resultType, fkglqa.jnqaak(((fkglsx)constant).nqbbsv.twgkps == fkgozg.fmodpn(1)));
			}
			return fkglqw.pcqepu((fkglqt)fkgozg.fmodpn(653), resultType, operand);
		}

		/// <summary>
		/// One kind maps to one replacement kind and conversion, and every other kind to a second
		/// pair. Both results are typed with the code 9 type.
		/// </summary>
		private static fkglsp gktyjf(fkglpv binder, fkglqt kind, fkglqx flags, fkglsy left, fkglsy right)
		{
			bool isFirstKind = (int)kind == fkgozg.fmodpn(2222);
			fkglrf conversion = (fkglrf)(isFirstKind ? fkgozg.fmodpn(2459) : fkgozg.fmodpn(2458));
			kind = (fkglqt)(isFirstKind ? fkgozg.fmodpn(704) : fkgozg.fmodpn(376));
			return gktykc(kind, conversion, gktygb((fkglpq)fkgozg.fmodpn(9)), left, right);
		}

		/// <summary>
		/// Both operands are first converted with gktyfe to the same code 30 type, so the node's
		/// sides always agree.
		/// </summary>
		private static fkglsp gktyjg(fkglpv binder, fkglqt kind, fkglqx flags, fkglsy left, fkglsy right)
		{
			left = binder.gktyfe(left, gktygb((fkglpq)fkgozg.fmodpn(30)), (fkglqc)fkgozg.fmodpn(0));
			right = binder.gktyfe(right, gktygb((fkglpq)fkgozg.fmodpn(30)), (fkglqc)fkgozg.fmodpn(0));
			return fkglqw.pcqept(kind, gktygb((fkglpq)fkgozg.fmodpn(9)), left, right);
		}

		/// <summary>
		/// If kind matches none of the four tested kinds, it passes through unchanged, with
		/// conversion code 1 and a null result type. The outer greater-than test only narrows which
		/// equality checks run.
		/// </summary>
		private static fkglsy gktyjh(fkglpv binder, fkglqt kind, fkglqx flags, fkglsy left, fkglsy right)
		{
			fkglrf conversion = (fkglrf)fkgozg.fmodpn(1);
			fkglug resultType = null;
			if ((int)kind > fkgozg.fmodpn(39))
			{
				if ((int)kind == fkgozg.fmodpn(2224))
				{
					conversion = (fkglrf)fkgozg.fmodpn(6);
					resultType = left.wujjdq;
					kind = (fkglqt)fkgozg.fmodpn(1265);
				}
				else if ((int)kind == fkgozg.fmodpn(2220))
				{
					conversion = (fkglrf)fkgozg.fmodpn(8);
					kind = (fkglqt)fkgozg.fmodpn(2326);
					resultType = left.wujjdq;
				}
			}
			else if ((int)kind == fkgozg.fmodpn(2222))
			{
				conversion = (fkglrf)fkgozg.fmodpn(7);
				resultType = gktygb((fkglpq)fkgozg.fmodpn(9));
				kind = (fkglqt)fkgozg.fmodpn(23);
			}
			else if ((int)kind == fkgozg.fmodpn(39))
			{
				conversion = (fkglrf)fkgozg.fmodpn(4);
				resultType = gktygb((fkglpq)fkgozg.fmodpn(9));
				kind = (fkglqt)fkgozg.fmodpn(48);
			}
			return gktykc(kind, conversion, resultType, left, right);
		}

		private static fkglsy gktyji(fkglpv binder, fkglqt kind, fkglqx flags, fkglsy left, fkglsy right)
		{
			fkgltw operandInfo;
			// gktykb returns the result type and, through operandInfo, the category used to choose
			// the common operand type.
			fkgltw resultType = gktykb(kind, left.wujjdq, right.wujjdq, out operandInfo);
			fkglpq typeCode;
			fkglqy category = operandInfo.xcsnrk;
			// Cases are offsets from the category base. Offsets 0, 1 and 2 map to their own type
			// codes, and anything else, negative offsets included, falls to the default code.
			switch ((int)category - fkgozg.fmodpn(8))
			{
			case 0:
				typeCode = (fkglpq)fkgozg.fmodpn(25);
				break;
			case 1:
				typeCode = (fkglpq)fkgozg.fmodpn(6);
				break;
			case 2:
				typeCode = (fkglpq)fkgozg.fmodpn(32);
				break;
			default:
				typeCode = (fkglpq)fkgozg.fmodpn(5);
				break;
			}
			fkglug operandType = gktygb(typeCode);
			left = binder.gktyfi(left, operandType, (fkglqc)fkgozg.fmodpn(0));
			right = binder.gktyfi(right, operandType, (fkglqc)fkgozg.fmodpn(0));
			fkglsy result = binder.gktyjm(kind, flags, left, right, typeCode);
			// The cast to object makes this a reference compare, so a conversion is added only
			// when the node's type is a different instance.
			if ((object)result.wujjdq != (object)resultType)
			{
				result = binder.gktyfi(result, resultType, (fkglqc)fkgozg.fmodpn(0));
			}
			return result;
		}

		private fkglsy gktyjj(fkglqt kind, fkglqx flags, fkglsy left, fkglsy right)
		{
			fkglua leftArray = left.wujjdq as fkglua;
			fkglug leftType = leftArray != null ? leftArray.xcsnrg : left.wujjdq;
			fkglua rightArray = right.wujjdq as fkglua;
			fkglug rightType = rightArray != null ? rightArray.xcsnrg : right.wujjdq;
			// If both sides are fkglub, only the left is replaced, taking the right's wuacse.
			if (leftType is fkglub)
			{
				leftType = rightType.wuacse;
			}
			else if (rightType is fkglub)
			{
				rightType = leftType.wuacse;
			}
			fkgltw operandInfo;
			// Both the result and the common operand type are wrapped with kkjsau, so they match
			// the fkglua shape of the operands.
			fkglua resultType = fkgluj.kkjsau(gktykb(kind, leftType, rightType, out operandInfo));
			fkglpq typeCode;
			fkglqy category = operandInfo.xcsnrk;
			switch ((int)category - fkgozg.fmodpn(8))
			{
			case 0:
				typeCode = (fkglpq)fkgozg.fmodpn(25);
				break;
			case 1:
				typeCode = (fkglpq)fkgozg.fmodpn(6);
				break;
			case 2:
				typeCode = (fkglpq)fkgozg.fmodpn(32);
				break;
			default:
				typeCode = (fkglpq)fkgozg.fmodpn(5);
				break;
			}
			fkglua operandType = fkgluj.kkjsau(gktygb(typeCode));
			left = this.gktyfi(left, operandType, (fkglqc)fkgozg.fmodpn(0));
			right = this.gktyfi(right, operandType, (fkglqc)fkgozg.fmodpn(0));
			fkglsp result = fkglqw.pcqept(kind, operandType, left, right);
			result.pqichf = fkgozg.fmodpn(0) != 0;
			result.wujjdn |= flags;
			if ((object)result.wujjdq != (object)resultType)
			{
				return this.gktyfi(result, resultType, (fkglqc)fkgozg.fmodpn(0));
			}
			return result;
		}

		/// <summary>
		/// Maps kind, as an offset from a base kind, to a category and flags. Flags start at code
		/// 1. Offsets 6 to 10 add the code 2245 flag when npdkyu.kobvnm is set. Offsets 9 and 10
		/// instead start from code 2241. For example, offset 9 with kobvnm set gives flags
		/// fmodpn(2241) | fmodpn(2245) and category fmodpn(5). Offsets 11, 12 and 16, negatives and
		/// anything above 20 throw.
		/// </summary>
		private ValueTuple<fkglpw, fkglqx> gktyjl(fkglqt kind)
		{
			fkglpw category;
			fkglqx flags = (fkglqx)fkgozg.fmodpn(1);
			switch ((int)kind - fkgozg.fmodpn(2222))
			{
			case 6:
				if (npdkyu.kobvnm)
				{
					flags = (fkglqx)fkgozg.fmodpn(2245);
				}
				category = (fkglpw)fkgozg.fmodpn(1);
				break;
			case 7:
				if (npdkyu.kobvnm)
				{
					flags = (fkglqx)fkgozg.fmodpn(2245);
				}
				category = (fkglpw)fkgozg.fmodpn(0);
				break;
			case 8:
				if (npdkyu.kobvnm)
				{
					flags = (fkglqx)fkgozg.fmodpn(2245);
				}
				category = (fkglpw)fkgozg.fmodpn(5);
				break;
			case 9:
			case 10:
				flags = (fkglqx)fkgozg.fmodpn(2241);
				if (npdkyu.kobvnm)
				{
					flags = (fkglqx)((int)flags | fkgozg.fmodpn(2245));
				}
				category = (fkglpw)fkgozg.fmodpn(5);
				break;
			case 13:
			case 14:
				category = (fkglpw)fkgozg.fmodpn(8);
				break;
			case 15:
				category = (fkglpw)fkgozg.fmodpn(20);
				break;
			case 17:
			case 18:
				category = (fkglpw)fkgozg.fmodpn(6);
				break;
			case 19:
			case 20:
				category = (fkglpw)fkgozg.fmodpn(9);
				break;
			case 2:
			case 3:
			case 4:
			case 5:
				category = (fkglpw)fkgozg.fmodpn(4);
				break;
			case 0:
			case 1:
				category = (fkglpw)fkgozg.fmodpn(7);
				break;
			default:
				throw fkglpe.lwdcos();
			}
			return new ValueTuple<fkglpw, fkglqx>(category, flags);
		}

		/// <summary>
		/// One kind is routed to gktyjn with only the left operand. For the rest, fkglqu.vmxark
		/// decides whether the result is typed with the code 9 type or keeps the operand type.
		/// </summary>
		private fkglta gktyjm(fkglqt kind, fkglqx flags, fkglsy left, fkglsy right, fkglpq typeCode)
		{
			fkglug operandType = gktygb(typeCode);
			if ((int)kind == fkgozg.fmodpn(45))
			{
				return this.gktyjn(flags, left, typeCode);
			}
			fkglug resultType = fkglqu.vmxark(kind) ? gktygb((fkglpq)fkgozg.fmodpn(9)) : operandType;
			fkglta result = fkglqw.pcqepv(kind, resultType, left, right);
			result.wujjdn |= flags;
			return result;
		}
	}
}

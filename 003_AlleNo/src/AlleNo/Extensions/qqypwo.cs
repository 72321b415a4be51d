/*
 * Builds result nodes for conversions, calls and member accesses, holding a settings value that
 * the constructor stores and ujgmko reads back. Constant folding between the decimal type and
 * other numeric kinds gives null instead of throwing when it cannot convert. Several paths save
 * the context's current node, adjust it for a scope, build a node, then hand the earlier type to
 * bsydqe. bsydpn chains into bsydpm and then bsydpo, so those helpers see nodes that the earlier
 * steps already built.
 */
using System;

namespace AlleNo.Extensions
{
	[qqypva]
	internal partial struct qqypwo
	{
		/// <summary>
		/// Ranks two candidates. If exactly one flag is set, that flag decides. If both flags
		/// match, bsydoa is asked in both directions: equal answers give the bvtfwh(1) result, and
		/// otherwise -1 is returned only when firstFlag disagrees with the first-to-second answer.
		/// </summary>
		private int bsydpd(qqyqaz first, bool firstFlag, qqyqaz second, bool secondFlag)
		{
			if (firstFlag != secondFlag)
			{
				// -1 when only the first candidate is flagged, otherwise the other outcome.
				return firstFlag ? -1 : qqytdz.bvtfwh(0);
			}
			bool firstToSecond = bsydoa(first, second, (qqypwv)qqytdz.bvtfwh(0));
			bool secondToFirst = bsydoa(second, first, (qqypwv)qqytdz.bvtfwh(0));
			if (firstToSecond == secondToFirst)
			{
				return qqytdz.bvtfwh(1);
			}
			if (firstFlag != firstToSecond)
			{
				return -1;
			}
			return qqytdz.bvtfwh(0);
		}
		/// <summary>
		/// Folds a constant into or out of the decimal type. For a decimal target, the source kind
		/// selects which field of the constant's value is converted. For a decimal source, the
		/// value is truncated toward zero and converted to the target kind. Unmatched kinds, a
		/// missing decimal type or an OverflowException all yield null, so the caller gets no
		/// folded constant and no exception.
		/// </summary>
		private static qqypzr bsydpe(qqyqaz targetType, qqyqaz sourceType, qqypzq constant)
		{
			qqyqap decimalType = qqypyz.spfwmk((qqypwj)qqytdz.bvtfwh(8));
			// Without a decimal type there is nothing to fold into or from.
			if (decimalType == null)
			{
				return null;
			}
			qqypwt value;
			if ((object)targetType == (object)decimalType)
			{
				decimal converted;
				try
				{
				switch ((int)sourceType.xjnliq - qqytdz.bvtfwh(0))
				{
				case 0:
				case 1:
				case 2:
					value = constant.baqldg;
					converted = System.Convert.ToDecimal(value.bnxytl);
					break;
				case 3:
				case 4:
				case 5:
					value = constant.baqldg;
					converted = System.Convert.ToDecimal(value.bnxytm);
					break;
				case 8:
					value = constant.baqldg;
					// The field is narrowed to float first, so this kind converts at single
					// precision.
					converted = System.Convert.ToDecimal((float)value.bnxytq);
					break;
				case 9:
					value = constant.baqldg;
					converted = System.Convert.ToDecimal(value.bnxytq);
					break;
				case 7:
					value = constant.baqldg;
					converted = System.Convert.ToDecimal(value.bnxyto);
					break;
				case 6:
					value = constant.baqldg;
					converted = System.Convert.ToDecimal(value.bnxytn);
					break;
				default:
					return null;
				}
				}
				catch (System.OverflowException)
				{
					return null;
				}
				return qqypxp.hbumkm(decimalType, qqypwt.guccgf(converted));
			}
			if ((object)sourceType != (object)decimalType)
			{
				return null;
			}
			// One truncation before the switch serves every integral case, e.g. 3.9m becomes 3 and
			// -3.9m becomes -3. For the two kinds excluded below, truncated stays zero.
			decimal truncated = default(decimal);
			qqypxr targetKind = targetType.xjnliq;
			qqypwt result;
			try
			{
				if ((int)targetKind != qqytdz.bvtfwh(22))
				{
					value = constant.baqldg;
					if ((int)targetKind != qqytdz.bvtfwh(18))
					{
						truncated = decimal.Truncate(value.bnxytr);
					}
				}
				switch ((int)targetKind - qqytdz.bvtfwh(0))
				{
				case 0:
					result = qqypwt.guccgd(System.Convert.ToSByte(truncated));
					break;
				case 3:
					// Convert.ToByte throws OverflowException for values outside 0..255, such as
					// 300, and the catch turns that into null.
					result = qqypwt.guccge(System.Convert.ToByte(truncated));
					break;
				case 1:
					result = qqypwt.guccgd(System.Convert.ToInt16(truncated));
					break;
				case 4:
					result = qqypwt.guccge(System.Convert.ToUInt16(truncated));
					break;
				case 2:
					result = qqypwt.guccgd(System.Convert.ToInt32(truncated));
					break;
				case 5:
					result = qqypwt.guccge(System.Convert.ToUInt32(truncated));
					break;
				case 6:
					result = qqypwt.guccgj(System.Convert.ToInt64(truncated));
					break;
				case 7:
					result = qqypwt.guccgk(System.Convert.ToUInt64(truncated));
					break;
				case 8:
					// Float and double targets read the untruncated decimal, so fractions are
					// kept.
					value = constant.baqldg;
					result = qqypwt.guccgh(System.Convert.ToSingle(value.bnxytr));
					break;
				case 9:
					value = constant.baqldg;
					result = qqypwt.guccgi(System.Convert.ToDouble(value.bnxytr));
					break;
				default:
					return null;
				}
			}
			catch (System.OverflowException)
			{
				return null;
			}
			return qqypxp.hbumkm(targetType, result);
		}
		private bool bsydpf(qqypzr operand, qqyqaz sourceType, qqyqaz targetType, qqypwv kind)
		{
			// Runs bsydov on a new instance built from a new qqypwm made from this instance's
			// settings.
			return new qqypwo(new qqypwm(ujgmko)).bsydov(operand, sourceType, targetType, kind);
		}
		public qqypwm ujgmko
		{
			get
			{
				return vyenoy;
			}
		}
		public qqypwo(qqypwm settings)
		{
			vyenoy = settings;
		}
		private static qqyqap bsydpg(qqypwj kind)
		{
			return qqypyz.spfwmk(kind);
		}
		/// <summary>
		/// Converts the operand to the target's type, using bsydok with an explicit kind when
		/// checked and bsydoe otherwise.
		/// </summary>
		private qqypzr bsydph(qqypzr target, qqypzr operand, bool isChecked)
		{
			if (!isChecked)
			{
				return bsydoe(operand, target.sycmsn);
			}
			return bsydok(operand, target.sycmsn, (qqypwv)qqytdz.bvtfwh(1));
		}
		/// <summary>
		/// bsydpz runs on the target before anything else. bsydqq then receives the operand already
		/// converted to the target's type, not the original.
		/// </summary>
		public qqypzr bsydpi(qqypzr target, qqypzr operand, bool isChecked)
		{
			bsydpz(target, (qqypxj)qqytdz.bvtfwh(1));
			operand = bsydph(target, operand, isChecked);
			return bsydqq(target, operand);
		}
		/// <summary>
		/// The closure carries this instance, a type from bsydpg and bsydqg's result for the
		/// operand. qqypxo.rrbkek passes the operand through closure.taecok, and the final node is
		/// built from the target's element type.
		/// </summary>
		internal qqypzr bsydpj(qqypzr target, qqypzr operand)
		{
			qqypwo.ajcfgd closure = new qqypwo.ajcfgd();
			closure.xtqnvf = this;
			closure.xtqnvh = bsydpg((qqypwj)qqytdz.bvtfwh(5));
			closure.xtqnvg = bsydqg(operand);
			// The as-cast is used without a null check, so the target's type must be a qqyqar, or
			// the next line throws NullReferenceException.
			qqyqar targetType = target.sycmsn as qqyqar;
			qqyqaz elementType = targetType.pasfsk;
			bsydqo(elementType);
			qqypzr converted = qqypxo.rrbkek(operand, new System.Func<qqypzr, qqypzr>(closure.taecok));
			return qqypxp.hbumkp(elementType, target, converted);
		}
		private void bsydpk(qqypzr operand, qqyqaz targetType, out qqypzr result)
		{
			bsydpl(operand, targetType, out result, (qqypxq)qqytdz.bvtfwh(1));
		}
		/// <summary>
		/// Returns the node from qqypxp.hbumjy, except that a constant is retyped directly to
		/// targetType. That happens only when the operand reduces to a constant, flags is zero and
		/// both types share the same kind.
		/// </summary>
		private void bsydpl(qqypzr operand, qqyqaz targetType, out qqypzr result, qqypxq flags)
		{
			qqypzr reduced = qqypxo.rrbker(operand);
			qqypwm settings = ujgmko;
			qqypzl conversion = qqypxp.hbumjy(flags, targetType, operand);
			if (settings.hrkspz)
			{
				// With hrkspz set in the settings, extra bits are ORed into the node's flags.
				conversion.sycmsk = (qqypxq)((int)conversion.sycmsk | qqytdz.bvtfwh(2235));
			}
			qqypzq constant = reduced as qqypzq;
			if (constant == null || (int)flags != 0 || operand.sycmsn.xjnliq != targetType.xjnliq)
			{
				result = conversion;
				return;
			}
			// A constant that fails the bnxytu test under a type passing qksowa keeps the wrapping
			// node rather than being retyped.
			if (operand.sycmsn.qksowa((qqypwj)qqytdz.bvtfwh(30)) && !constant.baqldg.bnxytu)
			{
				result = conversion;
				return;
			}
			result = qqypxp.hbumkm(targetType, constant.baqldg);
		}
		/// <summary>
		/// Sets context.eootij to the scope-adjusted previous node, then takes the type from the
		/// scope or from a constructed type, depending on an option bit. After creating the node,
		/// it passes the previous node's type to bsydqe.
		/// </summary>
		private qqypzk bsydpm(qqyqbn scope, qqypzr operand, qqyqaa context, qqypxs options)
		{
			qqypzr previous = context.eootij;
			qqyqaz previousType = previous != null ? previous.sycmsn : null;
			bsydqa(scope);
			qqypzr current = bsydqc(scope, previous);
			context.eootij = current;
			qqyqaz type;
			if (((int)options & qqytdz.bvtfwh(32)) != qqytdz.bvtfwh(32))
			{
				type = qqyqbc.iwimiq(scope.qcphpo().pxlqzb, scope.qcphpm(), scope.iwwtas);
			}
			else
			{
				type = scope.gvxoee;
			}
			qqypzk result = qqypxp.hbumjq((qqypxq)qqytdz.bvtfwh(1), type, operand, context, scope);
			// Extra flags are added only when both masked option bits are set.
			if (((int)options & qqytdz.bvtfwh(5)) != 0 && ((int)options & qqytdz.bvtfwh(30)) != 0)
			{
				result.sycmsk = (qqypxq)((int)result.sycmsk | qqytdz.bvtfwh(4297));
			}
			bsydqe(result, previousType);
			return result;
		}
		/// <summary>
		/// Always creates a call node for the scope. Only when the member's owner passes the pxlqym
		/// and lmwass checks and is a qqyqap does it look up two members on that type. It then
		/// wraps the call through bsydpm with the first and finishes through bsydpo with the
		/// second.
		/// </summary>
		internal qqypzr bsydpn(qqypzr operand, qqyqbl scope, qqypwn flags)
		{
			qqyqaz type = qqyqbc.iwimip(scope.qcphpq().qjsnup(), scope.qcphpm());
			operand = bsydqc(scope, operand);
			bsydqo(type);
			qqyqap declaringType = null;
			if (scope.qcphpq().pxlqym && scope.qcphpq().qjsnur() != null && scope.qcphpq().qjsnur().lmwass)
			{
				declaringType = scope.qcphpq().qjsnup() as qqyqap;
				if (declaringType != null)
				{
					type = qqyqbc.iwimhx(type, qqytdz.bvtfwh(1) != 0);
				}
			}
			qqypzw call = qqypxp.hbumjr(type, operand, scope);
			// Only the bits of flags kept by the mask are copied onto the call.
			call.sycmsk = (qqypxq)((int)call.sycmsk | (int)flags & qqytdz.bvtfwh(5));
			if (declaringType == null)
			{
				return call;
			}
			qqypwf firstMember = qqypwe.lqqgbv((qqypwi)qqytdz.bvtfwh(381));
			qqypwd.tkeoqj(firstMember.jqgswh, null, declaringType.xjnlip);
			// The as-casts give null if the lookup returns another member kind, and that null goes
			// on into qqyqbm.
			qqypyo firstAccess = qqypyz.spfwml(firstMember, declaringType.uxmjmi, (qqypza)qqytdz.bvtfwh(24)) as qqypyo;
			qqyqbm firstScope = new qqyqbm((qqypyn)firstAccess, declaringType);
			qqyqaa firstContext = qqypxp.hbumjv(null, firstScope);
			qqypzr wrapped = bsydpm(new qqyqbn(firstScope), call, firstContext, (qqypxs)qqytdz.bvtfwh(1));
			qqypwf secondMember = qqypwe.lqqgbv((qqypwi)qqytdz.bvtfwh(363));
			qqypwd.tkeoqj(secondMember.jqgswh, null, declaringType.xjnlip);
			qqypyi members = declaringType.uxmjmi;
			qqypys secondAccess = qqypyz.spfwml(secondMember, members, (qqypza)qqytdz.bvtfwh(19)) as qqypys;
			qqyqbm secondScope = new qqyqbm((qqypyn)secondAccess, declaringType);
			// The wrapped node becomes the second context's current node, tying the two steps
			// together.
			qqyqaa secondContext = qqypxp.hbumjv(wrapped, secondScope);
			qqyqbj accessScope = new qqyqbj(secondAccess, declaringType);
			return bsydpo(wrapped, accessScope, flags, null, secondContext);
		}
		/// <summary>
		/// Adjusts the instance through primary, secondary or the scope itself and stores it as
		/// context.eootij. When the masked flag bit is set, it enforces access checks. The node is
		/// created from the unadjusted original.
		/// </summary>
		internal qqyqad bsydpo(qqypzr instance, qqyqbj scope, qqypwn flags, qqypzr receiver, qqyqaa context)
		{
			qqypzr original = instance;
			qqyqbi primary;
			qqyqbi secondary;
			bsydqb(scope, out primary, out secondary);
			// Primary wins unless secondary also exists on a different type that spfwmz does not
			// relate to primary's type.
			if ((bool)(qqyqbg)primary && !((bool)(qqyqbg)secondary && (object)secondary.qcphpm() != (object)primary.qcphpm() && !qqypyz.spfwmz(primary.qcphpm(), secondary.qcphpm())))
			{
				instance = bsydqc(primary, instance);
			}
			else if ((bool)(qqyqbg)secondary)
			{
				instance = bsydqc(secondary, instance);
			}
			else
			{
				instance = bsydqc(scope, instance);
			}
			context.eootij = instance;
			qqyqaz type = qqyqbc.iwimip(scope.qcphpp().pxlqzb, scope.qcphpm());
			// A missing primary, or an access result other than the accepted one, throws through
			// qqyqby.dxdrwy with the scope as an argument. One result also passes the original
			// type and ujgmkp.
			if (((int)flags & qqytdz.bvtfwh(0)) != 0)
			{
				if (!(bool)(qqyqbg)primary)
				{
					qqyqbu[] missingArgs = new qqyqbu[qqytdz.bvtfwh(0)];
					missingArgs[qqytdz.bvtfwh(1)] = (qqyqbu)(qqyqbg)scope;
					throw qqyqby.dxdrwy((qqyqbo)qqytdz.bvtfwh(461), missingArgs);
				}
				qqyqaz originalType = null;
				if (original != null)
				{
					originalType = original.sycmsn;
				}
				qqypyf access = qqypyg.nkegso(primary.qcphpo(), primary.qcphpm(), ujgmkp, originalType);
				if ((int)access != qqytdz.bvtfwh(5))
				{
					if ((int)access != qqytdz.bvtfwh(0))
					{
						qqyqbu[] errorArgs = new qqyqbu[qqytdz.bvtfwh(0)];
						errorArgs[qqytdz.bvtfwh(1)] = (qqyqbu)(qqyqbg)scope;
						throw qqyqby.dxdrwy((qqyqbo)qqytdz.bvtfwh(3235), errorArgs);
					}
					qqyqbu[] accessArgs = new qqyqbu[qqytdz.bvtfwh(6)];
					accessArgs[qqytdz.bvtfwh(1)] = (qqyqbu)(qqyqbg)scope;
					accessArgs[qqytdz.bvtfwh(0)] = (qqyqbu)originalType;
					accessArgs[qqytdz.bvtfwh(5)] = (qqyqbu)(qqypyx)ujgmkp;
					throw qqyqby.dxdrwy((qqyqbo)qqytdz.bvtfwh(4298), accessArgs);
				}
			}
			// Receives original, not the adjusted instance; the adjusted node reaches it only
			// through the context.
			qqyqad result = qqypxp.hbumjt(type, original, receiver, context, scope, secondary);
			// bsydqe runs only when the result has an ayudka.
			if (result.ayudka != null)
			{
				qqyqaz resultType = original != null ? original.sycmsn : null;
				bsydqe(result, resultType);
			}
			return result;
		}
	}
}

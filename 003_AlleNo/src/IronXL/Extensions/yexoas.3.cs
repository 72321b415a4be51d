/*
 * Converts expression nodes from one type to another. Most paths build a yexoas.opmtqb with the
 * node, both types, the target and the options, run rrrxbv, and then keep, return or drop its
 * ycoaob result. Constant folding in mqivrk produces a new typed constant node through
 * jfareb.nbniia. It hands any case involving the yexoca kind from yexryu.qobowp(13) to mqivrn,
 * which uses System.Convert and treats OverflowException as failure. Other helpers update access
 * flags on reference nodes, wrap an operand in a call node, and rank two candidate types. The
 * qmiana settings are read by the range check and copied into the converter that mqivro builds.
 */
using System;

namespace IronXL.Extensions
{
	internal sealed partial class yexoas
	{
		/// <summary>
		/// Runs a single conversion and returns whether rrrxbv succeeded. The converted node comes
		/// back only when keepResult is true; otherwise result is null even on success.
		/// </summary>
		private bool mqivrc(yexoew node, yexogo sourceType, yexoep target, yexogo targetType, bool keepResult, out yexoew result, yexoaz options)
		{
			yexoas.opmtqb conversion = new yexoas.opmtqb(this, node, sourceType, target, targetType, keepResult, options);
			bool succeeded = conversion.rrrxbv();
			result = (keepResult ? conversion.ycoaob : null);
			return succeeded;
		}

		/// <summary>
		/// Like mqivrc, but passes the fixed flag from yexryu.qobowp(0) and always hands back
		/// ycoaob, whether or not the conversion succeeded.
		/// </summary>
		private bool mqivrd(yexoew node, yexogo sourceType, yexoep target, yexogo targetType, out yexoew result, yexoaz options)
		{
			yexoas.opmtqb conversion = new yexoas.opmtqb(this, node, sourceType, target, targetType, yexryu.qobowp(0) != 0, options);
			bool succeeded = conversion.rrrxbv();
			result = conversion.ycoaob;
			return succeeded;
		}

		/// <summary>
		/// Runs the conversion with the flag from yexryu.qobowp(1) and reports only success, with
		/// no node returned.
		/// </summary>
		private bool mqivre(yexoew node, yexogo sourceType, yexoep target, yexogo targetType, yexoaz options)
		{
			yexoas.opmtqb conversion = new yexoas.opmtqb(this, node, sourceType, target, targetType, yexryu.qobowp(1) != 0, options);
			return conversion.rrrxbv();
		}

		/// <summary>
		/// Walks down a chain of nodes in a loop: yexofu wrappers are stepped through via ilqfkf,
		/// and any other non-reference node ends the walk. On the first yexoen, an unset xlofns
		/// gets the value from qobowp(12). The qobowp(9) value moves on to xlofnu, and the
		/// qobowp(2) value is replaced by the qobowp(8) value. Any other value is left unchanged.
		/// </summary>
		private void mqivrh(yexoew node)
		{
			while (true)
			{
				yexoen reference = node as yexoen;
				if (reference != null)
				{
					yexock access = reference.xlofns;
					if (access == default(yexock))
					{
						reference.xlofns = (yexock)yexryu.qobowp(12);
						return;
					}
					if ((int)access == yexryu.qobowp(9))
					{
						node = reference.xlofnu;
						continue;
					}
					if ((int)access == yexryu.qobowp(2))
					{
						reference.xlofns = (yexock)yexryu.qobowp(8);
					}
					return;
				}
				yexofu wrapper = node as yexofu;
				if (wrapper == null)
				{
					return;
				}
				node = wrapper.ilqfkf;
			}
		}

		/// <summary>
		/// Same as mqivrj, with the converted operand discarded.
		/// </summary>
		private yexoew mqivri(yexoew node, yexogo operandType, yexogo conversionType, yexogo resultType, yexohf context)
		{
			yexoew result;
			return this.mqivrj(node, operandType, conversionType, resultType, context, out result);
		}

		/// <summary>
		/// Converts node to operandType, wraps it in a call node for conversionType inside a fresh
		/// scope, and converts that call to resultType. The operand returned is the converted one,
		/// not the original node.
		/// </summary>
		private yexoew mqivrj(yexoew node, yexogo operandType, yexogo conversionType, yexogo resultType, yexohf context, out yexoew operand)
		{
			yexoep operandTarget = this.jfareb.nbnija(operandType);
			yexoew convertedOperand = this.mqivqo(node, operandTarget, (yexoaz)yexryu.qobowp(0));
			yexofh scope = this.jfareb.nbnihc(null, context);
			yexoen call = this.jfareb.nbnigu((yexoby)yexryu.qobowp(1), conversionType, convertedOperand, scope, context);
			yexoep resultTarget = this.jfareb.nbnija(resultType);
			yexoew result = this.mqivqo(call, resultTarget, (yexoaz)yexryu.qobowp(0));
			operand = convertedOperand;
			return result;
		}

		/// <summary>
		/// Folds constant node into a constant of target's type and returns a yexobk status. When
		/// createResult is false it only checks whether the fold is possible.
		/// </summary>
		private yexobk mqivrk(yexoew node, yexoep target, bool createResult, out yexoew result, bool checkRange)
		{
			result = null;
			yexoca sourceKind = node.xxdtgz.pgfgqh();
			yexogo targetType = target.xxdtgz;
			yexoca targetKind = targetType.pgfgqh();
			yexoeu constant = (yexoeu)yexobw.zpm(node);
			// These flags come from comparing the kind against thresholds; later branches pick the
			// integer or floating path from them.
			bool sourceIsIntegral = ((int)sourceKind > yexryu.qobowp(12) ? 1 : 0) == yexryu.qobowp(1);
			bool sourceIsFloating = ((int)sourceKind > yexryu.qobowp(26) ? 1 : 0) == yexryu.qobowp(1);
			double floatValue = yexryu.abkd(0);
			long integerValue = yexryu.qobowp(1);

			if ((int)sourceKind == yexryu.qobowp(13) || (int)targetKind == yexryu.qobowp(13))
			{
				yexoew converted = this.mqivrn(target, node.xxdtgz, constant);
				if (converted == null)
				{
					if (checkRange)
					{
						return (yexobk)yexryu.qobowp(3);
					}
					return (yexobk)yexryu.qobowp(0);
				}
				if (createResult)
				{
					result = converted;
				}
				return (yexobk)yexryu.qobowp(1);
			}

			// The range check is skipped when qmiana.ojnxpn is set. A failure returns the same
			// qobowp(3) code as a failed mqivrn under checkRange.
			if (checkRange && !this.qmiana.ojnxpn && !this.mqivto(constant, targetType, yexryu.qobowp(0) != 0))
			{
				return (yexobk)yexryu.qobowp(3);
			}
			// The status is decided before any value is computed, so callers that need no node
			// skip the arithmetic.
			if (!createResult)
			{
				return (yexobk)yexryu.qobowp(1);
			}

			if (sourceIsIntegral)
			{
				if ((int)constant.xxdtgz.pgfgqh() == yexryu.qobowp(12))
				{
					if ((int)targetKind == yexryu.qobowp(12))
					{
						yexoax unchanged = yexoax.xvsyjj(constant.yetdjb);
						result = this.jfareb.nbniia(targetType, unchanged);
						return (yexobk)yexryu.qobowp(1);
					}
					integerValue = (long)constant.yetdjb & -1L;
				}
				else
				{
					integerValue = constant.yetdjb;
				}
			}
			else if (sourceIsFloating)
			{
				yexoax sourceValue = constant.yetdjb;
				floatValue = sourceValue.lnbwfb;
			}
			else
			{
				// Sources that are neither integral nor floating give the qobowp(0) status with
				// result still null.
				return (yexobk)yexryu.qobowp(0);
			}

			// Integer targets first truncate a floating source toward zero through the long cast,
			// then mask and cast, wrapping like an unchecked conversion. For example, case 2 with
			// 4294967297 masks to 1 and yields 1, and case 5 with -1 masks to 4294967295 and stays
			// 4294967295.
			switch ((int)targetKind - yexryu.qobowp(0))
			{
			case 0:
				if (!sourceIsIntegral)
				{
					integerValue = (long)floatValue;
				}
				integerValue = (sbyte)(integerValue & yexryu.qobowp(479));
				break;
			case 1:
				if (!sourceIsIntegral)
				{
					integerValue = (long)floatValue;
				}
				integerValue = (short)(integerValue & yexryu.qobowp(1155));
				break;
			case 2:
				if (!sourceIsIntegral)
				{
					integerValue = (long)floatValue;
				}
				integerValue = (int)(integerValue & 4294967295L);
				break;
			case 3:
				if (!sourceIsIntegral)
				{
					integerValue = (long)floatValue;
				}
				integerValue = (byte)(integerValue & yexryu.qobowp(479));
				break;
			case 4:
				if (!sourceIsIntegral)
				{
					integerValue = (long)floatValue;
				}
				integerValue = (ushort)(integerValue & yexryu.qobowp(1155));
				break;
			case 5:
				if (!sourceIsIntegral)
				{
					integerValue = (long)floatValue;
				}
				integerValue = (uint)(integerValue & 4294967295L);
				break;
			case 6:
				if (!sourceIsIntegral)
				{
					integerValue = (long)floatValue;
				}
				break;
			case 7:
				if (!sourceIsIntegral)
				{
					// Values below the abkd(8) threshold cast directly. Larger values are reduced
					// by the threshold before the signed cast, and the mqivpw result is added
					// back.
					if (floatValue < yexryu.abkd(8))
					{
						integerValue = (long)floatValue;
					}
					else
					{
						integerValue = (long)(floatValue - yexryu.abkd(8)) + this.mqivpw((ulong)yexryu.abkb(5));
					}
				}
				break;
			case 8:
			case 9:
				if (sourceIsIntegral)
				{
					// For this source kind the bits are reread as ulong, so -1 becomes
					// 18446744073709551615 before widening to double instead of -1.0.
					if ((int)sourceKind == yexryu.qobowp(12))
					{
						floatValue = (ulong)integerValue;
					}
					else
					{
						floatValue = integerValue;
					}
				}
				// For this target kind, mqivpu rounds the double to float precision before it is
				// stored.
				if ((int)targetKind == yexryu.qobowp(29))
				{
					float rounded;
					this.mqivpu(floatValue, out rounded);
					floatValue = rounded;
				}
				break;
			}

			// The yexoax overload is chosen by kind threshold: uint, then int, then long, and
			// double for the rest.
			yexoax convertedValue;
			if ((int)targetKind == yexryu.qobowp(9))
			{
				convertedValue = yexoax.xvsyjj((uint)integerValue);
			}
			else if ((int)targetKind <= yexryu.qobowp(9))
			{
				convertedValue = yexoax.xvsyjj((int)integerValue);
			}
			else if ((int)targetKind <= yexryu.qobowp(12))
			{
				convertedValue = yexoax.xvsyjj(integerValue);
			}
			else
			{
				convertedValue = yexoax.xvsyjj(floatValue);
			}
			result = this.jfareb.nbniia(targetType, convertedValue);
			return (yexobk)yexryu.qobowp(1);
		}

		/// <summary>
		/// Ranks two types. A lone match wins outright, with -1 favoring left. If the conversions
		/// hold both ways or neither way, the result is the qobowp(1) value; otherwise leftMatches
		/// is compared with whether left converts to right.
		/// </summary>
		private int mqivrl(yexogo left, bool leftMatches, yexogo right, bool rightMatches)
		{
			if (leftMatches != rightMatches)
			{
				if (leftMatches)
				{
					return -1;
				}
				return yexryu.qobowp(0);
			}
			bool leftToRight = this.mqivqd(left, right, (yexoaz)yexryu.qobowp(0));
			bool rightToLeft = this.mqivqd(right, left, (yexoaz)yexryu.qobowp(0));
			if (leftToRight == rightToLeft)
			{
				return yexryu.qobowp(1);
			}
			if (leftMatches != leftToRight)
			{
				return yexryu.qobowp(0);
			}
			return -1;
		}

		/// <summary>
		/// Same as mqivrl except the final two results are swapped, so the direction of conversion
		/// favors the other side.
		/// </summary>
		private int mqivrm(yexogo left, bool leftMatches, yexogo right, bool rightMatches)
		{
			if (leftMatches != rightMatches)
			{
				if (leftMatches)
				{
					return -1;
				}
				return yexryu.qobowp(0);
			}
			bool leftToRight = this.mqivqd(left, right, (yexoaz)yexryu.qobowp(0));
			bool rightToLeft = this.mqivqd(right, left, (yexoaz)yexryu.qobowp(0));
			if (leftToRight == rightToLeft)
			{
				return yexryu.qobowp(1);
			}
			if (leftMatches != leftToRight)
			{
				return -1;
			}
			return yexryu.qobowp(0);
		}

		/// <summary>
		/// Handles constant conversions to or from the type given by dfytqi. It returns null if
		/// that type is unavailable, if neither side is that type, or if Convert overflows.
		/// </summary>
		private yexoew mqivrn(yexoep target, yexogo sourceType, yexoeu constant)
		{
			yexogo targetType = target.xxdtgz;
			yexogo decimalType = this.jfareb.dfytqi((yexoan)yexryu.qobowp(9));
			if (decimalType == null)
			{
				return null;
			}

			if (object.ReferenceEquals(targetType, decimalType))
			{
				decimal amount;
				try
				{
				switch ((int)sourceType.pgfgqh() - yexryu.qobowp(0))
				{
				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
				case 9:
					// The stored value is read through lnbwfb and narrowed per source kind before
					// Convert.ToDecimal. Out-of-range input throws OverflowException, which
					// becomes null.
					amount = Convert.ToDecimal(constant.yetdjb.lnbwfb);
					break;
				case 7:
					amount = Convert.ToDecimal((ulong)constant.yetdjb.lnbwfb);
					break;
				case 8:
					amount = Convert.ToDecimal((float)constant.yetdjb.lnbwfb);
					break;
				default:
					return null;
				}
				}
				catch (OverflowException)
				{
					return null;
				}
				return this.jfareb.nbniia(decimalType, yexoax.xvsyjj(amount));
			}

			if (!object.ReferenceEquals(sourceType, decimalType))
			{
				return null;
			}

			decimal truncated = 0m;
			yexoca targetKind = targetType.pgfgqh();
			yexoax converted;
			try
			{
				// Non-floating targets truncate toward zero first. For example, 3.9m becomes 3 and
				// converts to byte 3, while 300.5m becomes 300 and makes Convert.ToByte throw,
				// which returns null.
				if ((int)targetKind != yexryu.qobowp(29) && (int)targetKind != yexryu.qobowp(26))
				{
					truncated = decimal.Truncate(constant.yetdjb.lnbwfb);
				}
				switch ((int)targetKind - yexryu.qobowp(0))
				{
				case 0:
					converted = yexoax.xvsyjj((int)Convert.ToSByte(truncated));
					break;
				case 1:
					converted = yexoax.xvsyjj((int)Convert.ToInt16(truncated));
					break;
				case 2:
					converted = yexoax.xvsyjj(Convert.ToInt32(truncated));
					break;
				case 3:
					converted = yexoax.xvsyjj((uint)Convert.ToByte(truncated));
					break;
				case 4:
					converted = yexoax.xvsyjj((uint)Convert.ToUInt16(truncated));
					break;
				case 5:
					converted = yexoax.xvsyjj(Convert.ToUInt32(truncated));
					break;
				case 6:
					converted = yexoax.xvsyjj(Convert.ToInt64(truncated));
					break;
				case 7:
					converted = yexoax.xvsyjj(Convert.ToUInt64(truncated));
					break;
				case 8:
					converted = yexoax.xvsyjj(Convert.ToSingle(constant.yetdjb.lnbwfb));
					break;
				case 9:
					converted = yexoax.xvsyjj(Convert.ToDouble(constant.yetdjb.lnbwfb));
					break;
				default:
					return null;
				}
			}
			catch (OverflowException)
			{
				return null;
			}
			return this.jfareb.nbniia(targetType, converted);
		}

		/// <summary>
		/// Runs a result-free conversion on a separate yexoas built from a new yexoaq over qmiana,
		/// using the target's own type as the target type.
		/// </summary>
		private bool mqivro(yexoew node, yexogo sourceType, yexoep target, yexoaz options)
		{
			yexoaq settings = new yexoaq(this.qmiana);
			yexoas converter = new yexoas(settings);
			return converter.mqivre(node, sourceType, target, target.xxdtgz, options);
		}

		public yexoaq mqivrp()
		{
			return this.qmiana;
		}

		private static void mqivrq(string value)
		{
		}
	}
}

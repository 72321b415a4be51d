/*
 * Converts constant values between numeric kinds and builds the bound nodes that apply
 * conversions, inside the fkglpv struct whose context is the fkglpt kept in vnaknn. gktyfw folds
 * constants: any conversion where either kind matches the one tested against fmodpn(32) goes
 * through gktyfz, which works through System.Decimal, and the other numeric kinds are handled
 * directly with wrapping casts. gktyfx and gktyfy rank two candidate types by asking gktyev for a
 * conversion in each direction. The node builders first rewrite operands with gktygx and register
 * result types with gktyhj, and gktygi can chain two further members through gktygh and gktygj.
 */
using System;

namespace AlleNo.Extensions
{
    internal partial struct fkglpv
    {
        /// <summary>
        /// Returns a status: the fmodpn(1) value on success, the fmodpn(5) value when checkRange
        /// rejects the constant, and the fmodpn(0) value when no conversion applies. result is only
        /// filled when createResult is true, so a caller can ask whether a constant converts
        /// without building a node.
        /// </summary>
        private fkglqj gktyfw(fkglsy operand, fkglug targetType, bool createResult, out fkglsy result, bool checkRange)
        {
            long integerValue = fkgozg.fmodpn(1);
            double floatValue = fkgozg.fmodpq(0);
            result = null;
            fkglqy sourceKind = operand.wujjdq.xcsnrk;
            fkglqy targetKind = targetType.xcsnrk;
            // Both flags are plain threshold tests on the kind's integer value. The integral
            // branch below is tested first, so it wins when both hold.
            bool sourceIsIntegral = ((int)sourceKind > fkgozg.fmodpn(9) ? 1 : 0) == fkgozg.fmodpn(1);
            bool sourceIsFloating = ((int)sourceKind > fkgozg.fmodpn(22) ? 1 : 0) == fkgozg.fmodpn(1);
            fkglsx constant = (fkglsx)fkglqv.wmgkyy(operand);
            // A null from gktyfz covers several cases: the decimal type is unavailable, the kind
            // pair has no case, or the value overflowed. It is reported as a range failure only
            // when checkRange is set.
            if ((int)sourceKind == fkgozg.fmodpn(32) || (int)targetKind == fkgozg.fmodpn(32))
            {
                fkglsy converted = gktyfz(targetType, operand.wujjdq, constant);
                if (converted == null)
                {
                    if (checkRange)
                    {
                        return (fkglqj)fkgozg.fmodpn(5);
                    }
                    return (fkglqj)fkgozg.fmodpn(0);
                }
                if (createResult)
                {
                    result = converted;
                }
                return (fkglqj)fkgozg.fmodpn(1);
            }
            if (checkRange)
            {
                // The range check only runs when the context's kobvnm flag is set, and gktyhh
                // decides whether the constant fits targetType.
                fkglpt context = npdkyu;
                if (context.kobvnm && !gktyhh(constant, targetType, fkgozg.fmodpn(0) != 0))
                {
                    return (fkglqj)fkgozg.fmodpn(5);
                }
            }
            // From here the conversion is known to succeed, so without createResult no value is
            // computed.
            if (!createResult)
            {
                return (fkglqj)fkgozg.fmodpn(1);
            }
            if (sourceIsIntegral)
            {
                // This source kind keeps its value in nqbbsw. Converting to the same kind keeps
                // the value through jnqaas and skips the long path. Otherwise the value is cast to
                // long, and a later case can undo that cast.
                if ((int)constant.wujjdq.xcsnrk == fkgozg.fmodpn(9))
                {
                    if ((int)targetKind == fkgozg.fmodpn(9))
                    {
                        fkglqa unsignedValue = fkglqa.jnqaas(constant.nqbbsw);
                        result = fkglqw.pcqepp(targetType, unsignedValue);
                        return (fkglqj)fkgozg.fmodpn(1);
                    }
                    integerValue = (long)constant.nqbbsw;
                }
                else
                {
                    integerValue = constant.nqbbsx;
                }
            }
            else if (sourceIsFloating)
            {
                fkglqa floatingValue = constant.nqbbsv;
                floatValue = floatingValue.twgkpx;
            }
            else
            {
                return (fkglqj)fkgozg.fmodpn(0);
            }
            // Each case narrows to the target width with C# wrapping casts. Floating sources are
            // first truncated toward zero, so 3.9 becomes 3 and -3.9 becomes -3, and then the mask
            // and cast keep only the low bits.
            switch ((int)targetKind - fkgozg.fmodpn(0))
            {
                case 0:
                    if (!sourceIsIntegral)
                    {
                        integerValue = (long)floatValue;
                    }
                    integerValue = (sbyte)(integerValue & fkgozg.fmodpn(350));
                    break;
                case 1:
                    if (!sourceIsIntegral)
                    {
                        integerValue = (long)floatValue;
                    }
                    integerValue = (short)(integerValue & fkgozg.fmodpn(2260));
                    break;
                case 2:
                    if (!sourceIsIntegral)
                    {
                        integerValue = (long)floatValue;
                    }
                    // Example: -1 masked with 4294967295L gives 4294967295, and the int cast turns
                    // that back into -1. 4294967301 masks to 5.
                    integerValue = (int)(integerValue & 4294967295L);
                    break;
                case 6:
                    if (!sourceIsIntegral)
                    {
                        integerValue = (long)floatValue;
                    }
                    break;
                case 3:
                    if (!sourceIsIntegral)
                    {
                        integerValue = (long)floatValue;
                    }
                    integerValue = (byte)(integerValue & fkgozg.fmodpn(350));
                    break;
                case 4:
                    if (!sourceIsIntegral)
                    {
                        integerValue = (long)floatValue;
                    }
                    integerValue = (ushort)(integerValue & fkgozg.fmodpn(2260));
                    break;
                case 5:
                    if (!sourceIsIntegral)
                    {
                        integerValue = (long)floatValue;
                    }
                    // The uint cast keeps the masked value non-negative, so -1 is stored as
                    // 4294967295.
                    integerValue = (uint)(integerValue & 4294967295L);
                    break;
                // Floating values at or above the fmodpq(3197) threshold are reduced by it before
                // the long cast. gktyep of the fmodpo(5) constant is then added back, so such
                // values are never cast to long directly.
                case 7:
                    if (!sourceIsIntegral)
                    {
                        if (floatValue < fkgozg.fmodpq(3197))
                        {
                            integerValue = (long)floatValue;
                        }
                        else
                        {
                            integerValue = (long)(floatValue - fkgozg.fmodpq(3197)) + gktyep((ulong)fkgozg.fmodpo(5));
                        }
                    }
                    break;
                case 8:
                case 9:
                    // A value read from nqbbsw was stored through a long cast. Casting it back to
                    // ulong recovers the unsigned value before it widens to double.
                    if (sourceIsIntegral)
                    {
                        if ((int)sourceKind == fkgozg.fmodpn(9))
                        {
                            floatValue = (ulong)integerValue;
                        }
                        else
                        {
                            floatValue = integerValue;
                        }
                    }
                    // For this target kind the double is rounded through gktyen, so the stored
                    // double carries only single precision.
                    if ((int)targetKind == fkgozg.fmodpn(26))
                    {
                        float singleValue;
                        gktyen(floatValue, out singleValue);
                        floatValue = singleValue;
                    }
                    break;
            }
            // Order matters here: the equality test with the fmodpn(8) kind comes before the <=
            // fmodpn(8) test, which would otherwise send that kind to the int branch. Kinds past
            // the fmodpn(9) bound are stored as double.
            fkglqa convertedValue;
            if ((int)targetKind == fkgozg.fmodpn(8))
            {
                convertedValue = fkglqa.jnqaam((uint)integerValue);
            }
            else if ((int)targetKind <= fkgozg.fmodpn(8))
            {
                convertedValue = fkglqa.jnqaal((int)integerValue);
            }
            else if ((int)targetKind <= fkgozg.fmodpn(9))
            {
                convertedValue = fkglqa.jnqaar(integerValue);
            }
            else
            {
                convertedValue = fkglqa.jnqaaq(floatValue);
            }
            result = fkglqw.pcqepp(targetType, convertedValue);
            return (fkglqj)fkgozg.fmodpn(1);
        }

        /// <summary>
        /// Ranks two types. When only one flag is set, the result is -1 if it is the first flag and
        /// the fmodpn(0) value otherwise. With equal flags, gktyev is asked for a conversion each
        /// way, and if exactly one direction exists the answer depends on whether it matches
        /// firstFlag. Otherwise the fmodpn(1) value means neither is preferred. Example: both flags
        /// false with only first-to-second converting returns the fmodpn(0) value.
        /// </summary>
        private int gktyfx(fkglug firstType, bool firstFlag, fkglug secondType, bool secondFlag)
        {
            if (firstFlag != secondFlag)
            {
                if (firstFlag)
                {
                    return -1;
                }
                return fkgozg.fmodpn(0);
            }
            bool firstToSecond = gktyev(firstType, secondType, (fkglqc)fkgozg.fmodpn(0));
            bool secondToFirst = gktyev(secondType, firstType, (fkglqc)fkgozg.fmodpn(0));
            if (firstToSecond != secondToFirst)
            {
                if (firstFlag != firstToSecond)
                {
                    return fkgozg.fmodpn(0);
                }
                return -1;
            }
            return fkgozg.fmodpn(1);
        }

        /// <summary>
        /// Same as gktyfx except that the one-direction case returns the opposite values. With both
        /// flags false and only first-to-second converting, this returns -1.
        /// </summary>
        private int gktyfy(fkglug firstType, bool firstFlag, fkglug secondType, bool secondFlag)
        {
            if (firstFlag != secondFlag)
            {
                if (firstFlag)
                {
                    return -1;
                }
                return fkgozg.fmodpn(0);
            }
            bool firstToSecond = gktyev(firstType, secondType, (fkglqc)fkgozg.fmodpn(0));
            bool secondToFirst = gktyev(secondType, firstType, (fkglqc)fkgozg.fmodpn(0));
            if (firstToSecond != secondToFirst)
            {
                if (firstFlag != firstToSecond)
                {
                    return -1;
                }
                return fkgozg.fmodpn(0);
            }
            return fkgozg.fmodpn(1);
        }

        /// <summary>
        /// Converts a constant through System.Decimal, comparing types by reference to the instance
        /// from fkglsg. Returns null when that type is unavailable, when neither side is that
        /// instance, when the kind has no case, or when a Convert call throws OverflowException.
        /// </summary>
        private static fkglsy gktyfz(fkglug targetType, fkglug sourceType, fkglsx constant)
        {
            fkglug decimalType = fkglsg.spntlh((fkglpq)fkgozg.fmodpn(8));
            if (decimalType == null)
            {
                return null;
            }
            fkglqa source;
            fkglqa value;
            if (object.ReferenceEquals(targetType, decimalType))
            {
                decimal decimalValue;
                try
                {
                switch ((int)sourceType.xcsnrk - fkgozg.fmodpn(0))
                {
                    case 0:
                    case 1:
                    case 2:
                        source = constant.nqbbsv;
                        decimalValue = Convert.ToDecimal(source.twgkps);
                        break;
                    case 3:
                    case 4:
                    case 5:
                        source = constant.nqbbsv;
                        decimalValue = Convert.ToDecimal(source.twgkpt);
                        break;
                    case 8:
                        source = constant.nqbbsv;
                        // This kind is narrowed to float before conversion, so the decimal
                        // reflects the single-precision value of twgkpx.
                        decimalValue = Convert.ToDecimal((float)source.twgkpx);
                        break;
                    case 9:
                        source = constant.nqbbsv;
                        decimalValue = Convert.ToDecimal(source.twgkpx);
                        break;
                    case 7:
                        source = constant.nqbbsv;
                        decimalValue = Convert.ToDecimal((ulong)source.twgkpu);
                        break;
                    case 6:
                        source = constant.nqbbsv;
                        decimalValue = Convert.ToDecimal(source.twgkpu);
                        break;
                    default:
                        return null;
                }
                }
                catch (OverflowException)
                {
                    return null;
                }
                value = fkglqa.jnqaan(decimalValue);
                return fkglqw.pcqepp(decimalType, value);
            }
            if (!object.ReferenceEquals(sourceType, decimalType))
            {
                return null;
            }
            // Integer targets are truncated first because the decimal Convert methods round to the
            // nearest even number: 3.7m truncates to 3, where Convert.ToInt32 would give 4.
            // Results out of range, such as 300.9m to byte (300), throw OverflowException and
            // yield null.
            decimal truncated = default(decimal);
            fkglqy targetKind = targetType.xcsnrk;
            try
            {
                // The two floating cases read twgkpy directly and do not use truncated.
                if ((int)targetKind != fkgozg.fmodpn(26))
                {
                    source = constant.nqbbsv;
                    if ((int)targetKind != fkgozg.fmodpn(22))
                    {
                        truncated = decimal.Truncate(source.twgkpy);
                    }
                }
                switch ((int)targetKind - fkgozg.fmodpn(0))
                {
                    case 0:
                        value = fkglqa.jnqaal(Convert.ToSByte(truncated));
                        break;
                    case 3:
                        value = fkglqa.jnqaam(Convert.ToByte(truncated));
                        break;
                    case 1:
                        value = fkglqa.jnqaal(Convert.ToInt16(truncated));
                        break;
                    case 4:
                        value = fkglqa.jnqaam(Convert.ToUInt16(truncated));
                        break;
                    case 2:
                        value = fkglqa.jnqaal(Convert.ToInt32(truncated));
                        break;
                    case 5:
                        value = fkglqa.jnqaam(Convert.ToUInt32(truncated));
                        break;
                    case 6:
                        value = fkglqa.jnqaar(Convert.ToInt64(truncated));
                        break;
                    case 7:
                        value = fkglqa.jnqaas(Convert.ToUInt64(truncated));
                        break;
                    case 8:
                        source = constant.nqbbsv;
                        value = fkglqa.jnqaap(Convert.ToSingle(source.twgkpy));
                        break;
                    case 9:
                        source = constant.nqbbsv;
                        value = fkglqa.jnqaaq(Convert.ToDouble(source.twgkpy));
                        break;
                    default:
                        return null;
                }
            }
            catch (OverflowException)
            {
                return null;
            }
            return fkglqw.pcqepp(targetType, value);
        }

        /// <summary>
        /// Runs gktyfq on a separate fkglpv built around a new fkglpt constructed from the current
        /// context, not on this instance.
        /// </summary>
        private bool gktyga(fkglsy operand, fkglug sourceType, fkglug targetType, fkglqc kind)
        {
            return new fkglpv(new fkglpt(npdkyu)).gktyfq(operand, sourceType, targetType, kind);
        }

        /// <summary>
        /// Exposes the context given to the constructor. gktyfw reads its kobvnm flag to decide
        /// whether to range-check.
        /// </summary>
        public fkglpt npdkyu
        {
            get
            {
                return vnaknn;
            }
        }

        public fkglpv(fkglpt context)
        {
            vnaknn = context;
        }

        /// <summary>
        /// Looks up a special type through fkglsg.spntlh; gktyge uses it for its closure.
        /// </summary>
        private static fkgltw gktygb(fkglpq specialType)
        {
            return fkglsg.spntlh(specialType);
        }

        /// <summary>
        /// Converts value to target's wujjdq type: gktyez on the implicit path, or gktyff with the
        /// fmodpn(1) kind when explicitConversion is set.
        /// </summary>
        private fkglsy gktygc(fkglsy target, fkglsy value, bool explicitConversion)
        {
            if (!explicitConversion)
            {
                return gktyez(value, target.wujjdq);
            }
            return gktyff(value, target.wujjdq, (fkglqc)fkgozg.fmodpn(1));
        }

        /// <summary>
        /// gktygu is applied to target before the value is converted, and then gktyhl builds the
        /// node from target and the converted value.
        /// </summary>
        public fkglsy gktygd(fkglsy target, fkglsy value, bool explicitConversion)
        {
            this.gktygu(target, (fkglqq)fkgozg.fmodpn(1));
            value = gktygc(target, value, explicitConversion);
            return gktyhl(target, value);
        }

        /// <summary>
        /// Rewrites operand through fkglqv.wmgkyr using closure.ebchso. The closure captures this
        /// struct, gktyhb's result for the operand and a special type. node.wujjdq is expected to
        /// be an fkglty, whose ropprt becomes the result type and is registered with gktyhj before
        /// the node is built.
        /// </summary>
        internal fkglsy gktyge(fkglsy node, fkglsy operand)
        {
            fkglpv.ykjhdw closure = new fkglpv.ykjhdw();
            fkglty nodeType = node.wujjdq as fkglty;
            fkglug resultType = nodeType.ropprt;
            closure.usmxko = this;
            closure.usmxkp = gktyhb(operand);
            closure.usmxkq = gktygb((fkglpq)fkgozg.fmodpn(5));
            fkglsy converted = fkglqv.wmgkyr(operand, new Func<fkglsy, fkglsy>(closure.ebchso));
            gktyhj(resultType);
            return fkglqw.pcqeps(resultType, node, converted);
        }

        /// <summary>
        /// Forwards to gktygg with the fmodpn(1) fkglqx value.
        /// </summary>
        private void gktygf(fkglsy operand, fkglug type, out fkglsy result)
        {
            this.gktygg(operand, type, out result, (fkglqx)fkgozg.fmodpn(1));
        }

        /// <summary>
        /// The operand's type is captured before gktygx rewrites the first argument, and gktygz
        /// later receives that original type. The result type comes from kkjsbo unless options
        /// contains every bit of the fmodpn(36) mask. In that case gktygv processes the operation
        /// first and its fjcsiw is used.
        /// </summary>
        private fkglsr gktygh(fkgluu operation, fkglsy target, fkglth arguments, fkglqz options)
        {
            fkglsy operand = arguments.otxemk;
            fkglug operandType = operand != null ? operand.wujjdq : null;
            fkglug resultType;
            operand = gktygx(operation, operand);
            arguments.otxemk = operand;
            if (((int)options & fkgozg.fmodpn(36)) != fkgozg.fmodpn(36))
            {
                resultType = fkgluj.kkjsbo(operation.bsqlfq().nbgwkn, operation.bsqlfo(), operation.uxasyi);
            }
            else
            {
                gktygv(operation);
                resultType = operation.fjcsiw;
            }
            fkglsr result = fkglqw.pcqeot((fkglqx)fkgozg.fmodpn(1), resultType, target, arguments, operation);
            // The extra wujjdn flag is set only when options has bits in both the fmodpn(5) and
            // fmodpn(34) masks.
            if (((int)options & fkgozg.fmodpn(5)) != 0 && ((int)options & fkgozg.fmodpn(34)) != 0)
            {
                result.wujjdn = (fkglqx)((int)result.wujjdn | fkgozg.fmodpn(4305));
            }
            this.gktygz(result, operandType);
            return result;
        }

        /// <summary>
        /// Builds a node with pcqeou and merges only the bits of flags inside the fmodpn(5) mask
        /// into wujjdn. The delegate steps below run only when bsqlfs() has nbgwjy set, drtyao() is
        /// non-null with gpgjvm set, and drtyam() is an fkgltw. In that case kkjsav also adjusts
        /// the result type; otherwise the node is returned as is.
        /// </summary>
        internal fkglsy gktygi(fkglsy operand, fkglus operation, fkglpu flags)
        {
            fkglug resultType = fkgluj.kkjsbn(operation.bsqlfs().drtyam(), operation.bsqlfo());
            fkgltw delegateType = null;
            gktyhj(resultType);
            operand = gktygx(operation, operand);
            if (operation.bsqlfs().nbgwjy)
            {
                if (operation.bsqlfs().drtyao() != null && operation.bsqlfs().drtyao().gpgjvm)
                {
                    delegateType = operation.bsqlfs().drtyam() as fkgltw;
                    if (delegateType != null)
                    {
                        resultType = fkgluj.kkjsav(resultType, fkgozg.fmodpn(1) != 0);
                    }
                }
            }
            fkgltd result = fkglqw.pcqeou(resultType, operand, acln: operation);
            result.wujjdn = (fkglqx)((int)result.wujjdn | (int)flags & fkgozg.fmodpn(5));
            if (delegateType == null)
            {
                return result;
            }
            // First step: member fmodpn(389) is checked with uefhuj and resolved on the delegate
            // type's wuacrh. gktygh then applies it to the node, using fmodpn(1) options and an
            // argument list built by pcqeoy from null and the call.
            fkglpm firstMember = fkglpl.jgjdrg((fkglpp)fkgozg.fmodpn(389));
            fkglpk.uefhuj(firstMember.olwjle, null, delegateType.xcsnrj);
            fkglrv firstMethod = fkglsg.spntli(firstMember, delegateType.wuacrh, (fkglsh)fkgozg.fmodpn(28)) as fkglrv;
            fkglut firstCall = new fkglut((fkglru)firstMethod, delegateType);
            fkglth firstArguments = fkglqw.pcqeoy(null, firstCall);
            fkglsy combined = gktygh(new fkgluu(firstCall), result, firstArguments, (fkglqz)fkgozg.fmodpn(1));
            // Second step: member fmodpn(370) is resolved the same way. gktygj applies it as an
            // fkgluq conversion to the first step's result, passing the same flags.
            fkglpm secondMember = fkglpl.jgjdrg((fkglpp)fkgozg.fmodpn(370));
            fkglpk.uefhuj(secondMember.olwjle, null, delegateType.xcsnrj);
            fkglrp containingType = delegateType.wuacrh;
            fkglrz secondMethod = fkglsg.spntli(secondMember, containingType, (fkglsh)fkgozg.fmodpn(23)) as fkglrz;
            fkglut secondCall = new fkglut((fkglru)secondMethod, delegateType);
            fkglth secondArguments = fkglqw.pcqeoy(combined, secondCall);
            fkgluq conversion = new fkgluq(secondMethod, delegateType);
            return this.gktygj(combined, conversion, flags, null, secondArguments);
        }
    }
}

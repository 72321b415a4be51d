/*
 * Builds typed nodes for comparison, unary and binary operators through the factory returned by
 * mqivrw(), with operand and result types looked up by code through mqivrx. Each operand carries
 * its type in xxdtgz, and a method picks a result type from the operator kind or the operand
 * types. It then builds the node with nbniig, nbniia or nbniih, and may convert the node
 * afterwards with mqivqr. Several methods rewrite the kind and pick a conversion code, then hand
 * off to mqivwp, mqivwq, mqivvz or mqivwb. mqivvd, mqivve, mqivvf and mqivvh form one chain for a
 * one-operand operation that works from a source value.
 */
namespace IronXL.Extensions
{
    internal sealed partial class yexoas
    {
        /// <summary>
        /// Compares the two values to a number. When both sides report crqnxp(), their jumobm
        /// values go to mqivqb; otherwise their zoz() results go to mqivqc. quqfji and quqfjl both
        /// give qobowp(1), quqfjj gives -1 and quqfjk gives qobowp(0). Any other result reports
        /// error 250912 through mqivrq and still returns qobowp(1), so callers always get a number
        /// back.
        /// </summary>
        private int mqivuy(yexoas.opmtqi left, yexoas.opmtqi right, yexogo type)
        {
            yexoba comparison;
            if (left.crqnxp() && right.crqnxp())
            {
                comparison = this.mqivqb(left.jumobm, right.jumobm, type);
            }
            else
            {
                comparison = this.mqivqc(left.zoz(), right.zoz(), type);
            }
            switch (comparison)
            {
                case yexoba.quqfji:
                case yexoba.quqfjl:
                    return yexryu.qobowp(1);
                case yexoba.quqfjj:
                    return -1;
                case yexoba.quqfjk:
                    return yexryu.qobowp(0);
                default:
                    this.mqivrq(yexryt.qobowp(250912));
                    return yexryu.qobowp(1);
            }
        }

        /// <summary>
        /// The binary and unary forms share mqivvz, taking the node type from the first operand's
        /// xxdtgz.pgfgrg(); the unary form passes null as the right operand.
        /// </summary>
        private yexoey mqivuz(yexobu kind, yexoby flags, yexoew left, yexoew right)
        {
            return this.mqivvz(kind, flags, left, right, left.xxdtgz.pgfgrg());
        }

        private yexoey mqivva(yexobu kind, yexoby flags, yexoew operand)
        {
            return this.mqivvz(kind, flags, operand, null, operand.xxdtgz.pgfgrg());
        }

        private yexoey mqivvb(yexobu kind, yexoby flags, yexoew left, yexoew right)
        {
            return this.mqivwb(kind, flags, left, right);
        }

        private yexoey mqivvc(yexobu kind, yexoby flags, yexoew operand)
        {
            return this.mqivwb(kind, flags, operand, null);
        }

        /// <summary>
        /// When mqivsx rejects the operand, this returns at once with a node of the operand's own
        /// type with no right side, marked by qmhhvq. In that case the source is never read.
        /// </summary>
        private yexoew mqivvd(yexobu kind, yexoby flags, yexoew operand, yexoas.opmtqi source)
        {
            if (!this.mqivsx(operand, (yexobr)yexryu.qobowp(3)))
            {
                yexoew result = this.mqivrw().nbniig(kind, operand.xxdtgz, operand, null);
                result.qmhhvq();
                return result;
            }
            yexogo sourceType = source.zoz().pgfgqo();
            yexoca category = sourceType.pgfgqh();
            // Sources whose type category matches either of the two codes replace whatever flags
            // the caller passed with one fixed set.
            if ((int)category == yexryu.qobowp(26) || (int)category == yexryu.qobowp(29))
            {
                flags = (yexoby)yexryu.qobowp(3515);
            }
            // Sources that report crqnxq() go to the element-wise path in mqivvh; all others go to
            // mqivvg.
            if (source.crqnxq())
            {
                return this.mqivvh(kind, flags, operand, source);
            }
            return this.mqivvg(kind, flags, operand, source);
        }

        /// <summary>
        /// Chooses a constant operand and a target type for the operation from the category of the
        /// given type. The result local starts as null and is only a slot that mqivvf overwrites.
        /// </summary>
        private yexoew mqivve(yexobu kind, yexoby flags, yexoew operand, yexogo type)
        {
            yexoew result = null;
            // A type that reports pgfgqy() and whose category exceeds code 12 is replaced by type
            // code 3 before the switch reads its category.
            if (type.pgfgqy() && (int)type.pgfgqh() > yexryu.qobowp(12))
            {
                type = this.mqivrx((yexoan)yexryu.qobowp(3));
            }
            yexoca category = type.pgfgqh();
            yexogo targetType = type;
            yexoax value;
            switch ((int)category - yexryu.qobowp(0))
            {
                // These four categories compute in type code 3 rather than their own type. Because
                // targetType then differs from type, mqivvf converts the node back to type.
                case 0:
                case 1:
                case 3:
                case 4:
                    targetType = this.mqivrx((yexoan)yexryu.qobowp(3));
                    value = yexoax.xvsyjj(yexryu.qobowp(0));
                    return this.mqivvf(kind, flags, operand, type, value, result, targetType);
                case 2:
                case 5:
                    value = yexoax.xvsyjj(yexryu.qobowp(0));
                    return this.mqivvf(kind, flags, operand, type, value, result, targetType);
                case 6:
                case 7:
                    value = yexoax.xvsyjj((long)yexryu.qobowp(0));
                    return this.mqivvf(kind, flags, operand, type, value, result, targetType);
                // Categories 6 and 7 build the constant from a long, while 8 and 9 build it from
                // abkd(7); the other cases build it from qobowp(0).
                case 8:
                case 9:
                    value = yexoax.xvsyjj(yexryu.abkd(7));
                    return this.mqivvf(kind, flags, operand, type, value, result, targetType);
                // Category 12 wraps a code-3 constant and goes through mqivvw instead of mqivvf.
                case 12:
                    value = yexoax.xvsyjj(yexryu.qobowp(0));
                    return this.mqivvw(kind, flags, operand, this.mqivrw().nbniia(this.mqivrx((yexoan)yexryu.qobowp(3)), value));
                default:
                    // Every other category becomes a conversion-based operation. Kind 1183 maps to
                    // 337 and any other kind maps to 323. The conversion code is then chosen from
                    // the rewritten kind, so 337 pairs with 8 and 323 pairs with 3.
                    kind = (yexobu)((int)kind == yexryu.qobowp(1183) ? yexryu.qobowp(337) : yexryu.qobowp(323));
                    yexocl conversion = (yexocl)((int)kind == yexryu.qobowp(337) ? yexryu.qobowp(8) : yexryu.qobowp(3));
                    return this.mqivwq(kind, conversion, type, operand);
            }
        }

        private yexoew mqivvf(yexobu kind, yexoby flags, yexoew operand, yexogo sourceType, yexoax value, yexoew result, yexogo targetType)
        {
            yexogo valueType = sourceType;
            // For a pgfgqy() type, the constant is typed with pgfgrb() of that type, while the
            // node itself still uses targetType.
            if (valueType.pgfgqy())
            {
                valueType = valueType.pgfgrb();
            }
            result = this.mqivrw().nbniig(kind, targetType, operand, this.mqivrw().nbniia(valueType, value));
            result.lnpaqc |= flags;
            // The comparison is by reference, so a conversion back to sourceType is added whenever
            // the two type objects are not the same instance.
            if ((object)targetType != (object)sourceType)
            {
                result = this.mqivqr(result, sourceType, (yexoaz)yexryu.qobowp(0));
            }
            return result;
        }

        /// <summary>
        /// Applies the operation to the source's element through a placeholder node. The holder
        /// stands in for the operand, and the element is converted from it to bhahqu() of the
        /// source type. mqivve builds the element operation, the holder is converted to the full
        /// source type, and node kind 2068 or 2069 is picked by whether kind is 1183.
        /// </summary>
        private yexoer mqivvh(yexobu kind, yexoby flags, yexoew operand, yexoas.opmtqi source)
        {
            yexogh sourceType = source.zoz().pgfgpa();
            yexoeq holder = this.mqivrw().nbnihv((yexoby)yexryu.qobowp(1170), operand.xxdtgz, null);
            yexoew current = holder;
            yexoew element = current;
            element = this.mqivqq(element, sourceType.bhahqu());
            yexoew converted = this.mqivve(kind, flags, element, sourceType.bhahqu());
            current = this.mqivqq(current, sourceType);
            yexofs node = this.mqivrw().nbniih((yexobu)((int)kind == yexryu.qobowp(1183) ? yexryu.qobowp(2068) : yexryu.qobowp(2069)), operand.xxdtgz, current);
            // The value returned here is discarded; only the call itself is made.
            this.mqivqq(this.mqivqq(converted, sourceType), operand.xxdtgz);
            node.lnpaqc = ((yexoew)node).lnpaqc | flags;
            yexoer result = this.mqivrw().nbnihw((yexoby)(yexryu.qobowp(1170) | (int)flags), operand.xxdtgz, operand, node);
            // The holder is created before the result that wraps it exists, so its noxviq
            // back-link can only be set at this point, after nbnihw returns.
            holder.noxviq = result;
            return result;
        }

        /// <summary>
        /// Kind offsets 0 to 5 from code 11 give type code 12, and offsets 6 to 10 give the type
        /// from mqivrz(9). Any other kind reports error 250931, and the node is still built, with a
        /// null type.
        /// </summary>
        private yexoek mqivvi(yexobu kind, yexoby flags, yexoew left, yexoew right)
        {
            yexogo defaultType = this.mqivrz((yexoan)yexryu.qobowp(9));
            yexogo resultType;
            switch ((int)kind - yexryu.qobowp(11))
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    resultType = this.mqivrx((yexoan)yexryu.qobowp(12));
                    break;
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                    resultType = defaultType;
                    break;
                default:
                    this.mqivrq(yexryt.qobowp(250931));
                    resultType = null;
                    break;
            }
            return this.mqivrw().nbniig(kind, resultType, left, right);
        }

        private yexoew mqivvk(yexobu kind, yexoby flags, yexoew left, yexoew right)
        {
            return this.mqivwc(left, right);
        }

        /// <summary>
        /// The pgfgrg() result is discarded, and the node takes the left operand's own type.
        /// </summary>
        private yexoek mqivvl(yexobu kind, yexoby flags, yexoew left, yexoew right)
        {
            left.xxdtgz.pgfgrg();
            return this.mqivrw().nbniig(kind, left.xxdtgz, left, right);
        }

        private yexoek mqivvm(yexobu kind, yexoby flags, yexoew left, yexoew right)
        {
            return this.mqivrw().nbniig(kind, this.mqivrx((yexoan)yexryu.qobowp(12)), left, right);
        }

        /// <summary>
        /// When neither operand's type reports pgfgpm(), this is the plain code-12 node from
        /// mqivvm. Otherwise the result type is derived from code 12 through mqivrr().ztd().fvevex.
        /// </summary>
        private yexoey mqivvn(yexobu kind, yexoby flags, yexoew left, yexoew right, yexoas.opmtpz mode)
        {
            if (!left.xxdtgz.pgfgpm() && !right.xxdtgz.pgfgpm())
            {
                return this.mqivvm(kind, flags, left, right);
            }
            yexogo baseType = this.mqivrx((yexoan)yexryu.qobowp(12));
            yexogo resultType = this.mqivrr().ztd().fvevex(baseType);
            yexoew leftValue = yexocj.fvlant(left);
            yexoew rightValue = yexocj.fvlant(right);
            yexoew inner = null;
            // The inner node is built only when both values from yexocj.fvlant avoid pgfgpm(). It
            // is then converted to the derived result type, and that converted value is not kept.
            if (!leftValue.xxdtgz.pgfgpm() && !rightValue.xxdtgz.pgfgpm())
            {
                inner = this.mqivvm(kind, flags, leftValue, rightValue);
            }
            yexoek result = this.mqivrw().nbniig(kind, resultType, left, right);
            if (inner != null)
            {
                this.mqivqr(inner, resultType, (yexoaz)yexryu.qobowp(1));
            }
            // ghigek is set from comparing qobowp(0) with zero, not from either operand.
            result.ghigek = yexryu.qobowp(0) != 0;
            result.lnpaqc = ((yexoew)result).lnpaqc | flags;
            return result;
        }

        private yexoew mqivvo(yexobu kind, yexoby flags, yexoew left, yexoew right)
        {
            return null;
        }

        private yexoew mqivvp(yexobu kind, yexoby flags, yexoew operand)
        {
            yexogo type = this.mqivrx((yexoan)yexryu.qobowp(12));
            // Without a constant from yexobw.zpm, this emits a kind-1175 node of type code 12.
            // With one, it folds to a code-12 constant that is true only when the constant's
            // yetdjb.lnbwfb equals qobowp(1).
            yexoew constant = yexobw.zpm(operand);
            if (constant == null)
            {
                return this.mqivrw().nbniih((yexobu)yexryu.qobowp(1175), type, operand);
            }
            return this.mqivrw().nbniia(type, yexoax.xvsyjj(((yexoeu)(object)constant).yetdjb.lnbwfb == yexryu.qobowp(1)));
        }

        private yexoek mqivvq(yexobu kind, yexoby flags, yexoew left, yexoew right)
        {
            // Kind 11 selects kind 322 with conversion 345, and every other kind selects 317 with
            // 454.
            bool isFirstKind = (int)kind == yexryu.qobowp(11);
            yexocl conversion = (yexocl)(isFirstKind ? yexryu.qobowp(345) : yexryu.qobowp(454));
            kind = (yexobu)(isFirstKind ? yexryu.qobowp(322) : yexryu.qobowp(317));
            return this.mqivwp(kind, conversion, this.mqivrx((yexoan)yexryu.qobowp(12)), left, right);
        }

        private yexoek mqivvr(yexobu kind, yexoby flags, yexoew left, yexoew right)
        {
            // Both operands are converted to type code 34 first, while the node itself is typed
            // with code 12.
            left = this.mqivqm(left, this.mqivrx((yexoan)yexryu.qobowp(34)), (yexoaz)yexryu.qobowp(0));
            right = this.mqivqm(right, this.mqivrx((yexoan)yexryu.qobowp(34)), (yexoaz)yexryu.qobowp(0));
            return this.mqivrw().nbniig(kind, this.mqivrx((yexoan)yexryu.qobowp(12)), left, right);
        }

        private yexoew mqivvs(yexobu kind, yexoby flags, yexoew left, yexoew right)
        {
            // Conversion qobowp(1) and a null type are the fallback, so a kind matching none of
            // the four branches is passed on unchanged with a null type.
            yexocl conversion = (yexocl)yexryu.qobowp(1);
            yexogo type = null;
            // Kinds above 44 are tested first, for 1183 and 1148, which take the left operand's
            // type. Kinds 11 and 44 take type code 12.
            if ((int)kind > yexryu.qobowp(44))
            {
                if ((int)kind == yexryu.qobowp(1183))
                {
                    conversion = (yexocl)yexryu.qobowp(36);
                    type = left.xxdtgz;
                    kind = (yexobu)yexryu.qobowp(398);
                }
                else if ((int)kind == yexryu.qobowp(1148))
                {
                    conversion = (yexocl)yexryu.qobowp(10);
                    type = left.xxdtgz;
                    kind = (yexobu)yexryu.qobowp(319);
                }
            }
            else if ((int)kind == yexryu.qobowp(11))
            {
                conversion = (yexocl)yexryu.qobowp(37);
                type = this.mqivrx((yexoan)yexryu.qobowp(12));
                kind = (yexobu)yexryu.qobowp(318);
            }
            else if ((int)kind == yexryu.qobowp(44))
            {
                conversion = (yexocl)yexryu.qobowp(38);
                type = this.mqivrx((yexoan)yexryu.qobowp(12));
                kind = (yexobu)yexryu.qobowp(311);
            }
            return this.mqivwp(kind, conversion, type, left, right);
        }

        private yexoew mqivvt(yexobu kind, yexoby flags, yexoew left, yexoew right)
        {
            yexogb commonType;
            // mqivwo returns the result type and, through its out parameter, the common operand
            // type.
            yexogb resultType = this.mqivwo(kind, left.xxdtgz, right.xxdtgz, out commonType);
            yexoan typeCode;
            // Common categories at offsets 0, 1 and 2 from code 9 give type codes 28, 4 and 13;
            // any other category gives code 3.
            switch ((int)commonType.pgfgqh() - yexryu.qobowp(9))
            {
                case 0:
                    typeCode = (yexoan)yexryu.qobowp(28);
                    break;
                case 1:
                    typeCode = (yexoan)yexryu.qobowp(4);
                    break;
                case 2:
                    typeCode = (yexoan)yexryu.qobowp(13);
                    break;
                default:
                    typeCode = (yexoan)yexryu.qobowp(3);
                    break;
            }
            yexogo operandType = this.mqivrx(typeCode);
            left = this.mqivqr(left, operandType, (yexoaz)yexryu.qobowp(0));
            right = this.mqivqr(right, operandType, (yexoaz)yexryu.qobowp(0));
            yexoew result = this.mqivvz(kind, flags, left, right, typeCode);
            // When lnpaqd is false, the node is returned in its operand type without a conversion
            // to resultType.
            if (!result.lnpaqd)
            {
                return result;
            }
            if ((object)result.xxdtgz != (object)resultType)
            {
                result = this.mqivqr(result, resultType, (yexoaz)yexryu.qobowp(0));
            }
            return result;
        }
    }
}

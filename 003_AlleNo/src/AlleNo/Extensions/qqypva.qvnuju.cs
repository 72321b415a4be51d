/*
 * Builds operator nodes for one or two operands. Each helper takes a kind, flags and operands. It
 * picks a type from bsydpg or from an operand's sycmsn, converts operands through bsydon or bsydoj
 * where needed, and builds the node with a qqypxp factory. bsydsn and bsydso share one pattern:
 * bsydtg chooses the result and operand types, a switch on the operand type's xjnliq picks a code,
 * and both operands are converted to that code's type. After the node is built, a last conversion
 * is added only when its type differs from the result type. bsydsq maps a kind to a category and
 * flags pair, and bsydsr and bsydss build the final node.
 */
namespace AlleNo.Extensions {
    internal partial struct qqypwo {
        /// <summary>
        /// Builds result first, on the operand's type, and threads it through bsydom and then
        /// bsydry using the type from context.vjedwq(). It converts the outcome back to the
        /// operand's type and wraps operand and converted value in a node whose flags OR the
        /// caller's flags into the same base value. Assigning node to result.cqlqib last ties the
        /// first node to the node that holds it.
        /// </summary>
        private qqypzo bsydsa(qqypxm kind, qqypxq flags, qqypzr operand, qqypwo.ajcfgc context) {
            qqypzn result = qqypxp.hbumkj((qqypxq)qqytdz.bvtfwh(2231), operand.sycmsn, null);
            qqypzr current = result;
            qqyqaz type = context.vjedwq();
            current = bsydom(current, type);
            current = bsydry(kind, flags, current, type);
            qqypzr converted = bsydon(current, operand.sycmsn, (qqypwv)qqytdz.bvtfwh(0));
            qqypzo node = qqypxp.hbumkk((qqypxq)(qqytdz.bvtfwh(2231) | (int)flags), operand.sycmsn, operand, converted);
            result.cqlqib = node;
            return node;
        }

        /// <summary>
        /// Chooses by kind: when kind equals bvtfwh(41) the node comes from bsydti with a fixed
        /// mode, otherwise hbumkr builds it, both with the bsydpg type for bvtfwh(8).
        /// </summary>
        private static qqyqah bsydsd(qqypwo instance, qqypxm kind, qqypxq flags, qqypzr operand) {
            qqyqaz type = bsydpg((qqypwj)qqytdz.bvtfwh(8));
            if ((int)kind == qqytdz.bvtfwh(41)) {
                qqypxy mode = (qqypxy)qqytdz.bvtfwh(5);
                return bsydti((qqypxm)qqytdz.bvtfwh(2317), mode, type, operand);
            }
            return qqypxp.hbumkr((qqypxm)qqytdz.bvtfwh(27), type, operand);
        }

        private static qqypzr bsydse(qqypwo instance, qqypxm kind, qqypxq flags, qqypzr left, qqypzr right) {
            return bsydsu(left, right);
        }

        /// <summary>
        /// The node takes the left operand's type; the right operand's type plays no part in it.
        /// </summary>
        private static qqypzi bsydsf(qqypwo instance, qqypxm kind, qqypxq flags, qqypzr left, qqypzr right) {
            return qqypxp.hbumkq(kind, left.sycmsn, left, right);
        }

        /// <summary>
        /// Unlike bsydsf, the node's type is fixed to the bsydpg type for bvtfwh(9), whatever the
        /// operands' types are.
        /// </summary>
        private static qqypzi bsydsg(qqypwo instance, qqypxm kind, qqypxq flags, qqypzr left, qqypzr right) {
            return qqypxp.hbumkq(kind, bsydpg((qqypwj)qqytdz.bvtfwh(9)), left, right);
        }

        /// <summary>
        /// Takes the plain bsydsg path only when neither operand's sycmsn is a qqyqat; otherwise
        /// the node's type is qqyqbc.iwimhw applied to the bsydpg type for bvtfwh(9).
        /// </summary>
        private qqypzt bsydsh(qqypxm kind, qqypxq flags, qqypzr left, qqypzr right) {
            if (!(left.sycmsn is qqyqat) && !(right.sycmsn is qqyqat)) {
                return bsydsg(this, kind, flags, left, right);
            }
            qqyqaz baseType = bsydpg((qqypwj)qqytdz.bvtfwh(9));
            qqyqaz resultType = qqyqbc.iwimhw(baseType);
            // bsydqt gives other forms of both operands; only when neither of those has a qqyqat
            // type is a node built from them with bsydsg and passed to bsydon toward resultType.
            qqypzr unwrappedLeft = bsydqt(left);
            qqypzr unwrappedRight = bsydqt(right);
            qqypzr fallback = null;
            if (!(unwrappedLeft.sycmsn is qqyqat) && !(unwrappedRight.sycmsn is qqyqat)) {
                fallback = bsydsg(this, kind, flags, unwrappedLeft, unwrappedRight);
            }
            // The returned node holds the original operands, not the forms from bsydqt.
            qqypzi node = qqypxp.hbumkq(kind, resultType, left, right);
            if (fallback != null) {
                bsydon(fallback, resultType, (qqypwv)qqytdz.bvtfwh(1));
            }
            node.vaguom = qqytdz.bvtfwh(0) != 0;
            // OR keeps any flags the factory already set.
            node.sycmsk |= flags;
            return node;
        }

        private static qqypzr bsydsi(qqypwo instance, qqypxm kind, qqypxq flags, qqypzr left, qqypzr right) {
            return null;
        }

        private static qqypzr bsydsj(qqypwo instance, qqypxm kind, qqypxq flags, qqypzr operand) {
            qqyqaz type = bsydpg((qqypwj)qqytdz.bvtfwh(9));
            // When rrbker yields nothing, a node of kind bvtfwh(644) is built over the operand.
            // Otherwise the value's baqldg.bnxytl is compared with bvtfwh(1), and that comparison
            // becomes a new node from hbumkm.
            qqypzr constant = qqypxo.rrbker(operand);
            if (constant == null) {
                return qqypxp.hbumkr((qqypxm)qqytdz.bvtfwh(644), type, operand);
            }
            return qqypxp.hbumkm(type, qqypwt.guccgc(((qqypzq)constant).baqldg.bnxytl == qqytdz.bvtfwh(1)));
        }

        private static qqypzi bsydsk(qqypwo instance, qqypxm kind, qqypxq flags, qqypzr left, qqypzr right) {
            // Two-way choice: kind equal to bvtfwh(2212) selects mode bvtfwh(2449) and kind
            // bvtfwh(695), and any other kind selects bvtfwh(2448) and bvtfwh(369).
            bool isFirstKind = (int)kind == qqytdz.bvtfwh(2212);
            qqypxy mode = (qqypxy)(isFirstKind ? qqytdz.bvtfwh(2449) : qqytdz.bvtfwh(2448));
            kind = (qqypxm)(isFirstKind ? qqytdz.bvtfwh(695) : qqytdz.bvtfwh(369));
            return bsydth(kind, mode, bsydpg((qqypwj)qqytdz.bvtfwh(9)), left, right);
        }

        private static qqypzi bsydsl(qqypwo instance, qqypxm kind, qqypxq flags, qqypzr left, qqypzr right) {
            // Both operands go through bsydoj to the bsydpg type for bvtfwh(26) before the node is
            // built, and the node is given the converted operands.
            left = instance.bsydoj(left, bsydpg((qqypwj)qqytdz.bvtfwh(26)), (qqypwv)qqytdz.bvtfwh(0));
            right = instance.bsydoj(right, bsydpg((qqypwj)qqytdz.bvtfwh(26)), (qqypwv)qqytdz.bvtfwh(0));
            return qqypxp.hbumkq(kind, bsydpg((qqypwj)qqytdz.bvtfwh(9)), left, right);
        }

        private static qqypzr bsydsm(qqypwo instance, qqypxm kind, qqypxq flags, qqypzr left, qqypzr right) {
            // Four kinds are each rewritten to a new kind and mode before bsydth. Two of them use
            // the bsydpg type for bvtfwh(9), and two keep the left operand's type. Any other kind
            // keeps its kind, the mode bvtfwh(1) and a null type.
            qqypxy mode = (qqypxy)qqytdz.bvtfwh(1);
            qqyqaz type = null;
            if ((int)kind == qqytdz.bvtfwh(2212)) {
                mode = (qqypxy)qqytdz.bvtfwh(7);
                type = bsydpg((qqypwj)qqytdz.bvtfwh(9));
                kind = (qqypxm)qqytdz.bvtfwh(19);
            } else if ((int)kind == qqytdz.bvtfwh(35)) {
                mode = (qqypxy)qqytdz.bvtfwh(4);
                type = bsydpg((qqypwj)qqytdz.bvtfwh(9));
                kind = (qqypxm)qqytdz.bvtfwh(44);
            } else if ((int)kind == qqytdz.bvtfwh(2214)) {
                mode = (qqypxy)qqytdz.bvtfwh(6);
                type = left.sycmsn;
                kind = (qqypxm)qqytdz.bvtfwh(1256);
            } else if ((int)kind == qqytdz.bvtfwh(2210)) {
                mode = (qqypxy)qqytdz.bvtfwh(8);
                type = left.sycmsn;
                kind = (qqypxm)qqytdz.bvtfwh(2316);
            }
            return bsydth(kind, mode, type, left, right);
        }

        private static qqypzr bsydsn(qqypwo instance, qqypxm kind, qqypxq flags, qqypzr left, qqypzr right) {
            qqyqap operandType;
            // bsydtg returns the result type and, through out, the operand type.
            qqyqap resultType = bsydtg(kind, left.sycmsn, right.sycmsn, out operandType);
            qqypwj code;
            // Subtracting bvtfwh(8) means only three xjnliq values get their own code. For
            // example, xjnliq equal to bvtfwh(8) plus 1 hits case 1 and selects bvtfwh(6), and
            // every other value falls to bvtfwh(5).
            switch ((int)operandType.xjnliq - qqytdz.bvtfwh(8)) {
                case 0:
                    code = (qqypwj)qqytdz.bvtfwh(21);
                    break;
                case 1:
                    code = (qqypwj)qqytdz.bvtfwh(6);
                    break;
                case 2:
                    code = (qqypwj)qqytdz.bvtfwh(28);
                    break;
                default:
                    code = (qqypwj)qqytdz.bvtfwh(5);
                    break;
            }
            qqyqaz convertedType = bsydpg(code);
            // Both operands are converted to the same type, so bsydsr gets operands of one type.
            left = instance.bsydon(left, convertedType, (qqypwv)qqytdz.bvtfwh(0));
            right = instance.bsydon(right, convertedType, (qqypwv)qqytdz.bvtfwh(0));
            qqypzr result = instance.bsydsr(kind, flags, left, right, code);
            // This is a reference comparison: the last conversion is added only when the node's
            // type is not the same object as resultType.
            if ((object)result.sycmsn != resultType) {
                result = instance.bsydon(result, resultType, (qqypwv)qqytdz.bvtfwh(0));
            }
            return result;
        }

        private qqypzr bsydso(qqypxm kind, qqypxq flags, qqypzr left, qqypzr right) {
            // When sycmsn is a qqyqat, its woahmy is used instead, so bsydtg works on the inner
            // types.
            qqyqat leftNullable = left.sycmsn as qqyqat;
            qqyqaz leftType = leftNullable != null ? leftNullable.woahmy : left.sycmsn;
            qqyqat rightNullable = right.sycmsn as qqyqat;
            qqyqaz rightType = rightNullable != null ? rightNullable.woahmy : right.sycmsn;
            // A side whose type is a qqyqau takes the other side's xjnlio instead. If both sides
            // are qqyqau, only the left one is replaced.
            if (leftType is qqyqau) {
                leftType = rightType.xjnlio;
            } else if (rightType is qqyqau) {
                rightType = leftType.xjnlio;
            }
            qqyqap operandType;
            // The result type from bsydtg is wrapped by iwimhw, and the code picked by the same
            // switch as in bsydsn is wrapped as well.
            qqyqat resultType = qqyqbc.iwimhw(bsydtg(kind, leftType, rightType, out operandType));
            qqypwj code;
            switch ((int)operandType.xjnliq - qqytdz.bvtfwh(8)) {
                case 0:
                    code = (qqypwj)qqytdz.bvtfwh(21);
                    break;
                case 1:
                    code = (qqypwj)qqytdz.bvtfwh(6);
                    break;
                case 2:
                    code = (qqypwj)qqytdz.bvtfwh(28);
                    break;
                default:
                    code = (qqypwj)qqytdz.bvtfwh(5);
                    break;
            }
            qqyqat liftedType = qqyqbc.iwimhw(bsydpg(code));
            left = bsydon(left, liftedType, (qqypwv)qqytdz.bvtfwh(0));
            right = bsydon(right, liftedType, (qqypwv)qqytdz.bvtfwh(0));
            qqypzi node = qqypxp.hbumkq(kind, liftedType, left, right);
            node.vaguom = qqytdz.bvtfwh(0) != 0;
            node.sycmsk |= flags;
            // Reference check as in bsydsn; when the types match, the node is returned without an
            // extra conversion.
            if ((object)node.sycmsn == resultType) {
                return node;
            }
            return bsydon(node, resultType, (qqypwv)qqytdz.bvtfwh(0));
        }

        /// <summary>
        /// Maps kind by its offset from bvtfwh(2212): offsets 0 to 20 except 11, 12 and 16 get a
        /// category, and all others throw the exception from qqypvx.oiqgvz.
        /// </summary>
        private System.ValueTuple<qqypwp, qqypxq> bsydsq(qqypxm kind) {
            qqypwp category;
            // Flags start at bvtfwh(1). Offsets 6, 7 and 8 replace them with bvtfwh(2235) only
            // when ujgmko.hrkspz is set.
            qqypxq flags = (qqypxq)qqytdz.bvtfwh(1);
            switch ((int)kind - qqytdz.bvtfwh(2212)) {
                case 6:
                    if (ujgmko.hrkspz) {
                        flags = (qqypxq)qqytdz.bvtfwh(2235);
                    }
                    category = (qqypwp)qqytdz.bvtfwh(1);
                    break;
                case 7:
                    if (ujgmko.hrkspz) {
                        flags = (qqypxq)qqytdz.bvtfwh(2235);
                    }
                    category = (qqypwp)qqytdz.bvtfwh(0);
                    break;
                case 9:
                case 10:
                    // Offsets 9 and 10 first set bvtfwh(2231) and then OR in bvtfwh(2235) under
                    // the same condition, so both values can be present.
                    flags = (qqypxq)qqytdz.bvtfwh(2231);
                    if (ujgmko.hrkspz) {
                        flags = (qqypxq)((int)flags | qqytdz.bvtfwh(2235));
                    }
                    category = (qqypwp)qqytdz.bvtfwh(5);
                    break;
                case 8:
                    if (ujgmko.hrkspz) {
                        flags = (qqypxq)qqytdz.bvtfwh(2235);
                    }
                    category = (qqypwp)qqytdz.bvtfwh(5);
                    break;
                case 13:
                case 14:
                    category = (qqypwp)qqytdz.bvtfwh(8);
                    break;
                case 15:
                    category = (qqypwp)qqytdz.bvtfwh(16);
                    break;
                case 17:
                case 18:
                    category = (qqypwp)qqytdz.bvtfwh(6);
                    break;
                case 19:
                case 20:
                    category = (qqypwp)qqytdz.bvtfwh(9);
                    break;
                case 2:
                case 3:
                case 4:
                case 5:
                    category = (qqypwp)qqytdz.bvtfwh(4);
                    break;
                case 0:
                case 1:
                    category = (qqypwp)qqytdz.bvtfwh(7);
                    break;
                default:
                    throw qqypvx.oiqgvz();
            }
            return new System.ValueTuple<qqypwp, qqypxq>(category, flags);
        }

        private qqypzt bsydsr(qqypxm kind, qqypxq flags, qqypzr left, qqypzr right, qqypwj code) {
            qqyqaz operandType = bsydpg(code);
            // Kind bvtfwh(41) goes to bsydss with only the left operand and the code, so right is
            // not used on that path.
            if ((int)kind == qqytdz.bvtfwh(41)) {
                return bsydss(flags, left, code);
            }
            // For other kinds, qqypxn.exiwsy decides whether the node gets the bsydpg type for
            // bvtfwh(9) or the type for code.
            qqyqaz resultType = qqypxn.exiwsy(kind) ? bsydpg((qqypwj)qqytdz.bvtfwh(9)) : operandType;
            qqypzt node = qqypxp.hbumks(kind, resultType, left, right);
            node.sycmsk |= flags;
            return node;
        }

        private qqypzt bsydss(qqypxq flags, qqypzr operand, qqypwj code) {
            // Code bvtfwh(28) ends in the exception built by bsydpv for the operand.
            if ((int)code == qqytdz.bvtfwh(28)) {
                throw bsydpv(operand, null);
            }
            // Code bvtfwh(21) with an operand whose xjnliq equals bvtfwh(8) first converts the
            // operand through bsydof to the bsydpg type for bvtfwh(6).
            if ((int)code == qqytdz.bvtfwh(21) && (int)operand.sycmsn.xjnliq == qqytdz.bvtfwh(8)) {
                operand = bsydof(operand, bsydpg((qqypwj)qqytdz.bvtfwh(6)), (qqypwv)qqytdz.bvtfwh(0));
            }
            qqypzt node = qqypxp.hbumkv(flags, operand);
            return node;
        }
    }
}

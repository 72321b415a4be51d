/*
 * Builds result nodes for references resolved against a symbol, validates argument lists, and
 * reports operand-type diagnostics. mqivsp checks the name and the argument chain (mqivsq), binds
 * through mqivso, then hands off to mqivsk or mqivsi depending on node.ptmdcr. Both of those
 * resolve the operand through mqivta, write the resolved operand back into node.xlofnv, create the
 * node through the mqivrw() factory, and set flag bits in lnpaqc. mqivss unwraps yexofp wrappers
 * through mqivst before it compares operand types.
 */
using System;

namespace IronXL.Extensions
{
    internal sealed partial class yexoas
    {
        private yexoen mqivsi(yexohf reference, yexoew scope, yexofh node, yexoce options)
        {
            bool isResolved, isConstant;
            yexoew operand = node.xlofnv;
            // The type is captured before mqivta can replace operand, so mqivte at the end
            // receives the type of the operand as it was passed in.
            yexogo operandType = operand != null ? operand.xxdtgz : null;
            // reference is passed by ref, so mqivsy may swap it before mqivta and before the
            // result type is computed.
            mqivsy(((uint)((int)(uint)options & yexryu.qobowp(24)) > (uint)yexryu.qobowp(1)), ref reference, operand);
            operand = mqivta(reference, operand, out isResolved, out isConstant);
            node.xlofnv = operand;
            yexogo resultType;
            // This test needs every bit of the qobowp(37) mask to be set; a partial match still
            // takes the fvevge path.
            if (((int)(uint)options & yexryu.qobowp(37)) != yexryu.qobowp(37))
                resultType = mqivrv().fvevge(reference.zvj().yeyiot, reference.zvh(), reference.lkfyyi);
            else
                resultType = ((yexogy)reference).lvwtde;
            yexoen result = mqivrw().nbnigu((yexoby)yexryu.qobowp(1), resultType, scope, node, reference);
            // tfkkge runs only when mqivta reported the operand as not constant.
            if (!isConstant)
                result.tfkkge();
            // When lnpaqd is false, the result returns with no extra flags and without mqivte.
            if (!result.lnpaqd)
                return result;
            // Both bits must be present; either one alone adds nothing.
            if ((((int)(uint)options & yexryu.qobowp(3)) != 0) && (((int)(uint)options & yexryu.qobowp(35)) != 0))
                result.lnpaqc |= (yexoby)yexryu.qobowp(3501);
            // The qobowp(24) bit takes precedence, so the qobowp(31) flag is added only when that
            // bit is clear, resolution succeeded and the operand is non-null.
            if (((int)(uint)options & yexryu.qobowp(24)) != 0)
                result.lnpaqc |= (yexoby)yexryu.qobowp(24);
            else if (isResolved && (operand != null))
                result.lnpaqc |= (yexoby)yexryu.qobowp(31);
            mqivte(result, operandType);
            return result;
        }

        /// <summary>
        /// original is kept only when options lacks the qobowp(24) bit. It feeds both nbnigz calls,
        /// the access check and mqivte. Every branch below calls mqivta, so isResolved and
        /// isConstant are always assigned.
        /// </summary>
        internal yexoew mqivsk(yexoew operand, yexohb reference, yexoar options, yexoew qualifier, yexogb errorNode, yexofh node)
        {
            yexoew original = (((int)options & yexryu.qobowp(24)) == 0) ? operand : null;
            bool isResolved, isConstant;
            yexoha primary, secondary;
            mqivsz(((uint)((int)options & yexryu.qobowp(24)) > (uint)yexryu.qobowp(1)), reference, operand, out primary, out secondary);
            // primary wins unless secondary is also present, has a different zvh(), and dfytqp
            // rejects the pair. Example: both present, zvh() values differ, dfytqp returns false,
            // so secondary is used. With neither present, reference is used.
            if ((bool)(yexogy)primary && !((bool)(yexogy)secondary && ((object)secondary.zvh() != (object)primary.zvh()) && !mqivrr().dfytqp(primary.zvh(), secondary.zvh())))
                operand = mqivta(primary, operand, out isResolved, out isConstant);
            else if ((bool)(yexogy)secondary)
                operand = mqivta(secondary, operand, out isResolved, out isConstant);
            else
                operand = mqivta(reference, operand, out isResolved, out isConstant);
            node.xlofnv = operand;
            yexogo type = mqivrv().fvevgd(reference.zvk().yeyiot, reference.zvh());
            // Fast path: a non-null operand whose lnpaqd is false gets a node with null primary
            // and secondary. It is marked with qmhhvq and skips every check and flag below.
            if ((operand != null) && (!operand.lnpaqd))
            {
                yexofl simple = mqivrw().nbnigz(type, original, qualifier, node, reference, null, null);
                if (!isConstant)
                    simple.tfkkge();
                simple.qmhhvq();
                return simple;
            }
            // Checks run only when the qobowp(0) bit is set. In each failing branch a supplied
            // errorNode makes the method return nbnija(errorNode) instead of reporting through
            // jfareb.shjtnl.
            if (((int)options & yexryu.qobowp(0)) != 0)
            {
                if (!(bool)(yexogy)primary)
                {
                    if (errorNode != null)
                        return mqivrw().nbnija(errorNode);
                    jfareb.shjtnl((yexohk)yexryu.qobowp(746), (yexohr)(yexogy)reference);
                }
                else if ((((int)options & yexryu.qobowp(24)) != 0) && primary.zvj().yeyipe)
                {
                    if (errorNode != null)
                        return mqivrw().nbnija(errorNode);
                    jfareb.shjtnl((yexohk)yexryu.qobowp(3505), (yexohq)(yexogy)reference);
                }
                else
                {
                    yexogo originalType = null;
                    if (original != null)
                        originalType = original.xxdtgz;
                    // An access value equal to qobowp(3) passes. qobowp(0) reports code 3506 with
                    // the reference, the original type and mqivts(). Any other value reports 3285.
                    yexoct access = jfareb.mrsurq(primary.zvj(), primary.zvh(), mqivts(), originalType);
                    if ((int)access != yexryu.qobowp(3))
                    {
                        if (errorNode != null)
                            return mqivrw().nbnija(errorNode);
                        if ((int)access == yexryu.qobowp(0))
                            jfareb.shjtnl((yexohk)yexryu.qobowp(3506), (yexohq)(yexogy)reference, (yexohq)originalType, (yexohq)(yexods)mqivts());
                        else
                            jfareb.shjtnl((yexohk)yexryu.qobowp(3285), (yexohr)(yexogy)reference);
                    }
                }
            }
            // After a report through jfareb, execution still reaches here and builds the full node
            // with primary and secondary.
            yexofl result = mqivrw().nbnigz(type, original, qualifier, node, reference, primary, secondary);
            if (!isConstant)
                result.tfkkge();
            if ((yexryu.qobowp(24) & (int)options) != 0)
                result.lnpaqc |= (yexoby)yexryu.qobowp(24);
            else if (isResolved && (operand != null))
                result.lnpaqc |= (yexoby)yexryu.qobowp(31);
            // mqivte is skipped when xlofnu is null.
            if (result.xlofnu != null)
                mqivte(result, original != null ? original.xxdtgz : null);
            // The qobowp(1176) flag needs both a secondary that converts to true and mqivtc
            // accepting the operand stored under hbrosv.
            if ((bool)(yexogy)secondary && mqivtc(result.hbrosv.xlofnv))
                result.lnpaqc |= (yexoby)yexryu.qobowp(1176);
            // The qobowp(1142) flag marks every result built while an errorNode was supplied.
            if (errorNode != null)
                result.lnpaqc |= (yexoby)yexryu.qobowp(1142);
            return result;
        }

        /// <summary>
        /// The operand is converted to targetType through mqivql unless its own type passes pgfgpm
        /// and its pgfgqo element converts to elementType under mqivqd. The element taken by mqivqq
        /// goes through mqivsn, and that inner node is wrapped by mqivqr into xlofnt.
        /// </summary>
        private yexoen mqivsm(yexoew operand, yexogo targetType, yexohe symbol)
        {
            yexogo elementType = targetType.pgfgqo();
            if (!operand.xxdtgz.pgfgpm() || !mqivqd(operand.xxdtgz.pgfgqo(), elementType, (yexoaz)yexryu.qobowp(0)))
                operand = mqivql(operand, targetType);
            yexogo resultType = mqivrv().fvevgd(symbol.zvj().yeyiot, symbol.zvh());
            // This forces the result type to satisfy pgfgpm by wrapping it with fvevex when it
            // does not.
            if (!resultType.pgfgpm())
                resultType = mqivrv().fvevex(resultType);
            yexoew element = mqivqq(operand, elementType);
            yexoen inner = mqivsn(element, elementType, symbol);
            yexofh reference = mqivrw().nbnihc(null, symbol);
            yexoen result = mqivrw().nbnigu((yexoby)yexryu.qobowp(1), resultType, operand, reference, null);
            result.xlofns = new yexohf(symbol);
            result.xlofnt = mqivqr(inner, resultType, (yexoaz)yexryu.qobowp(1));
            // This overwrites the yexohf assigned above, so the returned node carries this cast
            // value in xlofns.
            result.xlofns = (yexock)yexryu.qobowp(0);
            return result;
        }

        /// <summary>
        /// The operand is converted through mqivql. The result type from the symbol goes to mqivtq
        /// before the node is built, and mqivte gets the symbol's zvh() rather than the operand's
        /// type.
        /// </summary>
        private yexoen mqivsn(yexoew operand, yexogo targetType, yexohe symbol)
        {
            yexogo resultType = mqivrv().fvevgd(symbol.zvj().yeyiot, symbol.zvh());
            mqivtq(resultType);
            yexofh reference = mqivrw().nbnihc(null, symbol);
            yexoen result = mqivrw().nbnigu((yexoby)yexryu.qobowp(1), resultType, mqivql(operand, targetType), reference, null);
            result.xlofns = new yexohf(symbol);
            mqivte(result, symbol.zvh());
            return result;
        }

        /// <summary>
        /// arity comes from mqivty. A null name and a chain rejected by mqivsq both yield a node
        /// typed by fvevfh and marked with qmhhvq. A failed mqivso returns null with no node at
        /// all.
        /// </summary>
        internal yexoew mqivsp(yexoar options, yexofh node, yexoew operand)
        {
            bool hasArguments;
            int arity = mqivty(operand, out hasArguments);
            yexoaj name = node.Name;
            if (name == null)
            {
                yexoen invalid = mqivrw().nbnigu((yexoby)yexryu.qobowp(1), mqivrv().fvevfh(), operand, node, null);
                invalid.qmhhvq();
                return invalid;
            }
            bool sawRange;
            if (!mqivsq(operand, out sawRange))
            {
                yexoen invalid = mqivrw().nbnigu((yexoby)yexryu.qobowp(1), mqivrv().fvevfh(), operand, node, null);
                invalid.qmhhvq();
                return invalid;
            }
            yexoas.opmtqf binding;
            if (!mqivso(out binding, options, node, ref operand, arity, yexryu.qobowp(1) != 0, sawRange))
                return null;
            yexohe symbol = binding.cagktk();
            yexoew result;
            // In the mqivsk branch, & binds tighter than |, so only the node's qobowp(24) bit is
            // merged into options. errorNode is null there, so failures are reported rather than
            // turned into nbnija nodes. The other branch passes the node's whole lnpaqc as
            // options.
            if ((int)node.ptmdcr == yexryu.qobowp(29))
                result = mqivsk(node.xlofnv, new yexohb((yexogy)symbol), (yexoar)((int)options | (int)((yexoew)node).lnpaqc & yexryu.qobowp(24)), operand, null, node);
            else
                result = mqivsi(new yexohf(symbol), operand, node, (yexoce)((yexoew)node).lnpaqc);
            return result;
        }

        /// <summary>
        /// Walks a right-nested chain of yexoff pairs: voitqg is the item and voitqh is the rest,
        /// and a non-yexoff rest is the final item. Example: pair(a, pair(b, c)) visits a, b, c.
        /// The walk stops with code 3508 at a non-yexofk item reached while sawRange is set.
        /// </summary>
        private bool mqivsq(yexoew operand, out bool sawRange)
        {
            sawRange = yexryu.qobowp(1) != 0;
            yexoew rest = operand;
            while (rest != null)
            {
                yexoew item;
                yexoff pair = rest as yexoff;
                if (pair != null)
                {
                    item = pair.voitqg;
                    rest = pair.voitqh;
                }
                else
                {
                    item = rest;
                    rest = null;
                }
                if (item is yexofk)
                {
                    sawRange = yexryu.qobowp(0) != 0;
                }
                else if (sawRange)
                {
                    mqivrt().shjtnl((yexohk)yexryu.qobowp(3508), Array.Empty<yexohq>());
                    return yexryu.qobowp(1) != 0;
                }
            }
            return yexryu.qobowp(0) != 0;
        }

        /// <summary>
        /// Passes a null type, so mqivss falls back to the mqivrx type.
        /// </summary>
        private yexoey mqivsr(yexobu kind, yexoew left, yexoew right)
        {
            return mqivss(kind, left, right, null);
        }

        private yexoey mqivss(yexobu kind, yexoew left, yexoew right, yexogo type)
        {
            // name is read before unwrapping, so it comes from the outer wrapper.
            string name = left.lnpaqc;
            left = mqivst(left);
            // right is unwrapped only when left is non-null after unwrapping; otherwise it reaches
            // nbniii as passed.
            if (left != null)
            {
                if (right != null)
                {
                    right = mqivst(right);
                    // Code 38 needs both types present and both failing pgfgpi. Code 633 covers a
                    // lone left operand.
                    if ((left.xxdtgz != null) && (!left.xxdtgz.pgfgpi()) && (right.xxdtgz != null) && (!right.xxdtgz.pgfgpi()))
                        jfareb.shjtnl((yexohk)yexryu.qobowp(38), (yexohq)name, (yexohq)left.xxdtgz, (yexohq)right.xxdtgz);
                }
                else if ((left.xxdtgz != null) && (!left.xxdtgz.pgfgpi()))
                {
                    jfareb.shjtnl((yexohk)yexryu.qobowp(633), (yexohq)name, (yexohq)left.xxdtgz);
                }
            }
            if (type == null)
                type = mqivrx((yexoan)(uint)yexryu.qobowp(34));
            yexoey result = mqivrw().nbniii(kind, type, left, right);
            result.qmhhvq();
            return result;
        }

        /// <summary>
        /// Follows peyang through nested yexofp wrappers and stops at a non-wrapper, or at a
        /// wrapper whose peyang is null, which is returned itself. Example: wrapper(wrapper(x))
        /// gives x. A null operand returns null.
        /// </summary>
        private yexoew mqivst(yexoew operand)
        {
            yexofp wrapper;
            while ((wrapper = operand as yexofp) != null)
            {
                yexoew inner = wrapper.peyang;
                if (inner == null)
                    break;
                operand = inner;
            }
            return operand;
        }

        private static yexohk mqivsu(yexobr kind)
        {
            switch (kind)
            {
                // An unlisted kind calls mqivrq and then falls back to the same code 619 as
                // wmyeaw.
                default:
                    mqivrq(yexryt.qobowp(250945));
                    return (yexohk)yexryu.qobowp(619);
                case yexobr.wmyeaw:
                    return (yexohk)yexryu.qobowp(619);
                case yexobr.wmyeax:
                    return (yexohk)yexryu.qobowp(3509);
                case yexobr.wmyeay:
                    return (yexohk)yexryu.qobowp(3082);
            }
        }

        private void mqivsv(yexofl node)
        {
            // hbrosv is converted to bool here, so the yeyipe check runs only when that conversion
            // yields true.
            bool hasTarget = node.hbrosv;
            if (hasTarget && node.hbrosv.zvj().yeyipe)
            {
                jfareb.shjtnl((yexohk)yexryu.qobowp(3505), (yexohq)(yexogy)node.hbrosv);
                return;
            }
            yexogo type = null;
            if (node.hbrosv != null)
                type = node.hbrosv.xxdtgz;
            // hbrosv is passed as both the first and second argument. type stays null when hbrosv
            // is null.
            mqivsw(node.hbrosv, node.hbrosv, type);
        }
    }
}

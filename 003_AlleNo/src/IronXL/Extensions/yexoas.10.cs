/*
 * Holds private helpers of the partial class yexoas. They classify an operator kind into a
 * category and flags, check its operands against a target area, gather two areas into a buffer,
 * and build and log a node through mqivrw(). mqivvy and mqivwh both switch on the kind minus the
 * same yexryu.qobowp(11) offset, so their case numbers refer to the same kinds. mqivvw and mqivvx
 * return null whatever the arguments.
 */
namespace IronXL.Extensions
{
    internal sealed partial class yexoas
    {
        private yexoew mqivvw(yexobu kind, yexoby flags, yexoew left, yexoew right)
        {
            return null;
        }

        private yexoew mqivvx(yexobu kind, yexoby flags, yexoew left, yexoew right)
        {
            return null;
        }

        /// <summary>
        /// The flags out-parameter is assigned before the switch, so cases that only set category
        /// still leave flags defined. Each case that ORs in the qobowp(2082) bits does so only
        /// while qmiana.ojnxpm is set.
        /// </summary>
        private bool mqivvy(yexobu kind, out yexoat category, out yexoby flags)
        {
            flags = (yexoby)yexryu.qobowp(1);
            // Case numbers are relative to the qobowp(11) offset. A kind outside every listed case
            // falls to default.
            switch ((int)kind - yexryu.qobowp(11))
            {
                case 6:
                    if (qmiana.ojnxpm)
                    {
                        flags = (yexoby)((int)flags | yexryu.qobowp(2082));
                    }
                    category = (yexoat)yexryu.qobowp(1);
                    return yexryu.qobowp(0) != 0;
                case 7:
                    if (qmiana.ojnxpm)
                    {
                        flags = (yexoby)((int)flags | yexryu.qobowp(2082));
                    }
                    category = (yexoat)yexryu.qobowp(0);
                    return yexryu.qobowp(0) != 0;
                case 9:
                case 10:
                    // Cases 9 and 10 add the qobowp(1170) bits before the shared qmiana.ojnxpm
                    // bits, so they can carry both groups.
                    flags = (yexoby)((int)flags | yexryu.qobowp(1170));
                    if (qmiana.ojnxpm)
                    {
                        flags = (yexoby)((int)flags | yexryu.qobowp(2082));
                    }
                    category = (yexoat)yexryu.qobowp(3);
                    return yexryu.qobowp(0) != 0;
                case 8:
                    if (qmiana.ojnxpm)
                    {
                        flags = (yexoby)((int)flags | yexryu.qobowp(2082));
                    }
                    category = (yexoat)yexryu.qobowp(3);
                    return yexryu.qobowp(0) != 0;
                case 13:
                case 14:
                    category = (yexoat)yexryu.qobowp(9);
                    return yexryu.qobowp(0) != 0;
                case 15:
                    category = (yexoat)yexryu.qobowp(8);
                    return yexryu.qobowp(0) != 0;
                case 17:
                case 18:
                    category = (yexoat)yexryu.qobowp(4);
                    return yexryu.qobowp(0) != 0;
                case 19:
                case 20:
                    category = (yexoat)yexryu.qobowp(12);
                    return yexryu.qobowp(0) != 0;
                case 2:
                case 3:
                case 4:
                case 5:
                    category = (yexoat)yexryu.qobowp(2);
                    return yexryu.qobowp(0) != 0;
                case 0:
                case 1:
                    category = (yexoat)yexryu.qobowp(5);
                    return yexryu.qobowp(0) != 0;
                // Unmatched kinds pass a value from yexryt.qobowp to mqivrq. They still assign a
                // category and return a different constant from every listed case, so the caller
                // can tell them apart.
                default:
                    mqivrq(yexryt.qobowp(248778));
                    category = (yexoat)yexryu.qobowp(1);
                    return yexryu.qobowp(1) != 0;
            }
        }

        private yexoes mqivwc(yexoew left, yexoew right)
        {
            return mqivrw().nbniht(left, right);
        }

        private yexoey mqivwd(yexobu kind, yexoew left, yexoew right)
        {
            // mqivpx receives whether left is non-null before left.lnpaqc and left.xxdtgz are
            // dereferenced below.
            mqivpx(left != null);
            string text = left.lnpaqc;
            // The logged message differs by whether a right operand exists. With right, a larger
            // argument array also carries right.xxdtgz.
            if (right != null)
            {
                yexohw log = mqivrt();
                int messageId = yexryu.qobowp(1652);
                yexohq[] args = new yexohq[yexryu.qobowp(4)];
                args[yexryu.qobowp(1)] = (yexohq)text;
                args[yexryu.qobowp(0)] = (yexohq)left.xxdtgz;
                args[yexryu.qobowp(3)] = (yexohq)right.xxdtgz;
                log.shjtnl((yexohk)messageId, args);
            }
            else
            {
                yexohw log = mqivrt();
                int messageId = yexryu.qobowp(697);
                yexohq[] args = new yexohq[yexryu.qobowp(3)];
                args[yexryu.qobowp(1)] = (yexohq)text;
                args[yexryu.qobowp(0)] = (yexohq)left.xxdtgz;
                log.shjtnl((yexohk)messageId, args);
            }
            // The node is built with null in its second argument and gets qmhhvq called on it
            // before being returned.
            yexoey result = mqivrw().nbniii(kind, null, left, right);
            result.qmhhvq();
            return result;
        }

        /// <summary>
        /// The areas array must have room for two entries, because the second write indexes by the
        /// running count.
        /// </summary>
        private int mqivwg(yexogo first, yexogo second, yexogb[] areas)
        {
            int count = yexryu.qobowp(1);
            areas[yexryu.qobowp(1)] = mqivwf(first);
            if (areas[yexryu.qobowp(1)] != null)
            {
                count += yexryu.qobowp(0);
            }
            // The second result is written at the current count rather than a fixed slot, so a
            // null first result lets it take the first position.
            areas[count] = mqivwf(second);
            if (areas[count] != null)
            {
                count += yexryu.qobowp(0);
            }
            // When the count matches qobowp(3) and both leading slots hold the same object
            // reference, the count is replaced by qobowp(0).
            if (count == yexryu.qobowp(3) && (object)areas[yexryu.qobowp(1)] == (object)areas[yexryu.qobowp(0)])
            {
                count = yexryu.qobowp(0);
            }
            return count;
        }

        /// <summary>
        /// The method returns early with the qobowp(1) result if either operand or the target
        /// resolved from sheet.yeyiot and area fails pgfgrl. Only after that does the kind decide
        /// the remaining check.
        /// </summary>
        private bool mqivwh(yexobu kind, yexodf sheet, yexogb area, yexogp operands)
        {
            if (!operands[yexryu.qobowp(1)].pgfgrl())
            {
                return yexryu.qobowp(1) != 0;
            }
            if (!operands[yexryu.qobowp(0)].pgfgrl())
            {
                return yexryu.qobowp(1) != 0;
            }
            yexogo target = mqivrv().fvevgd(sheet.yeyiot, area);
            if (!target.pgfgrl())
            {
                return yexryu.qobowp(1) != 0;
            }
            switch ((int)kind - yexryu.qobowp(11))
            {
                // The first group of kinds also requires both operand entries to be the same
                // object reference, in addition to the pgfgre test on the target.
                case 0:
                case 1:
                    if (!target.pgfgre((yexoan)(uint)yexryu.qobowp(12)))
                    {
                        return yexryu.qobowp(1) != 0;
                    }
                    if ((object)operands[yexryu.qobowp(1)] != (object)operands[yexryu.qobowp(0)])
                    {
                        return yexryu.qobowp(1) != 0;
                    }
                    return yexryu.qobowp(0) != 0;
                case 2:
                case 3:
                case 4:
                case 5:
                    if (!target.pgfgre((yexoan)(uint)yexryu.qobowp(12)))
                    {
                        return yexryu.qobowp(1) != 0;
                    }
                    return yexryu.qobowp(0) != 0;
                // Kinds outside these groups pass whenever the operands and the target passed
                // pgfgrl.
                default:
                    return yexryu.qobowp(0) != 0;
            }
        }
    }
}

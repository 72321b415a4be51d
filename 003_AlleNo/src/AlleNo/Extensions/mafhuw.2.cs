/*
 * Static and instance helpers on the partial struct mafhuw that test, inspect and build expression
 * nodes. They cover a flag test on an item and a search of entries by two flags and two
 * reference-equal lookups. A range test sorts a value and a target by kind code into floating,
 * unsigned and signed branches. Others count nesting depth along a chain of nodes, strip wrapper
 * nodes, and build call-based nodes through mafhvx factories. Boolean results come from comparing
 * maflmq.lhgaqa table values with zero, so each outcome depends on the table entry chosen.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal partial struct mafhuw
    {
        /// <summary>
        /// Returns the lhgaqa(1)-based result without consulting the item when dqmudx is set and
        /// dqmuej is clear. Otherwise it calls ieiinf() only if evaluate is true, falling back to
        /// the lhgaqa(0)-based result.
        /// </summary>
        public static bool pqbyxv(mafhwv item, bool evaluate)
        {
            if (item.dqmudx && !item.dqmuej)
            {
                return maflmq.lhgaqa(1) != 0;
            }
            if (evaluate)
            {
                return item.ieiinf();
            }
            return maflmq.lhgaqa(0) != 0;
        }

        /// <summary>
        /// An entry matches only when both flags equal the arguments and both egeuvt() and egeuvv()
        /// return the very same objects, compared by reference, so equal but distinct instances
        /// never match. The first match returns the lhgaqa(0)-based result. An empty list, or one
        /// with no match, gives the lhgaqa(1)-based result.
        /// </summary>
        private static bool pqbyxw(List<mafhvi> entries, mafhww expectedKind, mafhyx expectedType, bool firstFlag, bool secondFlag)
        {
            foreach (mafhvi entry in entries)
            {
                if (entry.ydkusn != firstFlag)
                {
                    continue;
                }
                if (entry.ydkuso != secondFlag)
                {
                    continue;
                }
                if (!object.ReferenceEquals(entry.ydkusm.egeuvt(), expectedType))
                {
                    continue;
                }
                if (!object.ReferenceEquals(entry.ydkusm.egeuvv(), expectedKind))
                {
                    continue;
                }
                return maflmq.lhgaqa(0) != 0;
            }
            return maflmq.lhgaqa(1) != 0;
        }

        private static bool pqbyxx(mafhxy value, mafhzh targetType)
        {
            // Delegates to pqbyxy with checkExtended set from the lhgaqa(1) table entry.
            return mafhuw.pqbyxy(value, targetType, maflmq.lhgaqa(1) != 0);
        }

        /// <summary>
        /// Kind codes above the lhgaqa(8) bound are extended kinds. Without checkExtended they are
        /// rejected at once, and with it they are rejected only above the lhgaqa(22) bound. After
        /// this guard an extended target always gives the lhgaqa(0) result. An extended source is
        /// tested as a double, a source equal to the bound as an unsigned value, and any other
        /// source as a signed value.
        /// </summary>
        private static bool pqbyxy(mafhxy value, mafhzh targetType, bool checkExtended)
        {
            mafhvz sourceKind = value.rtnivk.vtqkkb;
            mafhvz targetKind = targetType.vtqkkb;
            if ((int)sourceKind > maflmq.lhgaqa(8) || (int)targetKind > maflmq.lhgaqa(8))
            {
                if (!checkExtended)
                {
                    return maflmq.lhgaqa(1) != 0;
                }
                if ((int)sourceKind > maflmq.lhgaqa(22) || (int)targetKind > maflmq.lhgaqa(22))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }
            if ((int)targetKind > maflmq.lhgaqa(8))
            {
                return maflmq.lhgaqa(0) != 0;
            }
            if ((int)sourceKind > maflmq.lhgaqa(8))
            {
                double number = value.dakmmt.powetu;
                // The switch index is the target code minus lhgaqa(0). Only indexes 0 through 7
                // have range tests, and any other index falls through to the rejecting result at
                // the end.
                switch ((int)targetKind - maflmq.lhgaqa(0))
                {
                    case 0:
                        // Each case accepts only values strictly inside its two bounds. A value
                        // equal to either bound is rejected.
                        if (number > maflmq.lhgaqd(3222) && number < maflmq.lhgaqd(3223))
                        {
                            return maflmq.lhgaqa(0) != 0;
                        }
                        break;
                    case 1:
                        if (number > maflmq.lhgaqd(3224) && number < maflmq.lhgaqd(3225))
                        {
                            return maflmq.lhgaqa(0) != 0;
                        }
                        break;
                    case 2:
                        if (number > pqbyvf(maflmq.lhgaqb(127)) && number < pqbyvf((uint)maflmq.lhgaqa(2217)))
                        {
                            return maflmq.lhgaqa(0) != 0;
                        }
                        break;
                    case 3:
                        if (number > maflmq.lhgaqd(120) && number < maflmq.lhgaqd(3227))
                        {
                            return maflmq.lhgaqa(0) != 0;
                        }
                        break;
                    case 4:
                        if (number > maflmq.lhgaqd(120) && number < maflmq.lhgaqd(14))
                        {
                            return maflmq.lhgaqa(0) != 0;
                        }
                        break;
                    case 5:
                        if (number > maflmq.lhgaqd(120) && number < pqbyvf(maflmq.lhgaqb(4)))
                        {
                            return maflmq.lhgaqa(0) != 0;
                        }
                        break;
                    case 6:
                        // Unlike the other cases, this lower bound is inclusive.
                        if (number >= maflmq.lhgaqd(3226) && number < maflmq.lhgaqd(3221))
                        {
                            return maflmq.lhgaqa(0) != 0;
                        }
                        break;
                    case 7:
                        if (number > maflmq.lhgaqd(120) && number < maflmq.lhgaqd(3228))
                        {
                            return maflmq.lhgaqa(0) != 0;
                        }
                        break;
                }
                return maflmq.lhgaqa(1) != 0;
            }
            if ((int)sourceKind == maflmq.lhgaqa(8))
            {
                // Each case compares dakmmu against an upper limit only, because the value is
                // unsigned and has no lower bound to test.
                ulong unsignedValue = value.dakmmu;
                switch ((int)targetKind - maflmq.lhgaqa(0))
                {
                    case 0:
                        if (unsignedValue > (ulong)maflmq.lhgaqa(355))
                        {
                            return maflmq.lhgaqa(1) != 0;
                        }
                        return maflmq.lhgaqa(0) != 0;
                    case 1:
                        if (unsignedValue > (ulong)maflmq.lhgaqa(3061))
                        {
                            return maflmq.lhgaqa(1) != 0;
                        }
                        return maflmq.lhgaqa(0) != 0;
                    case 2:
                        if (unsignedValue > (ulong)maflmq.lhgaqa(1120))
                        {
                            return maflmq.lhgaqa(1) != 0;
                        }
                        return maflmq.lhgaqa(0) != 0;
                    case 3:
                        if (unsignedValue > (ulong)maflmq.lhgaqa(873))
                        {
                            return maflmq.lhgaqa(1) != 0;
                        }
                        return maflmq.lhgaqa(0) != 0;
                    case 4:
                        if (unsignedValue > (ulong)maflmq.lhgaqa(1123))
                        {
                            return maflmq.lhgaqa(1) != 0;
                        }
                        return maflmq.lhgaqa(0) != 0;
                    case 5:
                        // The literal 4294967295 is the largest 32-bit unsigned value.
                        if (unsignedValue > 4294967295ul)
                        {
                            return maflmq.lhgaqa(1) != 0;
                        }
                        return maflmq.lhgaqa(0) != 0;
                    case 6:
                        if (unsignedValue > (ulong)maflmq.lhgaqb(101))
                        {
                            return maflmq.lhgaqa(1) != 0;
                        }
                        return maflmq.lhgaqa(0) != 0;
                    case 7:
                        // Index 7 accepts every unsigned value with no limit check.
                        return maflmq.lhgaqa(0) != 0;
                    default:
                        return maflmq.lhgaqa(1) != 0;
                }
            }
            // Signed sources are checked against a lower and an upper limit for most targets.
            long signedValue = value.dakmmv;
            switch ((int)targetKind - maflmq.lhgaqa(0))
            {
                case 0:
                    if (signedValue < maflmq.lhgaqa(405) || signedValue > maflmq.lhgaqa(355))
                    {
                        return maflmq.lhgaqa(1) != 0;
                    }
                    return maflmq.lhgaqa(0) != 0;
                case 1:
                    if (signedValue < maflmq.lhgaqa(3678) || signedValue > maflmq.lhgaqa(3061))
                    {
                        return maflmq.lhgaqa(1) != 0;
                    }
                    return maflmq.lhgaqa(0) != 0;
                case 2:
                    if (signedValue < pqbyvf(maflmq.lhgaqa(2217)) || signedValue > pqbyvf(maflmq.lhgaqa(1120)))
                    {
                        return maflmq.lhgaqa(1) != 0;
                    }
                    return maflmq.lhgaqa(0) != 0;
                case 3:
                    if (signedValue < maflmq.lhgaqa(1) || signedValue > maflmq.lhgaqa(873))
                    {
                        return maflmq.lhgaqa(1) != 0;
                    }
                    return maflmq.lhgaqa(0) != 0;
                case 4:
                    if (signedValue < maflmq.lhgaqa(1) || signedValue > maflmq.lhgaqa(1123))
                    {
                        return maflmq.lhgaqa(1) != 0;
                    }
                    return maflmq.lhgaqa(0) != 0;
                case 5:
                    if (signedValue < maflmq.lhgaqa(1) || signedValue > pqbyvf(4294967295L))
                    {
                        return maflmq.lhgaqa(1) != 0;
                    }
                    return maflmq.lhgaqa(0) != 0;
                case 6:
                    // Index 6 accepts every signed value.
                    return maflmq.lhgaqa(0) != 0;
                case 7:
                    // Index 7 checks only the lower limit.
                    if (signedValue < maflmq.lhgaqa(1))
                    {
                        return maflmq.lhgaqa(1) != 0;
                    }
                    return maflmq.lhgaqa(0) != 0;
                default:
                    return maflmq.lhgaqa(1) != 0;
            }
        }

        private static mafhun pqbyxz(mafhvu operation)
        {
            // The operation code, offset by lhgaqa(305), indexes the static argfbn array. A code
            // below the offset, or past the array's end, throws IndexOutOfRangeException before
            // wdvkfb runs.
            return mafhum.wdvkfb(mafhuw.argfbn[(int)operation - maflmq.lhgaqa(305)]);
        }

        private static void pqbyya(mafhzh type)
        {
            // The || short-circuits, so wfmgqt() is never called on a null type. Both a null type
            // and a type for which wfmgqt() is true throw the exception built by mafiag.vkmfff.
            if (type == null || type.wfmgqt())
            {
                throw mafiag.vkmfff((mafhzw)maflmq.lhgaqa(4295), Array.Empty<mafiac>());
            }
        }

        private mafhwq hjkaqw
        {
            get
            {
                return this.hjkaqv.rjekhi;
            }
        }

        private static mafhyn pqbyyb(mafhxz expression)
        {
            return mafhvx.coeacm(expression);
        }

        private static mafhxp pqbyyc(mafhxz left, mafhxz right)
        {
            return mafhvx.coeack(left, right);
        }

        /// <summary>
        /// Follows rinumy links while each node is a mafhyg, adding lhgaqa(0) per node visited. The
        /// first non-mafhyg node is still counted before the walk stops. A null expression returns
        /// the lhgaqa(1) start value unchanged.
        /// </summary>
        internal static int pqbyyd(mafhxz expression)
        {
            int depth = maflmq.lhgaqa(1);
            mafhxz current = expression;
            while (current != null)
            {
                mafhyg nested = current as mafhyg;
                if (nested == null)
                {
                    current = null;
                }
                else
                {
                    current = nested.rinumy;
                }
                depth += maflmq.lhgaqa(0);
            }
            return depth;
        }

        private static mafhxz pqbyyf(mafhxz expression)
        {
            mafhxs wrapper;
            // Strips every layer of wrapping reported by pqbyye and returns the innermost xqkttk
            // expression.
            while (mafhuw.pqbyye(expression, out wrapper))
            {
                expression = wrapper.xqkttk;
            }
            return expression;
        }

        /// <summary>
        /// Unlike pqbyyf, this removes at most one wrapper layer. An unwrapped expression is
        /// instead rebuilt as a call on itself.
        /// </summary>
        private static mafhxz pqbyyg(mafhxz expression)
        {
            mafhxs wrapper;
            if (mafhuw.pqbyye(expression, out wrapper))
            {
                return wrapper.xqkttk;
            }
            // The cast throws InvalidCastException if the expression's rtnivk is not a mafhzb.
            mafhzb type = (mafhzb)expression.rtnivk;
            mafhzh baseType = type.vtqkjx;
            mafhyx valueType = type.wfmgqs();
            // The same kind object feeds both the mafhzr getter and the mafhzu access, the latter
            // through a cast to mafhwv, so both describe one member of valueType.
            mafhxa kind = mafhwm.vwalll((mafhwh)maflmq.lhgaqa(1));
            mafhzr getter = new mafhzr(kind, valueType);
            mafhzu access = new mafhzu((mafhwv)kind, valueType);
            // The expression is the receiver of the access call. coeabg then builds the result
            // node typed by baseType from that call and the getter.
            mafhyi call = mafhvx.coeabi(expression, access);
            return mafhvx.coeabg(baseType, null, null, call, getter, null);
        }

        private static mafhxs pqbyyh(mafhxz expression)
        {
            // The node type comes from donwtp applied to the expression's type, not from the type
            // itself.
            mafhzb type = mafhzk.donwtp(expression.rtnivk);
            mafhww kind = mafhwm.vwallm((mafhwg)maflmq.lhgaqa(408));
            mafhyx valueType = type.wfmgqs();
            mafhzv constructor = new mafhzv(kind, valueType, mafhzi.rjicgl);
            // The constructor call has no receiver. coeabd then combines the original expression,
            // the call and the constructor under the lhgaqa(4293) code.
            mafhyi call = mafhvx.coeabi(null, constructor);
            return mafhvx.coeabd((mafhvy)maflmq.lhgaqa(4293), type, expression, call, constructor);
        }

        private mafhxq pqbyyi(mafhvu operation, mafhuw.nuwlyo operands)
        {
            // When both operand codes are at or below the lhgaqa(32) bound, no node is built and
            // null is returned.
            if ((uint)operands.oddsfy <= (uint)maflmq.lhgaqa(32) && (uint)operands.oddsfz <= (uint)maflmq.lhgaqa(32))
            {
                return null;
            }
            mafhzu conversion;
            mafhxz result;
            if ((int)operands.oddsgg == maflmq.lhgaqa(8))
            {
                // For operands whose oddsgg code equals lhgaqa(8), the operation code is shifted
                // by subtracting lhgaqa(330) and adding lhgaqa(46) before pqbzap runs. Its result
                // is then passed with the original operation to pqbzai. So an operation equal to
                // the lhgaqa(330) value is lowered as the lhgaqa(46) value.
                mafhxs lowered = mafhuw.pqbzap((mafhvu)((int)operation - maflmq.lhgaqa(330) + maflmq.lhgaqa(46)), operands.oddsfw, operands.oddsfx, maflmq.lhgaqa(0) != 0, out conversion);
                if (lowered == null)
                {
                    return null;
                }
                result = mafhuw.pqbzai(operation, lowered);
            }
            else
            {
                // Other operands go straight to pqbzap with the original operation and the
                // lhgaqa(1)-based flag.
                result = mafhuw.pqbzap(operation, operands.oddsfw, operands.oddsfx, maflmq.lhgaqa(1) != 0, out conversion);
            }
            if (result == null)
            {
                return null;
            }
            // The final node takes its type from the lowered result. It also carries the
            // conversion that pqbzap reported through its out parameter.
            return mafhvx.coeacg(operation, result.rtnivk, operands.oddsfw, operands.oddsfx, result, conversion);
        }

        private bool pqbyyj(List<mafhuw.nuwlyq> conversions, mafhuw.nuwlyo operands)
        {
            // Uses the same lhgaqa(32) early exit as pqbyyi and returns the lhgaqa(1)-based result
            // without touching the list.
            if ((uint)operands.oddsfy <= (uint)maflmq.lhgaqa(32) && (uint)operands.oddsfz <= (uint)maflmq.lhgaqa(32))
            {
                return maflmq.lhgaqa(1) != 0;
            }
            // The || short-circuits, so pqbyyv runs only when pqbyyr returns false, and pqbyyx
            // runs only when both return false.
            if (this.pqbyyr(conversions, operands) || this.pqbyyv(conversions, operands))
            {
                return maflmq.lhgaqa(0) != 0;
            }
            return this.pqbyyx(conversions, operands);
        }
    }
}

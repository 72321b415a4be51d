/*
 * Finds user-defined operator candidates for a binary operation and turns a chosen candidate into
 * a result node. pqbzao walks from a target type through its ujmpef chain, stopping at the first
 * type where pqbzan finds a match or at a stop type. pqbzan scans that type's member chain, and
 * pqbzam adds a mafhuz to the shared matches list for each fitting candidate. pqbzar builds the
 * call node for a chosen candidate, and pqbzas picks the type used for the operation.
 */
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal partial struct mafhuw
    {
        private bool pqbzam(List<mafhuz> matches, mafhvu operation, mafhww lateral, mafhyx target, mafhxz left, mafhxz right, bool exactOnly)
        {
            // Only candidates passing the dqmueh test and whose aalucq.shomwk equals
            // maflmq.lhgaqa(5) are considered; others leave matches untouched and return the same
            // result as a non-match.
            if (!lateral.dqmueh || lateral.aalucq.shomwk != maflmq.lhgaqa(5))
            {
                return maflmq.lhgaqa(1) != 0;
            }

            // Slot lhgaqa(1) of the operand list is matched against left and slot lhgaqa(0)
            // against right throughout this method.
            mafhzi operands = mafhzk.donwum(lateral.aalucq, target);
            if (pqbyvo(left, operands[maflmq.lhgaqa(1)]) && pqbyvo(right, operands[maflmq.lhgaqa(0)]))
            {
                // A direct match is recorded with the unconverted operands and marker byte
                // lhgaqa(1).
                matches.Add(new mafhuz
                    (
                        new mafhzu((mafhwv)lateral, target, mafhzi.rjicgl)
                        , operands
                        , (byte)maflmq.lhgaqa(1)
                        , maflmq.lhgaqa(1) != 0
                    ));
                return maflmq.lhgaqa(0) != 0;
            }

            // The second try runs only when exactOnly is false and pqbzal accepts the candidate
            // for this operation.
            if (exactOnly || !pqbzal(operation, lateral, target, operands))
            {
                return maflmq.lhgaqa(1) != 0;
            }

            // Each operand type is passed through mafhzk.donwtp and both are checked again; the
            // entry then carries marker byte lhgaqa(5), which separates it from a direct match.
            var converted = new mafhzh[maflmq.lhgaqa(5)];
            converted[maflmq.lhgaqa(1)] = mafhzk.donwtp(operands[maflmq.lhgaqa(1)]);
            converted[maflmq.lhgaqa(0)] = mafhzk.donwtp(operands[maflmq.lhgaqa(0)]);
            if (!pqbyvo(left, converted[maflmq.lhgaqa(1)]) || !pqbyvo(right, converted[maflmq.lhgaqa(0)]))
            {
                return maflmq.lhgaqa(1) != 0;
            }

            matches.Add(new mafhuz
                (
                    new mafhzu((mafhwv)lateral, target, mafhzi.rjicgl)
                    , mafhzi.uhjvov(converted)
                    , (byte)maflmq.lhgaqa(5)
                    , maflmq.lhgaqa(1) != 0
                ));
            return maflmq.lhgaqa(0) != 0;
        }

        private bool pqbzan(List<mafhuz> matches, mafhvu operation, mafhyx target, mafhxz left, mafhxz right, bool exactOnly)
        {
            var kind = pqbyxz(operation);
            bool found = maflmq.lhgaqa(1) != 0;
            mafhww lateral = mafhxh.hxxeum(kind, target.ujmpee, (mafhxi)maflmq.lhgaqa(28)) as mafhww;
            // The `as` casts end the loop at the first chain item that is not a mafhww. The loop
            // does not break on a match, so every fitting candidate on the chain is added before
            // returning.
            while (lateral != null)
            {
                if (pqbzam(matches, operation, lateral, target, left, right, exactOnly))
                {
                    found = maflmq.lhgaqa(0) != 0;
                }

                lateral = lateral.ieiimt((mafhxi)maflmq.lhgaqa(28)) as mafhww;
            }

            return found;
        }

        private mafhyx pqbzao(List<mafhuz> matches, mafhvu operation, mafhyx target, mafhxz left, mafhxz right, bool exactOnly, mafhyx stop)
        {
            var current = target;
            // The stop type is excluded and is compared by reference; null is returned when the
            // chain ends or reaches stop with nothing found.
            while (current != null && !ReferenceEquals(current, stop))
            {
                if (pqbzan(matches, operation, current, left, right, exactOnly))
                {
                    return current;
                }

                current = current.ujmpef;
            }

            return null;
        }

        private mafhxs pqbzar(mafhvu operation, mafhxz left, mafhxz right, mafhzi arguments, mafhzu lateralRef)
        {
            mafhxz leftValue = left;
            mafhzi parameters = mafhzk.donwum(lateralRef.egeuvv().aalucq, lateralRef.egeuvt());
            mafhxz rightValue = right;
            mafhzh returnType = mafhzk.donwui(lateralRef.egeuvv().dqmues, lateralRef.egeuvt());

            // An operand is converted with pqbyvu only when the pqbyvm test fails for its jcyffa()
            // type against the parameter; otherwise the original node is kept.
            if (!pqbyvm(left.rtnivk.jcyffa(), parameters[maflmq.lhgaqa(1)], (mafhvd)maflmq.lhgaqa(0)))
            {
                leftValue = pqbyvu(left, arguments[maflmq.lhgaqa(1)]);
            }

            if (!pqbyvm(right.rtnivk.jcyffa(), parameters[maflmq.lhgaqa(0)], (mafhvd)maflmq.lhgaqa(0)))
            {
                rightValue = pqbyvu(right, arguments[maflmq.lhgaqa(0)]);
            }

            mafhxz leftOperand = pqbyvy(leftValue, parameters[maflmq.lhgaqa(1)]);
            mafhxz rightOperand = pqbyvy(rightValue, parameters[maflmq.lhgaqa(0)]);

            mafhzh resultType;
            // The unsigned subtraction is a single range test, true when operation lies from
            // lhgaqa(40) to lhgaqa(40) + lhgaqa(6) inclusive, or from lhgaqa(361) to lhgaqa(361) +
            // lhgaqa(0). Those operations keep the candidate's return type, and all others use
            // donwtp of it.
            if ((uint)((int)operation - maflmq.lhgaqa(40)) <= (uint)maflmq.lhgaqa(6)
                || (uint)((int)operation - maflmq.lhgaqa(361)) <= (uint)maflmq.lhgaqa(0))
            {
                resultType = returnType;
            }
            else
            {
                resultType = mafhzk.donwtp(returnType);
            }

            // The body is built against returnType, and pqbyvz below applies resultType to it.
            mafhxs body = pqbzaq(leftOperand, rightOperand, parameters, returnType, lateralRef);

            // The source range spans the possibly converted leftValue and rightValue, not the
            // operand nodes built by pqbyvy.
            mafhyg range = mafhvx.coeacq(leftValue, rightValue);
            mafhyi reference = mafhvx.coeabi(null, lateralRef);
            mafhxs result = mafhvx.coeabd((mafhvy)maflmq.lhgaqa(1), resultType, range, reference, null);
            result.eywqqf = new mafhzv(lateralRef);

            if ((int)operation == maflmq.lhgaqa(361))
            {
                result.eywqqh = (mafhwf)maflmq.lhgaqa(5);
            }
            else if ((int)operation == maflmq.lhgaqa(39))
            {
                result.eywqqh = (mafhwf)maflmq.lhgaqa(6);
            }
            else
            {
                result.eywqqh = (mafhwf)maflmq.lhgaqa(0);
            }

            result.eywqqj = pqbyvz(body, resultType, (mafhvd)maflmq.lhgaqa(1));
            return result;
        }

        private static mafhyx pqbzas(mafhvu operation, mafhzh first, mafhzh second, out mafhyx chosen)
        {
            mafhyx firstType = first as mafhyx;
            mafhyx secondType = second as mafhyx;
            // preferred is firstType when its ujmpey flag is set, else secondType, and is always
            // what the out parameter receives.
            mafhyx preferred = firstType.ujmpey ? firstType : secondType;
            mafhyx result = preferred;

            // The preferred type is returned for operation lhgaqa(336) or for values lhgaqa(46)
            // through lhgaqa(46) + lhgaqa(5). Operation lhgaqa(367) returns preferred.ujmpfb only
            // when both inputs are the same instance, and any other operation returns pqbyws of
            // kind lhgaqa(8).
            if ((int)operation != maflmq.lhgaqa(336)
                && (uint)((int)operation - maflmq.lhgaqa(46)) > (uint)maflmq.lhgaqa(5))
            {
                if ((int)operation == maflmq.lhgaqa(367))
                {
                    if (ReferenceEquals(firstType, secondType))
                    {
                        result = preferred.ujmpfb;
                    }
                }
                else
                {
                    result = pqbyws((mafhur)maflmq.lhgaqa(8));
                }
            }

            chosen = preferred;
            return result;
        }
    }
}

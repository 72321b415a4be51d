/*
 * Candidate comparison and a set of static factory helpers that build results from an operation,
 * flags and one or two operands. The helpers share one parameter list, so callers can pick any of
 * them for the same arguments; each forwards to a builder, and some ignore self or flags.
 */
namespace AlleNo.Extensions
{
    internal partial struct HyperlinkStore
    {
        /// <summary>
        /// Both candidates must pass jwtgpb for their ftiqey values to go to bqcgwa; otherwise
        /// their jwtgpe() results go to bqcgwb.
        /// </summary>
        private int CompareCandidates(lpfusg first, lpfusg second, pymprt targetType)
        {
            pympnq relation;
            if (first.jwtgpb() && second.jwtgpb())
            {
                relation = this.bqcgwa(first.ftiqey, second.ftiqey, targetType);
            }
            else
            {
                relation = this.bqcgwb(first.jwtgpe(), second.jwtgpe(), targetType);
            }
            // A relation equal to mckicj(0) gives -1, one equal to mckicj(4) gives mckicj(0), and
            // any other relation gives mckicj(1).
            if ((int)relation == pymsha.mckicj(0))
            {
                return -1;
            }
            if ((int)relation == pymsha.mckicj(4))
            {
                return pymsha.mckicj(0);
            }
            return pymsha.mckicj(1);
        }

        /// <summary>
        /// Passes the left operand's hiwtpc.qvlcco as the final argument to bqchat.
        /// </summary>
        private static pympqn CreateBinaryWithLeftType(HyperlinkStore self, pympog operation, pympok flags, pympql left, pympql right)
        {
            return self.bqchat(operation, flags, left, right, left.hiwtpc.qvlcco);
        }

        private static pympqn CreateUnaryWithOperandType(HyperlinkStore self, pympog operation, pympok flags, pympql operand)
        {
            // The missing right operand is passed as null.
            return self.bqchat(operation, flags, operand, null, operand.hiwtpc.qvlcco);
        }

        /// <summary>
        /// Self and flags are unused; only the operation and operands reach bqchav.
        /// </summary>
        private static pympqn CreateBinaryDirect(HyperlinkStore self, pympog operation, pympok flags, pympql left, pympql right)
        {
            return HyperlinkStore.bqchav(operation, left, right);
        }

        private static pympqn CreateUnaryDirect(HyperlinkStore self, pympog operation, pympok flags, pympql operand)
        {
            return HyperlinkStore.bqchav(operation, operand, null);
        }

        private static pympql CombineOperands(HyperlinkStore self, pympog operation, pympok flags, pympql left, pympql right)
        {
            return HyperlinkStore.bqchaw(left, right);
        }

        private static pympqc CreateBinaryWithLeftElementType(HyperlinkStore self, pympog operation, pympok flags, pympql left, pympql right)
        {
            return pympoj.liltum(operation, left.hiwtpc, left, right);
        }

        private static pympqc CreateBinaryWithFixedType(HyperlinkStore self, pympog operation, pympok flags, pympql left, pympql right)
        {
            // Unlike the left-element variant, the type argument here never depends on the
            // operands.
            return pympoj.liltum(operation, HyperlinkStore.bqcgxi((pympnd)pymsha.mckicj(12)), left, right);
        }
    }
}

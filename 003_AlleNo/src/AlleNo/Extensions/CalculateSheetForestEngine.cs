/*
 * Derives two operand values from an input and a target, and computes a flag by combining two
 * inputs' bits according to a kind.
 */
namespace AlleNo.Extensions
{
    internal partial struct CalculateSheetForestEngine
    {
        /// <summary>
        /// The converted output comes from pqbyvu. The combined output is the same value unless the
        /// target is a mafhzb, in which case it is built from the original operand through pqbyvy.
        /// </summary>
        private void ConvertOperands(mafhxz operand, mafhzh target, bool register, out mafhxz converted, out mafhxz combined)
        {
            mafhxz first = pqbyvu(operand, target);

            // pqbywk runs here only when pqbyvu returned a different object from the operand.
            if (!ReferenceEquals(first, operand))
            {
                pqbywk(first);
            }

            mafhxz second = operand;

            if (target is mafhzb compound)
            {
                if (mafhvw.wrymkd(second))
                {
                    second = pqbyvy(second, target);
                }

                // The operand goes through pqbyvy with the target only when wrymkd holds, and
                // always with vtqkjx.
                second = pqbyvy(second, compound.vtqkjx);

                if (register)
                {
                    pqbywk(second);
                }
            }
            else
            {
                second = first;
            }

            converted = first;
            combined = second;
        }

        /// <summary>
        /// Two kind values select XOR or OR of both inputs' ujmpey. Any other kind falls through to
        /// the final return.
        /// </summary>
        private static bool CombineFlags(mafhvu kind, nuwlyo input)
        {
            if ((int)kind == maflmq.lhgaqa(336))
            {
                return input.oddsge.ujmpey ^ input.oddsgf.ujmpey;
            }

            if ((int)kind == maflmq.lhgaqa(367))
            {
                return input.oddsge.ujmpey | input.oddsgf.ujmpey;
            }

            return maflmq.lhgaqa(1) != 0;
        }
    }
}

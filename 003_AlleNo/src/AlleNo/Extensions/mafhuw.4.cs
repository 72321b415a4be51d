/*
 * Static helpers that each take an owner, a kind, flags and one or two operands and build a result
 * node through pqbzaf, pqbzag, pqbzat or the mafhvx builders. Most of them ignore owner and flags.
 */
namespace AlleNo.Extensions {
    internal partial struct mafhuw {
        private static mafhyb pqbyzh(mafhuw owner, mafhvu kind, mafhvy flags, mafhxz left, mafhxz right)
        {
            return pqbzaf(kind, left, right);
        }

        private static mafhyb pqbyzi(mafhuw owner, mafhvu kind, mafhvy flags, mafhxz operand)
        {
            // The unary form reuses pqbzaf and passes null for the missing second operand.
            return pqbzaf(kind, operand, null);
        }

        private static mafhxz pqbyzq(mafhuw owner, mafhvu kind, mafhvy flags, mafhxz left, mafhxz right)
        {
            return pqbzag(left, right);
        }

        private static mafhxq pqbyzr(mafhuw owner, mafhvu kind, mafhvy flags, mafhxz left, mafhxz right)
        {
            // The result type comes from the left operand's rtnivk, so the right operand's type
            // plays no part.
            return mafhvx.coeacd(kind, left.rtnivk, left, right);
        }

        private static mafhxq pqbyzs(mafhuw owner, mafhvu kind, mafhvy flags, mafhxz left, mafhxz right)
        {
            return mafhvx.coeacd(kind, pqbyws((mafhur)(uint)maflmq.lhgaqa(8)), left, right);
        }

        private static mafhxz pqbyzu(mafhuw owner, mafhvu kind, mafhvy flags, mafhxz left, mafhxz right)
        {
            return null;
        }

        private static mafhxz pqbyzv(mafhuw owner, mafhvu kind, mafhvy flags, mafhxz operand)
        {
            mafhzh resultType = pqbyws((mafhur)(uint)maflmq.lhgaqa(8));
            // When wrymkg yields no constant, a node wrapping the operand is built. Otherwise the
            // result is folded to a constant right away.
            mafhxz constant = mafhvw.wrymkg(operand);
            if (constant == null)
            {
                return mafhvx.coeace((mafhvu)maflmq.lhgaqa(303), resultType, operand);
            }
            // The folded value is whether the constant's powetp equals lhgaqa(1), wrapped by
            // auoqhx.
            return mafhvx.coeabz(resultType, mafhvb.auoqhx(((mafhxy)(object)constant).dakmmt.powetp == maflmq.lhgaqa(1)));
        }

        private static mafhxq pqbyzw(mafhuw owner, mafhvu kind, mafhvy flags, mafhxz left, mafhxz right)
        {
            mafhvu originalKind = kind;
            int matchKind = maflmq.lhgaqa(361);
            int optionValue;
            // Both the option and the new kind depend on the same test against lhgaqa(361), so the
            // two always come from matching branches.
            if ((int)originalKind == matchKind)
            {
                optionValue = maflmq.lhgaqa(2388);
            }
            else
            {
                optionValue = maflmq.lhgaqa(346);
            }
            mafhwg option = (mafhwg)optionValue;
            int newKind;
            if ((int)kind != maflmq.lhgaqa(361))
            {
                newKind = maflmq.lhgaqa(321);
            }
            else
            {
                newKind = maflmq.lhgaqa(328);
            }
            kind = (mafhvu)newKind;
            return pqbzat(kind, option, pqbyws((mafhur)(uint)maflmq.lhgaqa(8)), left, right);
        }

        private static mafhxq pqbyzx(mafhuw owner, mafhvu kind, mafhvy flags, mafhxz left, mafhxz right)
        {
            // Only this helper uses owner: pqbyvv converts both operands to the code-30 type
            // before the code-8 node is built.
            mafhxz convertedLeft = owner.pqbyvv(left, pqbyws((mafhur)(uint)maflmq.lhgaqa(30)), (mafhvd)maflmq.lhgaqa(0));
            left = convertedLeft;
            right = owner.pqbyvv(right, pqbyws((mafhur)(uint)maflmq.lhgaqa(30)), (mafhvd)maflmq.lhgaqa(0));
            return mafhvx.coeacd(kind, pqbyws((mafhur)(uint)maflmq.lhgaqa(8)), left, right);
        }
    }
}

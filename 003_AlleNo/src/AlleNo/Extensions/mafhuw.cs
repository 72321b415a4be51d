/*
 * Part of the mafhuw struct that checks a value against a symbol and picks a type for an
 * expression. pqbyxo uses pqbyxp to decide whether a value is accepted. It then throws, returns
 * null, or hands back the value, possibly converted through pqbyvt toward the symbol's type.
 * pqbyxs scans the argfbm candidates in order and keeps the first whose type fits every
 * subexpression.
 */
namespace AlleNo.Extensions;

partial struct mafhuw
{
    /// <summary>
    /// Each output is built from the handler member only when that member is non-null, paired with
    /// source.egeuvt(); otherwise it stays a default mafhzq. A non-null dqmues is then passed on to
    /// pqbyya.
    /// </summary>
    private static void pqbyxn(mafhzr source, out mafhzq first, out mafhzq second)
    {
        mafhxa handler = source.egeuvw();
        first = ((handler.jssdnw != null) ? new mafhzq(handler.jssdnw, source.egeuvt()) : new mafhzq());
        second = ((handler.jssdnx != null) ? new mafhzq(handler.jssdnx, source.egeuvt()) : new mafhzq());
        if (handler.dqmues != null)
        {
            pqbyya(handler.dqmues);
        }
    }

    private mafhxz pqbyxo(mafhzo symbol, mafhxz value)
    {
        bool accepted = pqbyxp(symbol, value);
        bool isOptional = symbol.gupvhv.vbyaei;
        // On rejection, an optional symbol whose value carries the tested rtnivh flag yields null
        // instead of throwing; otherwise one of two errors is raised with the symbol in its
        // details array.
        if (!accepted)
        {
            if (isOptional)
            {
                if (((int)value.rtnivh & maflmq.lhgaqa(28)) != 0)
                {
                    return null;
                }

                mafiac[] details = new mafiac[maflmq.lhgaqa(0)];
                details[maflmq.lhgaqa(1)] = (mafiac)symbol;
                throw mafiag.vkmfff((mafhzw)maflmq.lhgaqa(2616), details);
            }

            mafiac[] arguments = new mafiac[maflmq.lhgaqa(0)];
            arguments[maflmq.lhgaqa(1)] = (mafiac)symbol;
            throw mafiag.vkmfff((mafhzw)maflmq.lhgaqa(332), arguments);
        }

        // Accepted optional symbols never return the value itself.
        if (isOptional)
        {
            return null;
        }

        if (symbol.gupvhv is mafhww && symbol.egeuvv().hkglsj())
        {
            return value;
        }

        if (value == null)
        {
            return null;
        }

        mafhzh valueType = value.rtnivk;
        // A wrapped type whose inner type differs from the symbol's type is replaced by that inner
        // type for the check below.
        if (valueType is mafhzb wrapped)
        {
            mafhyx inner = wrapped.wfmgqs();
            if ((object)inner != (object)symbol.egeuvt())
            {
                valueType = inner;
            }
        }

        // Only these two type kinds go through pqbyvt; any other value is returned unchanged.
        if (valueType is mafhzl || valueType is mafhyx)
        {
            value = pqbyvt(value, symbol.egeuvt(), (mafhvd)maflmq.lhgaqa(0));
        }

        return value;
    }

    private static bool pqbyxp(mafhzo symbol, mafhxz value)
    {
        if (symbol.gupvhv is mafhww parameter)
        {
            // For this kind of parameter, acceptance rests on dqmudw alone and ignores the value.
            if (parameter.hkglsj())
            {
                return (parameter.dqmudw ? 1 : 0) == maflmq.lhgaqa(1);
            }
        }

        if (!symbol.gupvhv.vbyaei)
        {
            return value == null ? maflmq.lhgaqa(1) != 0 : maflmq.lhgaqa(0) != 0;
        }

        if (value == null)
        {
            return maflmq.lhgaqa(0) != 0;
        }

        if (((int)value.rtnivh & maflmq.lhgaqa(1112)) != 0)
        {
            return maflmq.lhgaqa(0) != 0;
        }

        return maflmq.lhgaqa(1) != 0;
    }

    internal mafhzh pqbyxs(mafhxz expression)
    {
        mafhur[] array = argfbm;
        for (int i = maflmq.lhgaqa(1); i < array.Length; i += maflmq.lhgaqa(0))
        {
            mafhur candidate = array[i];
            mafhzh candidateType = pqbyws(candidate);
            bool fitsAll = true;
            // A candidate is rejected as soon as one subexpression fails pqbyvo, so later
            // subexpressions are not checked.
            foreach (mafhxz current in mafhvw.wrymka(expression))
            {
                if (!pqbyvo(current, candidateType))
                {
                    fitsAll = false;
                    break;
                }
            }

            if (fitsAll)
            {
                return candidateType;
            }
        }

        // Fallback type when no candidate fits.
        return pqbyws((mafhur)maflmq.lhgaqa(5));
    }
}

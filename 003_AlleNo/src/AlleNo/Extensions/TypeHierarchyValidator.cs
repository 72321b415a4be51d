/*
 * Validates a mafhzh against its declared members and related entries, caching each verdict in the
 * nullable ublbag field of the resolved mafhyx so that later calls can skip work. CheckType
 * unwraps mafhzb to mafhyx, checks ujmped first, pairs declared members with actual entries
 * through CheckAll, then recurses into nested actual entries. CheckAll hands each pair to
 * CheckMember, which gathers candidates and tests each one with IsCompatible. When the masked
 * options select strict mode, CheckMember throws an error built by mafiag.vkmfff instead of
 * returning. CheckMembers runs the same member pass over an owner's yhochq list.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal static class TypeHierarchyValidator
    {
        public static bool CheckType(mafhzh type, mafhyv options)
        {
            // Normalize through jcyfev before the type tests, so the wrapper and mafhyx checks see
            // the adjusted form.
            type = type.jcyfev(maflmq.lhgaqa(1) != 0);
            mafhyx resolved = type as mafhyx;
            if (resolved == null)
            {
                // A mafhzb is unwrapped with wfmgqs. Any other kind leaves the method without
                // touching a cache.
                mafhzb wrapper = type as mafhzb;
                if (wrapper == null)
                {
                    return maflmq.lhgaqa(0) != 0;
                }
                resolved = wrapper.wfmgqs();
            }
            // An empty ujmpei context stores a verdict immediately, so no member or nested checks
            // run for it.
            if (resolved.ujmpei.shomwk == 0)
            {
                resolved.ublbag = new System.Nullable<bool>(maflmq.lhgaqa(1) != 0);
                return maflmq.lhgaqa(0) != 0;
            }
            // A cached verdict short-circuits. A negative cache always returns. A positive cache
            // returns only when the masked option bits are set; otherwise the full check runs
            // again.
            if (resolved.ublbag.HasValue)
            {
                if (!resolved.ublbag.GetValueOrDefault())
                {
                    return maflmq.lhgaqa(0) != 0;
                }
                if (((int)options & maflmq.lhgaqa(7)) != 0)
                {
                    return maflmq.lhgaqa(1) != 0;
                }
            }
            mafhzi declared = resolved.ujmpee.plvmul();
            mafhzi actual = resolved.ujmpeh;
            mafhzi context = resolved.ujmpei;
            // ujmped is rechecked when the forcing option bit is set or it has no cached verdict
            // yet. A failure there is recorded on this node before returning.
            if (resolved.ujmped != null
                && (((int)options & maflmq.lhgaqa(0)) != 0 || !resolved.ujmped.ublbag.HasValue)
                && !CheckType(resolved.ujmped, options))
            {
                resolved.ublbag = new System.Nullable<bool>(maflmq.lhgaqa(0) != 0);
                return maflmq.lhgaqa(1) != 0;
            }
            // Member checking runs only when declared has more entries than the lhgaqa threshold.
            // The options are masked, so only the bits CheckMember tests are passed on.
            if (declared.shomwk > maflmq.lhgaqa(1) && !CheckAll(resolved.ujmpee, declared, actual, context, null, (mafhyv)((int)options & maflmq.lhgaqa(7))))
            {
                resolved.ublbag = new System.Nullable<bool>(maflmq.lhgaqa(0) != 0);
                return maflmq.lhgaqa(1) != 0;
            }
            // Nested entries that are not mafhyx, or that already hold a verdict, are skipped;
            // already-decided entries are never revisited.
            for (int index = maflmq.lhgaqa(1); index < actual.shomwk; index += maflmq.lhgaqa(0))
            {
                mafhyx item = actual[index].jcyfev(maflmq.lhgaqa(0) != 0) as mafhyx;
                if (item == null || item.ublbag.HasValue)
                {
                    continue;
                }
                // The recursive call ORs in the forcing bit. Its result is read back from
                // item.ublbag, which the call writes before returning.
                CheckType(item, (mafhyv)((int)options | maflmq.lhgaqa(0)));
                if (item.ublbag.GetValueOrDefault())
                {
                    resolved.ublbag = new System.Nullable<bool>(maflmq.lhgaqa(0) != 0);
                    return maflmq.lhgaqa(1) != 0;
                }
            }
            resolved.ublbag = new System.Nullable<bool>(maflmq.lhgaqa(1) != 0);
            return maflmq.lhgaqa(0) != 0;
        }

        public static void CheckMembers(mafhzv owner)
        {
            // The owner's yhochq list is passed both as the actual values and as the extra lookup
            // list for candidate resolution.
            if (owner.yhochq.shomwk > maflmq.lhgaqa(1))
            {
                CheckAll(owner.egeuvv(), owner.egeuvv().dqmufc, owner.yhochq, owner.egeuvt().ujmpei, owner.yhochq, (mafhyv)maflmq.lhgaqa(1));
            }
        }

        /// <summary>
        /// Pairs declared[index] with actual[index] and stops at the first member that fails.
        /// actual is assumed to have an entry for every index of declared.
        /// </summary>
        private static bool CheckAll(mafhxf scope, mafhzi declared, mafhzi actual, mafhzi context, mafhzi extra, mafhyv options)
        {
            int index = maflmq.lhgaqa(1);
            while (index < declared.shomwk)
            {
                mafhzl member = (mafhzl)(object)declared[index];
                mafhzh value = actual[index];
                if (!CheckMember(scope, member, value, context, extra, options))
                {
                    return maflmq.lhgaqa(1) != 0;
                }
                index += maflmq.lhgaqa(0);
            }
            return maflmq.lhgaqa(0) != 0;
        }

        private static bool CheckMember(mafhxf scope, mafhzl member, mafhzh value, mafhzi context, mafhzi extra, mafhyv options)
        {
            // Strict mode is when none of the masked option bits are set; failures then throw
            // instead of returning.
            bool strict = ((int)options & maflmq.lhgaqa(7)) == maflmq.lhgaqa(1);
            if (member.mfjkdd && !value.ujmpem)
            {
                if (strict)
                {
                    throw mafiag.vkmfff((mafhzw)maflmq.lhgaqa(4313), new mafiac[] { (mafiac)scope, new mafiae(member), (mafiac)value });
                }
                return maflmq.lhgaqa(1) != 0;
            }
            // Candidates come from donwtw using the member's mfjkdi together with both context
            // lists.
            mafhzi candidates = mafhzk.donwtw(member.mfjkdi, context, extra);
            int start = maflmq.lhgaqa(1);
            if (member.mfjkde)
            {
                if (!value.ujmpen)
                {
                    if (strict)
                    {
                        throw mafiag.vkmfff((mafhzw)maflmq.lhgaqa(4314), new mafiac[] { (mafiac)scope, new mafiae(member), (mafiac)value });
                    }
                    return maflmq.lhgaqa(1) != 0;
                }
                // For mfjkde members, a first candidate carrying this flag is skipped by moving
                // the start index past it.
                if (candidates.shomwk != 0 && candidates[maflmq.lhgaqa(1)].maycev((mafhur)(uint)maflmq.lhgaqa(38)))
                {
                    start = maflmq.lhgaqa(0);
                }
            }
            for (int index = start; index < candidates.shomwk; index += maflmq.lhgaqa(0))
            {
                mafhzh candidate = candidates[index];
                if (!IsCompatible(value, candidate))
                {
                    if (!strict)
                    {
                        return maflmq.lhgaqa(1) != 0;
                    }
                    // The error code depends on the value: ujmpem values get one code. Wrappers
                    // whose vtqkjx relates to the candidate through hxxeva get one of two codes,
                    // split by the candidate flag and reference identity. Everything else gets a
                    // general code.
                    mafhzw code;
                    mafhzb wrapper;
                    if (value.ujmpem)
                    {
                        code = (mafhzw)maflmq.lhgaqa(4315);
                    }
                    else if ((wrapper = value as mafhzb) != null && mafhxh.hxxeva(wrapper.vtqkjx, candidate))
                    {
                        if (!candidate.maycev((mafhur)(uint)maflmq.lhgaqa(3)) && (object)wrapper.vtqkjx != (object)candidate)
                        {
                            code = (mafhzw)maflmq.lhgaqa(4317);
                        }
                        else
                        {
                            code = (mafhzw)maflmq.lhgaqa(4316);
                        }
                    }
                    else
                    {
                        code = (mafhzw)maflmq.lhgaqa(3221);
                    }
                    throw mafiag.vkmfff(code, new mafiac[]
                    {
                        new mafiac(scope),
                        new mafiac(candidate, (mafhzz)maflmq.lhgaqa(7)),
                        (mafiac)(mafhzh)member,
                        new mafiac(value, (mafhzz)maflmq.lhgaqa(7))
                    });
                }
            }
            // After all candidates pass, the check succeeds unless mfjkdc is set and vtqkjy is
            // not.
            if (!member.mfjkdc || value.vtqkjy)
            {
                return maflmq.lhgaqa(0) != 0;
            }
            if (value.ujmpfa)
            {
                // The cast relies on ujmpfa marking values that are mafhyx. hxxeum runs on the
                // owner before its plvmuh and plvmtx state is read.
                mafhwq owner = ((mafhyx)(object)value).ujmpee;
                mafhxh.hxxeum(mafhum.wdvkfb((mafhuq)maflmq.lhgaqa(1)), owner, mafhxi.vwccym);
                if (owner.plvmuh() && !owner.plvmtx())
                {
                    return maflmq.lhgaqa(0) != 0;
                }
            }
            if (strict)
            {
                throw mafiag.vkmfff((mafhzw)maflmq.lhgaqa(4318), new mafiac[] { (mafiac)scope, new mafiae(member), (mafiac)value });
            }
            return maflmq.lhgaqa(1) != 0;
        }

        private static bool IsCompatible(mafhzh expected, mafhzh candidate)
        {
            // Reference identity is accepted before any unwrapping.
            if ((object)candidate == (object)expected)
            {
                return maflmq.lhgaqa(0) != 0;
            }
            // Both sides are normalized the same way: three kinds pass unchanged, fwfwxz is
            // unwrapped via wfmgqs, and any other kind rejects without reaching hxxeva.
            switch (candidate.gpmroj)
            {
                case mafhzj.fwfwxr:
                case mafhzj.fwfwxw:
                case mafhzj.fwfwya:
                    break;
                case mafhzj.fwfwxz:
                    candidate = ((mafhzb)(object)candidate).wfmgqs();
                    break;
                default:
                    return maflmq.lhgaqa(1) != 0;
            }
            switch (expected.gpmroj)
            {
                case mafhzj.fwfwxr:
                case mafhzj.fwfwxw:
                case mafhzj.fwfwya:
                    break;
                case mafhzj.fwfwxz:
                    expected = ((mafhzb)(object)expected).wfmgqs();
                    break;
                default:
                    return maflmq.lhgaqa(1) != 0;
            }
            return mafhxh.hxxeva(expected, candidate);
        }
    }
}

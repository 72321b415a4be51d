/*
 * Keeps a set of yexodo values for a yexodj node. Values arrive through zsd or are collected from
 * an owner's yexocc member, and ytehxk(kind) tests membership.
 */
using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal sealed class yexodk : yexodj
    {
        private HashSet<yexodo> kinds;

        public yexodk()
        {
            kinds = new HashSet<yexodo>();
        }

        public bool ytehxk(yexodo kind)
        {
            return kinds.Contains(kind);
        }

        public void ytehxk(yexobh owner)
        {
            yexocc member = owner.zsl();
            if (member.pbmepn)
            {
                kinds.Add(yexodo.yskphp);
                kinds.Add(yexodo.yskphw);
                return;
            }
            member.wxmplk(ref kinds);
        }

        public void zsd(yexodo kind)
        {
            // Adding yskphp always brings yskphw with it, the same pair that ytehxk(owner) adds
            // when the member's pbmepn is set.
            if (kind == yexodo.yskphp)
            {
                kinds.Add(yexodo.yskphw);
            }
            kinds.Add(kind);
        }
    }
}

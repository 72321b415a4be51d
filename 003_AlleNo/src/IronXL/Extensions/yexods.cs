/*
 * Base node of a tree of yexods objects. Each node records a yexodu kind, an optional yexodp, its
 * parent list (yeyipw) and sibling links such as yeyipx. Most queries switch on the kind, downcast
 * this node or its parent through the yexodt helpers, and read a field of that subtype. A node's
 * runtime type must therefore match its kind, or the null from the failed cast is dereferenced. A
 * flag with a separate assigned marker is set through wxyvtc(bool) and cleared by zsi.
 */
using System.Reflection;

namespace IronXL.Extensions
{
    internal abstract class yexods
    {
        /// <summary>
        /// Discriminator read by every switch below; zsg turns it into a single-bit yexody value.
        /// </summary>
        private yexodu kind;

        private bool flag;

        /// <summary>
        /// Tells an explicit false apart from a flag that was never set.
        /// </summary>
        private bool flagAssigned;

        private yexodp info;

        public yexoaj yeyipv;

        /// <summary>
        /// Parent list, assigned by yexodl.nfclke when this node is appended.
        /// </summary>
        public yexodl yeyipw;

        /// <summary>
        /// Next sibling in the parent's list; the yexodt.wwcmcg walk stops when this is null.
        /// </summary>
        public yexods yeyipx;

        public yexods yeyipy;

        public yexodp wxyvtc()
        {
            return info;
        }

        public void wxyvtc(yexodp value)
        {
            info = value;
        }

        public yexodu zsf()
        {
            return kind;
        }

        public void wxyvtc(yexodu value)
        {
            kind = value;
        }

        public yexody zsg()
        {
            // Shifts 1 left by the kind's numeric value, so a kind of 3 gives 1 << 3 = 8 and kinds
            // can be combined as bit flags. C# masks an int shift count to five bits, so a value
            // of 32 would give 1 again.
            return (yexody)(1 << (int)kind);
        }

        public bool zsh()
        {
            return flag;
        }

        public bool wxyvtd()
        {
            return zsh();
        }

        public bool wxyvte()
        {
            return flagAssigned;
        }

        public void wxyvtc(bool value)
        {
            // Sets both fields together, so wxyvte afterwards reports true even when the stored
            // value is false.
            flag = value;
            flagAssigned = true;
        }

        public void zsi()
        {
            flag = false;
            flagAssigned = false;
        }

        public bool wxyvtg()
        {
            return kind == yexodu.yskkmj;
        }

        public bool wxyvth()
        {
            return kind == yexodu.yskkml;
        }

        public bool wxyvti()
        {
            return kind == yexodu.yskkmp;
        }

        public bool wxyvtj()
        {
            return kind == yexodu.yskkmk;
        }

        public bool wxyvtk()
        {
            return kind == yexodu.yskkmr;
        }

        public bool wxyvtl()
        {
            return kind == yexodu.yskkmm;
        }

        public bool wxyvtm()
        {
            return kind == yexodu.yskkmn;
        }

        public bool wxyvtn()
        {
            return kind == yexodu.yskkmq;
        }

        public bool wxyvto()
        {
            return kind == yexodu.yskkmo;
        }

        /// <summary>
        /// True for kind yskkmm or yskkmn; zsj and dnljob use it to pick the yexode cast.
        /// </summary>
        public bool wxyvtp()
        {
            if (!wxyvtl())
            {
                return wxyvtm();
            }
            return true;
        }

        public bool wxyvtq()
        {
            return wxyvtl();
        }

        /// <summary>
        /// Reads a yexogo from the subtype that matches the kind. yskkmm and yskkmn give yeyiot of
        /// yexode, yskkmk gives vfqlyx() of yexoda, and yskkmo gives yeyint of yexocz. Every other
        /// kind gives null.
        /// </summary>
        public yexogo zsj()
        {
            if (wxyvtp())
            {
                return yexodt.zsw(this).yeyiot;
            }
            if (wxyvtj())
            {
                return yexodt.zst(this).vfqlyx();
            }
            if (wxyvto())
            {
                return yexodt.zsz(this).yeyint;
            }
            return null;
        }

        /// <summary>
        /// Kinds yskkmk, yskkmo, yskkmm and yskkmn read yeyinr from their own subtype. Any other
        /// kind is true only when it is yskkml.
        /// </summary>
        public bool dnljob
        {
            get
            {
                if (wxyvtj())
                {
                    return yexodt.zst(this).yeyinr;
                }
                if (wxyvto())
                {
                    return yexodt.zsz(this).yeyinr;
                }
                if (wxyvtp())
                {
                    return yexodt.zsw(this).yeyinr;
                }
                return wxyvth();
            }
        }

        /// <summary>
        /// Kinds yskkmj, yskkmk, yskkmm, yskkmn and yskkmo cast the parent list to yexocx and take
        /// its yeyimr. yskkmi asks its yexobe through zpj, and yskkmh is itself the yexocx. Other
        /// kinds have no assembly.
        /// </summary>
        private Assembly OwnerAssembly()
        {
            switch (kind)
            {
                case yexodu.yskkmj:
                case yexodu.yskkmk:
                case yexodu.yskkmm:
                case yexodu.yskkmn:
                case yexodu.yskkmo:
                    return yexodt.zsr((yexods)yeyipw).yeyimr;
                case yexodu.yskkmi:
                    return yexodt.zss(this).zpj();
                case yexodu.yskkmh:
                    return yexodt.zsr(this).yeyimr;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Uses the same routing as OwnerAssembly, but asks ptkqdz whether the given assembly
        /// matches; kinds outside the switch give false.
        /// </summary>
        private bool MatchesAssembly(Assembly assembly)
        {
            switch (kind)
            {
                case yexodu.yskkmj:
                case yexodu.yskkmk:
                case yexodu.yskkmm:
                case yexodu.yskkmn:
                case yexodu.yskkmo:
                    return yexodt.zsr((yexods)yeyipw).ptkqdz(assembly);
                case yexodu.yskkmi:
                    return yexodt.zss(this).ywcgdq().ptkqdz(assembly);
                case yexodu.yskkmh:
                    return yexodt.zsr(this).ptkqdz(assembly);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Two nodes match when they resolve to the same Assembly, and two null results count as a
        /// match. Otherwise the other node's ptkqdz decides against this node's assembly.
        /// </summary>
        public bool wxyvtc(yexods other)
        {
            Assembly assembly = OwnerAssembly();
            if (assembly == other.OwnerAssembly())
            {
                return true;
            }
            return other.MatchesAssembly(assembly);
        }

        /// <summary>
        /// Finds the yexocc for this node. Kinds yskkme, yskkmg and yskkmf give null. A yskkmh type
        /// gives null when ptkqdj holds and otherwise the zpi of ptkqbw(). yskkmv always defers to
        /// its parent.
        /// </summary>
        public yexocc zsl()
        {
            switch (kind)
            {
                case yexodu.yskkme:
                case yexodu.yskkmg:
                case yexodu.yskkmf:
                    return null;
                case yexodu.yskkmh:
                    {
                        yexocx type = yexodt.zsr(this);
                        if (type.ptkqdj())
                        {
                            return null;
                        }
                        return type.ptkqbw().zpi();
                    }
                case yexodu.yskkmi:
                    return yexodt.zss(this).zpi();
                case yexodu.yskkmj:
                    // A yskkmj node defers to its parent only when the parent is yskkmm; a yskkml
                    // parent or any other parent gives null.
                    if (yeyipw.wxyvth())
                    {
                        return null;
                    }
                    if (yeyipw.wxyvtl())
                    {
                        return yexodt.wwcmch(yeyipw).zsl();
                    }
                    return null;
                case yexodu.yskkmk:
                    return yexodt.zst(this).zrs().zpi();
                case yexodu.yskkmm:
                    return yexodt.wwcmch(this).zry().zpi();
                case yexodu.yskkmn:
                    return yexodt.zsv(this).zry().zpi();
                case yexodu.yskkmo:
                    return yexodt.zsz(this).vsdwet().zpi();
                case yexodu.yskkmv:
                    return yeyipw.zsl();
                default:
                    return null;
            }
        }

        public bool wxyvtr()
        {
            switch (kind)
            {
                case yexodu.yskkmm:
                    return yexodt.wwcmch(this).yeyipd;
                case yexodu.yskkmn:
                    // For yskkmn, yeyipn is checked first and yeyipo second. Either may be null,
                    // and true needs at least one of them with yeyipd set.
                    if (yexodt.zsv(this).yeyipn != null && yexodt.zsv(this).yeyipn.yeyipd)
                    {
                        return true;
                    }
                    if (yexodt.zsv(this).yeyipo == null)
                    {
                        return false;
                    }
                    return yexodt.zsv(this).yeyipo.yeyipd;
                case yexodu.yskkmo:
                    {
                        // A yskkmo node without yeyinu reports false.
                        yexodf yeyinu = yexodt.zsz(this).yeyinu;
                        if (yeyinu != null)
                        {
                            return yeyinu.yeyipd;
                        }
                        return false;
                    }
                default:
                    return false;
            }
        }

        public bool wxyvts()
        {
            switch (kind)
            {
                // yskkmm and yskkmn both read yeyins through the shared yexode cast.
                case yexodu.yskkmm:
                case yexodu.yskkmn:
                    return yexodt.zsw(this).yeyins;
                case yexodu.yskkmo:
                    return yexodt.zsz(this).yeyins;
                default:
                    return false;
            }
        }

        public bool wxyvtt()
        {
            switch (kind)
            {
                case yexodu.yskkmm:
                case yexodu.yskkmn:
                    return yexodt.zsw(this).yeyioj;
                case yexodu.yskkmo:
                    {
                        yexodf yeyinu = yexodt.zsz(this).yeyinu;
                        if (yeyinu != null)
                        {
                            return yeyinu.yeyioj;
                        }
                        return false;
                    }
                // Unlike the other switches here, kinds not listed default to true.
                default:
                    return true;
            }
        }

        /// <summary>
        /// Returns lvwtde of yeyior for yskkmm or yskkmn, and null for every other kind.
        /// </summary>
        public yexods zsm()
        {
            if (kind == yexodu.yskkmm || kind == yexodu.yskkmn)
            {
                return yexodt.zsw(this).yeyior.lvwtde;
            }
            return null;
        }

        public bool wxyvtu()
        {
            // Only yskkmm nodes are checked, through fohclq; any other kind passes.
            if (kind == yexodu.yskkmm)
            {
                return yexodt.wwcmch(this).fohclq();
            }
            return true;
        }
    }
}

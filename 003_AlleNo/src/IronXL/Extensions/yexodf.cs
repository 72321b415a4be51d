/*
 * Adds to the per-parameter member state a kind value, a cached check of yeyiph against hktdts,
 * and links to a base member, an owning yexodm and a yexocz. The fohclf overloads taking an
 * argument set the kind or one of the links, and the parameterless fohclf runs the check. fohcli
 * and fohcls combine the kind with the chain node's code (zrx) or with the owner.
 */
using System.Reflection;
namespace IronXL.Extensions
{
    internal class yexodf : yexode
    {
        yexoch kind;
        bool cachedResult;
        bool isComputed;
        yexodf baseMember;
        yexodm owner;
        yexocz eventMember;
        public bool yeyipb, yeyipc, yeyipd, yeyipe, yeyipf;
        public MemberInfo yeyipg;
        public yexogp yeyiph;
        /// <summary>
        /// Checks that each entry of yeyiph has a match in hktdts under yexogs.fvevfu, and stops at
        /// the first entry with none. With n entries and m parameters this makes at most n times m
        /// comparisons. isComputed is set before the scan, so later calls return cachedResult
        /// without scanning again. yeyiph must be non-null on the first call.
        /// </summary>
        public bool fohclf()
        {
            if (isComputed)
            {
                return cachedResult;
            }

            this.isComputed = (yexryu.qobowp(0) != 0);
            for (int i = yexryu.qobowp(1); i < yeyiph.roapeu; i += yexryu.qobowp(0))
            {
                yexogt entry = yeyiph.iuqsve(i);
                bool found = false;
                for (int j = yexryu.qobowp(1); j < this.hktdts.roapeu; j += yexryu.qobowp(0))
                {
                    if (yexogs.fvevfu(this.hktdts[j], entry))
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    this.cachedResult = (yexryu.qobowp(0) != 0);
                    return yexryu.qobowp(0) != 0;
                }
            }

            return yexryu.qobowp(1) != 0;
        }

        public bool fohclg()
        {
            return this.yeyipb;
        }

        public yexoch zrz()
        {
            return kind;
        }

        public bool fohclh()
        {
            return (int) this.kind == yexryu.qobowp(0);
        }

        /// <summary>
        /// The loop runs at most once. It applies only when the chain node's code matches the value
        /// cast from qobowp(287). Then roapeu must equal qobowp(0) and the parameter at index
        /// qobowp(1) must report ryuqvz for fohclh to decide; all other paths return the qobowp(1)
        /// result.
        /// </summary>
        public bool fohcli()
        {
            while (this.zrx().ptkqcd((yexoan) (uint) yexryu.qobowp(287)))
            {
                if (this.hktdts.roapeu != yexryu.qobowp(0))
                {
                    break;
                }

                if (this.hktdts[yexryu.qobowp(1)].ryuqvz)
                {
                    return fohclh();
                }

                break;
            }

            return yexryu.qobowp(1) != 0;
        }

        public bool fohclj()
        {
            return (int) this.kind == yexryu.qobowp(3);
        }

        public bool fohclk()
        {
            return (int) this.kind == yexryu.qobowp(4);
        }

        public bool fohcll()
        {
            return (int) this.kind == yexryu.qobowp(5);
        }

        bool IsKindTwo()
        {
            return (int) this.kind == yexryu.qobowp(2);
        }

        public bool fohcln()
        {
            return (int) this.kind == yexryu.qobowp(9);
        }

        public bool fohclo()
        {
            return (int) this.kind == yexryu.qobowp(12);
        }

        public void fohclf(yexoch value)
        {
            this.kind = value;
        }

        public yexodf zsa()
        {
            return baseMember;
        }

        public void fohclf(yexodf value)
        {
            this.baseMember = value;
        }

        public yexodm zsb()
        {
            return owner;
        }

        public void fohclf(yexodm value)
        {
            this.owner = value;
        }

        public yexocz zsc()
        {
            return eventMember;
        }

        public void fohclf(yexocz value)
        {
            this.eventMember = value;
        }

        /// <summary>
        /// Kind qobowp(2) gives qobowp(0) != 0; other kinds defer to fohcln.
        /// </summary>
        public bool fohclp()
        {
            if ((!IsKindTwo() ? 0 : 1) == 0)
            {
                return fohcln();
            }

            return yexryu.qobowp(0) != 0;
        }

        /// <summary>
        /// With yeyioh set this returns the qobowp(1) result. Otherwise IsKindFourOrFive, as 0 or
        /// 1, is compared with qobowp(1).
        /// </summary>
        public bool fohclq()
        {
            if ((!yeyioh ? 0 : 1) == 0)
            {
                return (IsKindFourOrFive() ? 1 : 0) == yexryu.qobowp(1);
            }

            return yexryu.qobowp(1) != 0;
        }

        bool IsKindFourOrFive()
        {
            if ((!fohclk() ? 0 : 1) == 0)
            {
                return fohcll();
            }

            return yexryu.qobowp(0) != 0;
        }

        /// <summary>
        /// Applies only to kind qobowp(4) with an owner. The object casts force a reference
        /// comparison with the owner's yeyipo, bypassing any == overload. With no owner or another
        /// kind, this returns the qobowp(1) result.
        /// </summary>
        public bool fohcls()
        {
            while (fohclk())
            {
                yexodm container = this.zsb();
                if (container == null)
                {
                    break;
                }

                return (object) this == (object) container.yeyipo;
            }

            return yexryu.qobowp(1) != 0;
        }
    }
}

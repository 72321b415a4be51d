/*
 * Wraps a yexoed held in a settable field and answers each query by passing it on to that source.
 * Its flags, counts and groups therefore always reflect whatever source was last set. The one
 * member with its own logic is a recursive search for another wrapper through the group that zva()
 * returns.
 */
namespace IronXL.Extensions
{
    internal sealed class yexogt : yexogo
    {
        /// <summary>
        /// Null until the setter ifvoed(yexoed) runs, and every forwarding member dereferences it,
        /// so calling any of them first throws NullReferenceException.
        /// </summary>
        private yexoed source;
        public yexoed ifvoed()
        {
            return source;
        }
        public void ifvoed(yexoed value)
        {
            source = value;
        }
        public yexodl zux()
        {
            return source.yeyipw;
        }
        /// <summary>
        /// Returns true when target is the very object held in zva()'s group. For items whose
        /// pgfgpn() is true, it also returns true when pgfgpb().ifvoed(target) finds it further
        /// down. Matching is by reference, so an equal but distinct wrapper is not found, and an
        /// empty group gives false.
        /// </summary>
        public bool ifvoed(yexogt target)
        {
            yexogp group = this.zva();
            for (int i = 0; i < group.roapeu; i++)
            {
                yexogo item = group[i];
                if (ReferenceEquals(item, target))
                {
                    return true;
                }
                // The && means pgfgpb() is only called on items that pass pgfgpn().
                if (item.pgfgpn() && item.pgfgpb().ifvoed(target))
                {
                    return true;
                }
            }
            return false;
        }
        public bool tbyoqe
        {
            get
            {
                return this.source.yeyiqk;
            }
        }
        public bool tbyoqf
        {
            get
            {
                return this.source.gydwti;
            }
        }
        public bool tbyoqg
        {
            get
            {
                return this.source.yeyiql;
            }
        }
        public bool zuy()
        {
            return this.source.ztz();
        }

        public bool ifvoee()
        {
            return this.source.pwcimr();
        }
        public bool ifvoef()
        {
            return this.source.pwcims();
        }
        public bool ifvoeg()
        {
            return this.source.pwcimt();
        }
        public bool ifvoeh()
        {
            return this.source.pwcimu();
        }
        public bool ifvoei()
        {
            return this.source.pwcimv();
        }
        public bool ifvoej()
        {
            return this.source.ztu();
        }
        public int zuz()
        {
            return this.source.ztv();
        }
        public int zvc()
        {
            return this.source.pwcimq();
        }
        public yexogp zva()
        {
            return this.source.zty();
        }
        public yexogp zvd()
        {
            return this.source.ztw();
        }
        public yexogb zvb()
        {
            return this.source.ztx();
        }
    }
}

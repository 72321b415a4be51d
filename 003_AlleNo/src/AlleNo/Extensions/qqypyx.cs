/*
 * Serves as the base for member records that are chained through pxlqzy and carry a kind
 * (memberKind) and a descriptor. caxlii turns the kind into a one-bit mask, and caxlid uses that
 * mask to skip along the chain to the next record the caller's mask accepts. Several queries check
 * which subclass the record is (qqypyn, qqypyk, qqypyj, qqypyi, qqypyo) to read a value that each
 * subclass exposes differently. Assembly checks use the kind to decide whether the record itself
 * or its pxlqzw owner is the qqypyi whose assembly is used.
 */
using System.Reflection;

namespace AlleNo.Extensions
{
    internal abstract class qqypyx
    {
        /// <summary>
        /// The search starts at the next record, not this one. It returns null if the chain ends
        /// before any record's kind bit overlaps mask, so a mask of zero never matches and always
        /// yields null.
        /// </summary>
        public qqypyx caxlid(qqypza mask)
        {
            qqypyx current = this.pxlqzy;
            while (current != null && ((ulong)mask & (ulong)(current.caxlii())) == 0UL)
            {
                current = current.pxlqzy;
            }
            return current;
        }

        public qqypyu caxlie()
        {
            return this.descriptor;
        }

        public void caxlif(qqypyu value)
        {
            this.descriptor = value;
        }

        public qqypyy caxlig()
        {
            return this.memberKind;
        }

        public void caxlih(qqypyy value)
        {
            this.memberKind = value;
        }

        public qqypza caxlii()
        {
            // Left-shifts a value from qqytdz.bvtfwh by the kind, after ANDing the kind with
            // another value from the same source. caxlid tests these bits against a caller's mask.
            return (qqypza)((ulong)(qqytdz.bvtfwh(0) << (int)(this.memberKind & (qqypyy)qqytdz.bvtfwh(846))));
        }

        public qqyqaz caxlij()
        {
            // Checks qqypyn, then qqypyk, then qqypyj, and returns null for any other subclass.
            // Methods compute the value through qjsnup, while fields and properties return a
            // stored member.
            qqypyn field;
            if ((field = (this as qqypyn)) != null)
            {
                return field.pxlqzb;
            }
            qqypyk method;
            if ((method = (this as qqypyk)) != null)
            {
                return method.qjsnup();
            }
            qqypyj property;
            if ((property = (this as qqypyj)) != null)
            {
                return property.pxlqyh;
            }
            return null;
        }

        public bool lswimg
        {
            get
            {
                qqypyk method;
                if ((method = (this as qqypyk)) != null)
                {
                    return method.pxlqyf;
                }
                qqypyj property;
                if ((property = (this as qqypyj)) != null)
                {
                    return property.pxlqyf;
                }
                qqypyn field;
                if ((field = (this as qqypyn)) != null)
                {
                    return field.pxlqyf;
                }
                // A record that is none of the three member subclasses reports only whether it is
                // a qqypyi.
                return this is qqypyi;
            }
        }

        private Assembly GetOwningAssembly()
        {
            qqypyy kind = this.memberKind;
            // The kinds in the grouped cases read the assembly from the pxlqzw owner, and the zero
            // case treats this record itself as the qqypyi. Both casts go through object, so a
            // runtime type that is not qqypyi throws InvalidCastException. Other kinds give null.
            switch ((int)kind - qqytdz.bvtfwh(0))
            {
                case 1:
                case 2:
                case 4:
                case 5:
                case 6:
                    return ((qqypyi)(object)this.pxlqzw).pxlqxn;
                case 0:
                    return ((qqypyi)(object)this).pxlqxn;
                default:
                    return null;
            }
        }

        private bool IsAccessibleFrom(Assembly assembly)
        {
            qqypyy kind = this.memberKind;
            // Makes the same kind-based choice as GetOwningAssembly, then asks that qqypyi's
            // ylvdkd about the given assembly. Other kinds fall back to a fixed value from
            // qqytdz.bvtfwh.
            switch ((int)kind - qqytdz.bvtfwh(0))
            {
                case 1:
                case 2:
                case 4:
                case 5:
                case 6:
                    return ((qqypyi)(object)this.pxlqzw).ylvdkd(assembly);
                case 0:
                    return ((qqypyi)(object)this).ylvdkd(assembly);
                default:
                    return qqytdz.bvtfwh(1) != 0;
            }
        }

        public bool caxlim(qqypyx other)
        {
            // If both records resolve to the same assembly, including both being null, the result
            // is a fixed value. Otherwise other is asked whether it accepts this record's
            // assembly, which may itself be null.
            Assembly assembly = this.GetOwningAssembly();
            if (assembly == other.GetOwningAssembly())
            {
                return qqytdz.bvtfwh(0) != 0;
            }
            return other.IsAccessibleFrom(assembly);
        }

        public bool caxlip()
        {
            // Only qqypyo records give a computed answer, through ggyauw; every other record
            // returns a fixed value.
            qqypyo member;
            if ((member = (this as qqypyo)) != null)
            {
                return member.ggyauw();
            }
            return qqytdz.bvtfwh(0) != 0;
        }

        protected qqypyx()
        {
        }

        private qqypyy memberKind;

        private qqypyu descriptor;

        public qqypwf pxlqzv;

        public qqypyr pxlqzw;

        public qqypyx pxlqzx;

        /// <summary>
        /// This is the next link that caxlid follows; null ends the chain.
        /// </summary>
        public qqypyx pxlqzy;
    }
}

/*
 * Links symbol nodes into a doubly linked chain, where each node carries a kind, an info value, a
 * declaration and a container. The kind does most of the work: GetKindMask turns it into a one-bit
 * mask that FindNext tests while walking the Next links. GetAssembly and IsVisibleTo switch on the
 * kind to read assembly data either from the node itself or from its Container. Other queries,
 * such as GetSymbolType and IsStatic, test the node's runtime subclass instead.
 */
namespace AlleNo.Extensions
{
    internal abstract class SymbolNode
    {
        /// <summary>
        /// GetKindMask shifts 1 left by this value, so only kinds 0 to 31 give distinct bits,
        /// because C# keeps just the low five bits of an int shift count.
        /// </summary>
        private fkglsf kind;
        private fkglsb info;
        public fkglpm Declaration;
        public fkglry Container;
        public SymbolNode Prior;
        public SymbolNode Next;

        public SymbolNode FindNext(fkglsh mask)
        {
            // The search starts at Next rather than at this node, and returns null at the end of
            // the chain; a zero mask never matches, so it always yields null.
            SymbolNode node = this.Next;
            while (node != null && (node.GetKindMask() & mask) == 0)
            {
                node = node.Next;
            }

            return node;
        }

        public fkglsb GetInfo()
        {
            return this.info;
        }

        public void SetInfo(fkglsb value)
        {
            this.info = value;
        }

        public fkglsf GetKind()
        {
            return this.kind;
        }

        public void SetKind(fkglsf value)
        {
            this.kind = value;
        }

        /// <summary>Gets value of use mask for this node.</summary>
        /// <returns>Value of use mask for this node.</returns>
        public fkglsh GetKindMask()
        {
            // Example: kind value 3 gives 1 << 3 = 8, so callers can OR several kinds into one
            // mask for FindNext.
            return (fkglsh)(1 << (int)this.kind);
        }

        /// <summary>Gets type of symbol.</summary>
        /// <returns>Type of symbol.</returns>
        public fkglug GetSymbolType()
        {
            // This checks the subclass, not the kind field; fkglrr computes its type through
            // drtyam, fkglru and fkglrq read a stored member, and any other subclass gives null.
            if (this is fkglru field)
            {
                return field.nbgwkn;
            }

            if (this is fkglrr method)
            {
                return method.drtyam();
            }

            if (this is fkglrq property)
            {
                return property.nbgwjt;
            }

            return null;
        }

        public bool IsStatic
        {
            get
            {
                if (this is fkglrr method)
                {
                    return method.nbgwjr;
                }

                if (this is fkglrq property)
                {
                    return property.nbgwjr;
                }

                if (this is fkglru field)
                {
                    return field.nbgwjr;
                }

                // A node outside the three member subclasses is static only when it is itself an
                // fkglrp.
                return this is fkglrp;
            }
        }

        /// <summary>Gets assembly.</summary>
        /// <returns>The assembly.</returns>
        private System.Reflection.Assembly GetAssembly()
        {
            // The first five kinds read the assembly through Container, which the cast requires to
            // be an fkglrp; fkgltk reads it from this node, and every other kind gives null.
            fkglsf text = this.kind;
            switch (text)
            {
                case fkglsf.fkgltl:
                case fkglsf.fkglte:
                case fkglsf.fkgltu:
                case fkglsf.fkgltv:
                case fkglsf.fkgltw:
                    return ((fkglrp)this.Container).nbgwiz;
                case fkglsf.fkgltk:
                    return ((fkglrp)this).nbgwiz;
                default:
                    return null;
            }
        }

        private bool IsVisibleTo(System.Reflection.Assembly assembly)
        {
            // Uses the same kind grouping as GetAssembly and passes the question to yiawqv on the
            // same fkglrp; other kinds report false.
            fkglsf text = this.kind;
            switch (text)
            {
                case fkglsf.fkgltl:
                case fkglsf.fkglte:
                case fkglsf.fkgltu:
                case fkglsf.fkgltv:
                case fkglsf.fkgltw:
                    return ((fkglrp)this.Container).yiawqv(assembly);
                case fkglsf.fkgltk:
                    return ((fkglrp)this).yiawqv(assembly);
                default:
                    return false;
            }
        }

        public bool SharesAssembly(SymbolNode other)
        {
            System.Reflection.Assembly assembly = this.GetAssembly();
            // This is true when both nodes resolve to the same assembly, including when both
            // resolve to null; otherwise the other node's visibility to this node's assembly
            // decides.
            if (assembly == other.GetAssembly())
            {
                return true;
            }

            return other.IsVisibleTo(assembly);
        }

        public bool IsReadOnly()
        {
            fkglsf text = this.kind;
            // The unsigned subtraction folds a two-value range check into one test: it holds only
            // for fkglto and the next kind value, both read as fkglru, while a smaller kind wraps
            // to a large number.
            if ((uint)(text - fkglsf.fkglto) <= 1)
            {
                return ((fkglru)this).nbgwke;
            }

            if (text == fkglsf.Property)
            {
                // For a property the result comes from its nbgwju accessor, and a null accessor
                // gives false; any kind not matched above counts as read-only.
                fkglrv accessor = ((fkglrq)this).nbgwju;
                return accessor != null && accessor.nbgwke;
            }

            return true;
        }

        public bool IsSpecial()
        {
            fkglrv accessor = this as fkglrv;
            // Nodes that are not fkglrv count as special; for an fkglrv the answer comes from
            // rpdgnj.
            return accessor == null || accessor.rpdgnj();
        }
    }
}

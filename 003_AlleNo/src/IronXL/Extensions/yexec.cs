/*
 * Builds and holds a group of collaborating objects around one shared store, plus a small set
 * holder and a node that forwards results to its owner. EngineContext creates the store first,
 * then the builder and the manager, both bound to that store, and finally hands the builder and
 * manager back to the store before calling its cebqnv. ContextNode builds its own EngineContext
 * and wraps it in a handler and a yexodv state. Its labqhf runs input through that handler and
 * passes any non-null result up to the owner.
 */
using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal abstract class StateBase
    {
        protected StateBase() : base()
        {
        }
    }

    internal sealed class EngineContext
    {
        private readonly IronXL.Extensions.yexogm manager;
        private readonly IronXL.Extensions.yexoai source;
        private readonly IronXL.Extensions.yexogs store;
        private readonly IronXL.Extensions.yexodx builder;
        public EngineContext(IronXL.Extensions.yexoai djq)
        {
            store = new IronXL.Extensions.yexogs();
            // The store field must already be set here, because Store reads it and a null would
            // otherwise reach the builder and the manager.
            builder = new IronXL.Extensions.yexodx(djq, Store);
            manager = new IronXL.Extensions.yexogm(Store);
            // The store is given the builder and manager only after both exist, and cebqnv runs
            // only after that wiring.
            Store.fvevgn(Builder, manager);
            Store.cebqnv();
            source = djq;
        }

        public IronXL.Extensions.yexogs Store
        {
            get
            {
                return store;
            }
        }

        public IronXL.Extensions.yexogs GetStore()
        {
            return Store;
        }

        private IronXL.Extensions.yexodx Builder
        {
            get
            {
                return builder;
            }
        }

        public IronXL.Extensions.yexodx GetBuilder()
        {
            return Builder;
        }

        public IronXL.Extensions.yexoai GetSource()
        {
            return source;
        }

        public IronXL.Extensions.yexogm GetManager()
        {
            return manager;
        }

        /// <summary>
        /// Nothing is cached, so each call asks the builder again.
        /// </summary>
        public IronXL.Extensions.yexoea GetPrimary()
        {
            return GetBuilder().ztp();
        }

        public IronXL.Extensions.yexodi GetSecondary()
        {
            return GetBuilder().ztq();
        }
    }

    internal sealed class ItemSetState : IronXL.Extensions.StateBase
    {
        private readonly System.Collections.Generic.HashSet<IronXL.Extensions.yexodo> items;
        private IronXL.Extensions.yexodo current;
        public bool IsMarked;
        public ItemSetState() : base()
        {
            items = new System.Collections.Generic.HashSet<IronXL.Extensions.yexodo>();
        }

        public void Add(IronXL.Extensions.yexodo djs)
        {
            // A duplicate item leaves the set unchanged, because HashSet ignores repeats.
            items.Add(djs);
        }

        public void CopyTo(ref System.Collections.Generic.HashSet<IronXL.Extensions.yexodo> djt)
        {
            // Merges into the caller's set rather than replacing it, so existing entries stay. A
            // null set throws.
            djt.UnionWith(items);
        }

        public IronXL.Extensions.yexodo GetCurrent()
        {
            return current;
        }

        public bool Contains(IronXL.Extensions.yexodo dju)
        {
            return items.Contains(dju);
        }
    }

    internal sealed class ContextNode : IronXL.Extensions.yexocu, IronXL.Extensions.yexohx
    {
        private IronXL.Extensions.yexodv state;
        private IronXL.Extensions.yexohg owner;
        private IronXL.Extensions.yexohw handler;
        public ContextNode(IronXL.Extensions.yexohg djv, IronXL.Extensions.yexoai a)
        {
            IronXL.Extensions.EngineContext b;
            owner = djv;
            b = new IronXL.Extensions.EngineContext(a);
            // The handler receives this node and the owner's current mbchjs() value at
            // construction time. The node's state is built afterwards from the same context and
            // handler.
            handler = new IronXL.Extensions.yexohw(new IronXL.Extensions.yexohy(b), this, djv.mbchjs());
            state = new IronXL.Extensions.yexodv(b, null, handler);
        }

        private IronXL.Extensions.yexohw GetHandler()
        {
            return handler;
        }

        public override IronXL.Extensions.yexodv ydragr
        {
            get
            {
                return state;
            }
        }

        public override IronXL.Extensions.yexodv mrsurp()
        {
            return state;
        }

        public void labqhf(IronXL.Extensions.yexohj thj)
        {
            // A null from zvp means there is nothing to report, so the owner is left untouched.
            IronXL.Extensions.yexohh b = GetHandler().zvp(thj);
            if (b != null)
            {
                owner.mbchjs(b);
            }
        }
    }
}

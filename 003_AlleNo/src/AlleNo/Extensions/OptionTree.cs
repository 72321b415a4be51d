using System;
using System.Threading;
namespace AlleNo.Extensions
{
    /// <summary>
    ///     Owning object for an option tree whose nodes are addressed by path references.
    /// </summary>
    internal sealed class OptionTree : IOptionTree
    {
        /// <summary>
        ///     A lock for the tree.
        /// </summary>
        private ReaderWriterLock treeLock;
        /// <summary>
        ///     Whether new nodes are created as literal nodes.
        /// </summary>
        private bool usesLiteralNodes;
        private IOptionHost host;
        private OptionStore store;
        private OptionNode root;
        private readonly OptionContext context;
        /// <summary>
        ///     Handlers raised when an option is reported as changed.
        /// </summary>
        private OptionEventHandler changed;
        /// <summary>
        ///     Handlers raised when an option is deleted.
        /// </summary>
        private OptionEventHandler deleted;
        internal OptionTree()
        {
        }
        internal OptionTree(OptionContext context, OptionStore store)
        {
            this.context = context;
            Store = store;
        }
        internal IOptionHost Host { get => host; private set => host = value; }
        internal OptionStore Store { get => store; private set => store = value; }
        /// <summary>
        ///     The node that is the parent of every other node inside this tree
        /// </summary>
        internal OptionNode Root
        {
            get
            {
                return root;
            }
            private set
            {
                root = value;
            }
        }
        internal OptionContext Context { get => context; }
        #region Events
        /// <summary>
        /// Lock-free subscription: the combined delegate is published only if the field still holds
        /// the value it was built from. Otherwise the loop retries against the newer list, so
        /// concurrent adds are never lost.
        /// </summary>
        public event OptionEventHandler Changed
        {
            add
            {
                OptionEventHandler combined;
                OptionEventHandler previous;
                OptionEventHandler current = changed;
                do { previous = current; combined = (OptionEventHandler)Delegate.Combine(previous, value); }
                while (!ReferenceEquals(previous, current = Interlocked.CompareExchange(ref changed, combined, previous)));
            }
            // Same compare-and-swap retry as add, so a concurrent subscribe is not overwritten by
            // this removal.
            remove
            {
                OptionEventHandler reduced;
                OptionEventHandler previous;
                OptionEventHandler current = changed;
                do { previous = current; reduced = (OptionEventHandler)Delegate.Remove(previous, value); }
                while (!ReferenceEquals(previous, current = Interlocked.CompareExchange(ref changed, reduced, previous)));
            }
        }
        public event OptionEventHandler Deleted
        {
            add
            {
                OptionEventHandler combined;
                OptionEventHandler previous;
                OptionEventHandler current = deleted;
                do { previous = current; combined = (OptionEventHandler)Delegate.Combine(previous, value); }
                while (!ReferenceEquals(previous, current = Interlocked.CompareExchange(ref deleted, combined, previous)));
            }
            remove
            {
                OptionEventHandler reduced;
                OptionEventHandler previous;
                OptionEventHandler current = deleted;
                do { previous = current; reduced = (OptionEventHandler)Delegate.Remove(previous, value); }
                while (!ReferenceEquals(previous, current = Interlocked.CompareExchange(ref deleted, reduced, previous)));
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Must run before any lookup, delete or value change, because those all take treeLock,
        /// which is only created here. The root gets an empty reference and no parent.
        /// </summary>
        void IOptionTree.Initialize(IOptionHost host, bool usesLiteralNodes)
        {
            Host = host;
            treeLock = new ReaderWriterLock();
            this.usesLiteralNodes = usesLiteralNodes;
            // The root follows the same literal-or-standard choice as the nodes created later in
            // GetOrCreateNode.
            Root = this.usesLiteralNodes ? LiteralOptionNode.Create(this, null, string.Empty, null) : (OptionNode)StandardOptionNode.Create(this, null, string.Empty);
        }
        /// <summary>
        ///     Whether new nodes are created as literal nodes.
        /// </summary>
        bool IOptionTree.UsesLiteralNodes { get { return usesLiteralNodes; } }
        #endregion
        #region Access Value(s)
        /// <summary>
        /// Gets a value of the option at the given reference
        /// </summary>
        /// <param name="name">Name of the value</param>
        /// <param name="reference">Full reference of the option</param>
        /// <returns>Value of the option</returns>
        public object GetValue(string name, string reference) => ((OptionNode)FindEffectiveNode(reference)).GetValue(name);
        /// <summary>
        /// Gets the reference of the option that supplies the value for the given full reference
        /// </summary>
        /// <param name="reference">Full reference of the option</param>
        /// <returns>Null if no option is found, otherwise the reference of that option</returns>
        public string ResolveReference(string reference) => FindEffectiveNode(reference)?.Reference;
        /// <summary>
        /// Gets the node at the given reference, moving up to its parents while the node inherits from them
        /// </summary>
        /// <param name="reference">full reference of the node to search for</param>
        /// <returns>The node that supplies the value</returns>
        public IOptionNode FindEffectiveNode(string reference)
        {
            // This can return an ancestor of the reference when a child could not be added. The
            // inheritance walk then starts from that shallower node.
            OptionNode node = (OptionNode)GetOrCreateNode(reference);
            // The walk climbs while nodes inherit but stops just below the root. For "a/b/c" where
            // c and b inherit, the result is a. The root is returned only when the reference
            // itself has no parts.
            while (node.IsInherited)
            {
                OptionNode parent = node.Parent;
                if (parent.IsRoot) break;
                node = parent;
            }
            return node;
        }
        /// <summary>
        /// Navigates the tree to the given full reference, creating missing nodes where allowed
        /// </summary>
        /// <param name="reference">full reference of the node to search for</param>
        /// <returns>The deepest node that exists or could be created on the way to the reference</returns>
        public IOptionNode GetOrCreateNode(string reference)
        {
            #region Argument Checking
            // Validation happens before any lock is taken, so a bad reference never touches the
            // tree.
            if (!OptionPath.IsValid(reference))
            {
                throw OptionErrors.InvalidArgument(StringTable.Get(883517));
            }
            string[] parts = OptionPath.Split(reference);
            #endregion
            int depth;
            OptionNode node;

            try
            {
                // The cheap shared pass covers the common case where the whole path already
                // exists, or where the next part cannot be added anyway.
                AcquireReadLock();
                FindDeepestNode(parts, out depth, out node);
                // If the next part is refused, the deepest existing node is returned rather than
                // an error.
                if (depth == parts.Length || !node.CanAddChild(parts[depth])) return node;
            }
            finally { ReleaseReadLock(); }

            // ReaderWriterLock is released and re-acquired here rather than upgraded. Another
            // thread may change the tree in between, so the search below is repeated under the
            // writer lock.
            try
            {
                AcquireWriteLock();
                FindDeepestNode(parts, out depth, out node);
                // Another writer may have created the full path since the read pass.
                if (depth == parts.Length) return node;
                // Rebuilds the reference of the matched prefix so each new child gets its full
                // path. Matching "a" of "a/b/c" gives "a", then "a/b", then "a/b/c".
                string path = string.Join(StringTable.Get(883496), parts, 0, depth);
                // Creation stops at the first part the current node refuses, leaving a partial
                // branch in place.
                while (depth < parts.Length && node.CanAddChild(parts[depth]))
                {
                    string name = parts[depth];
                    path = OptionPath.Combine(path, name);
                    OptionNode child = usesLiteralNodes ? LiteralOptionNode.Create(this, node, path, null) : (OptionNode)StandardOptionNode.Create(this, node, path);
                    node.AddChild(name, child);
                    depth++;
                    node = child;
                }
                return node;
            }
            finally
            {
                ReleaseWriteLock();
            }
        }
        #endregion
        #region Manage Locks / Access / Change events
        /// <summary>
        ///     Deletes the option at the given reference.
        /// </summary>
        public void Delete(string reference) { DeleteCore(reference, null); }
        private void AcquireReadLock()
        {
            // The lock must not be taken again by the same thread. Re-entering the tree while
            // holding either lock throws instead of nesting.
            if (treeLock.IsReaderLockHeld) { throw OptionErrors.InvalidOperation(StringTable.Get(883498)); }
            if (treeLock.IsWriterLockHeld) { throw OptionErrors.InvalidOperation(StringTable.Get(883634)); }
            // A timeout of -1 waits without limit.
            treeLock.AcquireReaderLock(-1);
        }
        private void ReleaseReadLock() { if (treeLock.IsReaderLockHeld) { treeLock.ReleaseReaderLock(); } }
        private void AcquireWriteLock()
        {
            // A thread holding the reader lock cannot move to the writer lock here; it throws
            // instead.
            if (treeLock.IsReaderLockHeld)
            {
                throw OptionErrors.InvalidOperation(StringTable.Get(882746));
            }
            if (treeLock.IsWriterLockHeld)
            {
                throw OptionErrors.InvalidOperation(StringTable.Get(882883));
            }
            treeLock.AcquireWriterLock(-1);
        }
        private void ReleaseWriteLock() { if (treeLock.IsWriterLockHeld) { treeLock.ReleaseWriterLock(); } }
        /// <summary>
        /// Iterates down the tree until the deepest existing node on the path is found.
        /// At the end, node is the deepest valid node and depth the number of path parts matched.
        /// </summary>
        /// <param name="parts"></param>
        /// <param name="depth"></param>
        /// <param name="node"></param>
        private void FindDeepestNode(string[] parts, out int depth, out OptionNode node)
        {
            // After the loop, depth equals parts.Length only when every part matched.
            node = Root;
            for (depth = 0; depth < parts.Length; depth++)
            {
                OptionNode child = node.GetChild(parts[depth]);
                if (child == null) break;
                node = child;
            }
        }
        private void DeleteCore(string reference, OptionNode expected)
        {
            #region Argument Checking
            if (!OptionPath.IsValid(reference))
            {
                throw OptionErrors.InvalidArgument(StringTable.Get(883020));
            }
            string[] parts = OptionPath.Split(reference);
            #endregion
            OptionNode node; int depth;

            try
            {
                AcquireWriteLock();

                FindDeepestNode(parts, out depth, out node);
                // A missing path is ignored: nothing is removed and no event is raised.
                if (depth != parts.Length)
                {
                    return;
                }
                // When a node is given, it is deleted only if it is still the node at that
                // reference. A node that was replaced at the same path is left alone.
                if (expected != null && !ReferenceEquals(expected, node))
                {
                    return;
                }
                node.Parent.RemoveChild(parts[parts.Length - 1]);
            }
            finally
            {
                ReleaseWriteLock();
            }

            // The event and Detach run after the writer lock is released. Handlers can then call
            // back into the tree without hitting the re-entry checks.
            RaiseDeleted(new OptionEventArgs(reference));
            node.Detach();
        }
        #endregion
        #region Other Methods
        public void Delete(OptionNode node)
        {
            DeleteCore(node.Reference, node);
        }
        /// <summary>
        /// Changes the value of the given node if it is still part of the tree.
        /// </summary>
        /// <param name="node">Node to change</param>
        /// <param name="value">New value of the node</param>
        /// <param name="encapsulated">Whether the value is encapsulated</param>
        public void SetValue(OptionNode node, string value, bool encapsulated)
        {
            int depth; OptionNode found;
            // Read lock only: the tree shape is not changed, just one node's value.
            string[] parts = OptionPath.Split(node.Reference);
            try
            {
                AcquireReadLock();
                FindDeepestNode(parts, out depth, out found);
                // A node no longer reachable at its own reference is ignored without error.
                if (depth == parts.Length && ReferenceEquals(node, found)) { found.SetValue(value, encapsulated); }
            }
            finally
            {
                ReleaseReadLock();
            }
        }
        #region Fire Event
        /// <summary>
        /// Raised whenever an option is deleted.
        /// </summary>
        /// <param name="args">Details for the event.</param>
        private void RaiseDeleted(OptionEventArgs args)
        {
            // Copying the field first means a concurrent unsubscribe cannot null it between the
            // check and the call.
            OptionEventHandler handler = deleted;
            if (handler == null) { return; }
            handler(this, args);
        }
        /// <summary>
        /// Reports a change of the option at the given reference.
        /// </summary>
        internal void NotifyChanged(string reference) { RaiseChanged(new OptionEventArgs(reference)); }
        /// <summary>
        /// Raised whenever an option is reported as changed.
        /// </summary>
        /// <param name="args">Details for the event.</param>
        private void RaiseChanged(OptionEventArgs args)
        {
            // The local copy guards against a concurrent removal, as in RaiseDeleted.
            OptionEventHandler handler = changed;
            if (handler == null) return;
            handler(this, args);
        }
        #endregion
        #endregion
    }
}

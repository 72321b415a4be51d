/*
 * Keeps a tree of mafivy nodes addressed by path strings, guarded by a ReaderWriterLock. jifchs
 * must run first, because it creates the lock and the root node that every path method uses.
 * jifchw walks the existing children under a read lock. If a missing segment may be created, it
 * walks again under a write lock and adds the missing nodes. Removals detach the node under the
 * write lock, then raise gvavke and call dnwrso after the lock is released. Both events are
 * updated without locks, using compare-and-swap loops.
 */
using System;

namespace AlleNo.Extensions
{
    sealed class mafjef : mafjdy
    {
        /// <summary>
        /// Set only in jifchs. Before that call, EnterRead and EnterWrite dereference null and
        /// throw NullReferenceException.
        /// </summary>
        private System.Threading.ReaderWriterLock syncLock;

        /// <summary>
        /// Picks the factory for every node, including the root: mafizt.Create when true,
        /// mafjat.Create otherwise.
        /// </summary>
        private bool useAlternateNodes;

        private mafjdv settings;

        private mafjcv context;

        /// <summary>
        /// The tree's root, created in jifchs with an empty path and no parent. FindDeepest starts
        /// every walk here.
        /// </summary>
        private mafivy root;

        private readonly mafiwl parent;

        private mafjed changedHandlers;

        private mafjed removedHandlers;

        /// <summary>
        /// This constructor leaves parent and context null.
        /// </summary>
        internal mafjef()
        {
        }

        internal mafjef(mafiwl owner, mafjcv nodeContext)
        {
            parent = owner;
            mdbjls = nodeContext;
        }

        internal mafjdv mdbjlr
        {
            get
            {
                return settings;
            }
            private set
            {
                settings = value;
            }
        }

        internal mafjcv mdbjls
        {
            get
            {
                return context;
            }
            private set
            {
                context = value;
            }
        }

        internal mafivy mdbjlt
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

        internal mafiwl mdbjlu
        {
            get
            {
                return parent;
            }
        }

        /// <summary>
        /// Adds with a compare-and-swap loop: it builds the combined delegate from the value it
        /// read and stores it only if the field still holds that value. Otherwise it retries with
        /// the newer value, so concurrent subscriptions are not lost.
        /// </summary>
        public event mafjed gvavkd
        {
            add
            {
                mafjed original;
                mafjed current = changedHandlers;

                do
                {
                    original = current;
                    mafjed combined = (mafjed)System.Delegate.Combine(original, value);
                    current = System.Threading.Interlocked.CompareExchange(
                            ref changedHandlers,
                            combined,
                            original);
                } while ((object)current != (object)original);
            }

            remove
            {
                mafjed original;
                mafjed current = changedHandlers;

                do
                {
                    original = current;
                    // Delegate.Remove yields null when the last handler goes, and OnChanged checks
                    // for that null.
                    mafjed remaining = (mafjed)System.Delegate.Remove(original, value);
                    current = System.Threading.Interlocked.CompareExchange(
                            ref changedHandlers,
                            remaining,
                            original);
                } while ((object)current != (object)original);
            }
        }

        /// <summary>
        /// Uses the same lock-free pattern as gvavkd, applied to removedHandlers.
        /// </summary>
        public event mafjed gvavke
        {
            add
            {
                mafjed original;
                mafjed current = removedHandlers;

                do
                {
                    original = current;
                    mafjed combined = (mafjed)System.Delegate.Combine(original, value);
                    current = System.Threading.Interlocked.CompareExchange(
                            ref removedHandlers,
                            combined,
                            original);
                } while ((object)current != (object)original);
            }

            remove
            {
                mafjed original;
                mafjed current = removedHandlers;

                do
                {
                    original = current;
                    mafjed remaining = (mafjed)System.Delegate.Remove(original, value);
                    current = System.Threading.Interlocked.CompareExchange(
                            ref removedHandlers,
                            remaining,
                            original);
                } while ((object)current != (object)original);
            }
        }

        /// <summary>
        /// Calling this again replaces both the lock and the root, which drops the whole previous
        /// tree.
        /// </summary>
        void mafjdy.jifchs(mafjdv nodeSettings, bool alternateNodes)
        {
            mdbjlr = nodeSettings;
            useAlternateNodes = alternateNodes;
            syncLock = new System.Threading.ReaderWriterLock();
            mdbjlt = useAlternateNodes ?
                mafizt.Create(this, null, string.Empty, null) :
                (mafivy)mafjat.Create(this, null, string.Empty);
        }

        bool mafjdy.mdbjlv
        {
            get
            {
                return useAlternateNodes;
            }
        }

        public object jifcht(string name, string path)
        {
            mafivy node = (mafivy)jifchv(path);
            object obj = node.oajoru(name);
            return obj;
        }

        public string jifchu(string path)
        {
            mafjdx node = jifchv(path);
            string str = node != null ?
                node.oiquuj :
                null;
            return str;
        }

        /// <summary>
        /// Climbs from the node found or created by jifchw through clrflm while clrflv holds,
        /// stopping below the first ancestor whose clrfln is true. For example, with c.clrflv true,
        /// b.clrfln false, b.clrflv true and root.clrfln true, the result is b.
        /// </summary>
        public mafjdx jifchv(string path)
        {
            mafivy node = (mafivy)jifchw(path);

            while (node.clrflv)
            {
                mafivy next = node.clrflm;
                if (next.clrfln)
                {
                    return node;
                }

                node = next;
            }

            return node;
        }

        public mafjdx jifchw(string path)
        {
            if (!mafiwk.qaadfp(path))
            {
                throw mafiyr.wcqaur("path");
            }

            // Segments of the path, as split by qaadfr.
            string[] parts = mafiwk.qaadfr(path);
            int index;
            mafivy node;
            try
            {
                // Optimistic phase: if every segment exists, or dnwrsn refuses the first missing
                // one, it returns the deepest existing node without taking the write lock.
                EnterRead();
                FindDeepest(parts, out index, out node);
                if (index == parts.Length || !node.dnwrsn(parts[index]))
                {
                    return node;
                }
            }
            finally
            {
                ExitRead();
            }

            // The read lock is already released here, because EnterWrite throws while a reader
            // lock is held. The walk is repeated since another thread may have added nodes between
            // the two locks.
            try
            {
                EnterWrite();
                FindDeepest(parts, out index, out node);
                if (index == parts.Length)
                {
                    return node;
                }

                // Rebuilds the path of the deepest existing node from its leading segments, so
                // that each new child gets its full path.
                string nodePath = string.Join(maflmp.lhgapx(950674), parts, 0, index);
                // Creation stops at the first segment dnwrsn refuses, which returns the last node
                // created rather than the full path.
                while (index < parts.Length && node.dnwrsn(parts[index]))
                {
                    string name = parts[index];
                    nodePath = mafiwk.qaadfq(nodePath, name);
                    mafivy child = useAlternateNodes ?
                        mafizt.Create(this, node, nodePath, null) :
                        (mafivy)mafjat.Create(this, node, nodePath);
                    // Each child is attached to its parent before the loop descends into it.
                    node.dnwrsl(name, child);
                    index++;
                    node = child;
                }

                return node;
            }
            finally
            {
                ExitWrite();
            }
        }

        /// <summary>
        /// Passes no expected node, so whatever node sits at the path is removed.
        /// </summary>
        public void jifchx(string path)
        {
            RemoveNode(path, null);
        }

        /// <summary>
        /// Locks are not taken twice: a thread already holding either lock gets an exception
        /// instead of nesting. Otherwise it waits without a timeout.
        /// </summary>
        private void EnterRead()
        {
            if (syncLock.IsReaderLockHeld)
            {
                throw mafiyr.wcqauv("cachelockexcept");
            }

            if (syncLock.IsWriterLockHeld)
            {
                throw mafiyr.wcqauv("scopechanged");
            }

            syncLock.AcquireReaderLock(System.Threading.Timeout.Infinite);
        }

        /// <summary>
        /// Releases only if held, so the finally blocks do no harm when Enter threw before
        /// acquiring.
        /// </summary>
        private void ExitRead()
        {
            if (syncLock.IsReaderLockHeld)
            {
                syncLock.ReleaseReaderLock();
            }
        }

        private void EnterWrite()
        {
            if (syncLock.IsReaderLockHeld)
            {
                throw mafiyr.wcqauv("cachelockexcept");
            }

            if (syncLock.IsWriterLockHeld)
            {
                throw mafiyr.wcqauv("scopechanged");
            }

            syncLock.AcquireWriterLock(System.Threading.Timeout.Infinite);
        }

        private void ExitWrite()
        {
            if (syncLock.IsWriterLockHeld)
            {
                syncLock.ReleaseWriterLock();
            }
        }

        /// <summary>
        /// Sets index to the number of leading segments that exist and node to the deepest one,
        /// which is the root when index is 0. For example, with root→a→b and parts [a,b,c], this
        /// gives index 2 and node b.
        /// </summary>
        private void FindDeepest(string[] parts, out int index, out mafivy node)
        {
            node = mdbjlt;
            index = 0;
            while (index < parts.Length)
            {
                mafivy child = node.dnwrsk(parts[index]);
                if (child == null)
                {
                    return;
                }

                node = child;
                index++;
            }
        }

        /// <summary>
        /// Does nothing when the full path is missing or when expected is given and a different
        /// instance now sits at the path.
        /// </summary>
        private void RemoveNode(string path, mafivy expected)
        {
            mafivy node;
            int index;
            if (!mafiwk.qaadfp(path))
            {
                throw mafiyr.wcqaur(maflmp.lhgapx(954286));
            }

            string[] parts = mafiwk.qaadfr(path);
            try
            {
                EnterWrite();
                FindDeepest(parts, out index, out node);
                if (index != parts.Length)
                {
                    return;
                }

                if (expected != null && (object)expected != (object)node)
                {
                    return;
                }

                // clrflm is the parent here, and the child is removed from it under its last
                // segment name.
                node.clrflm.dnwrsm(parts[parts.Length - 1]);
            }
            finally
            {
                ExitWrite();
            }

            // Runs after the write lock is released, so a handler that calls back into the tree
            // does not hit the lock exceptions.
            OnRemoved(new mafjec(path));
            node.dnwrso();
        }

        /// <summary>
        /// Removes the node only if that same instance is still at its own path.
        /// </summary>
        public void ctucqu(mafivy node)
        {
            RemoveNode(node.oiquuj, node);
        }

        /// <summary>
        /// Calls dnwrsj only while the node is still reachable at its oiquuj path as the same
        /// instance, under the read lock. Otherwise it silently returns.
        /// </summary>
        public void ctucqv(mafivy node, string name, bool flag)
        {
            int index;
            mafivy found;
            string[] parts = mafiwk.qaadfr(node.oiquuj);
            try
            {
                EnterRead();
                FindDeepest(parts, out index, out found);
                if (index != parts.Length)
                {
                    return;
                }

                if ((object)node != (object)found)
                {
                    return;
                }

                found.dnwrsj(name, flag);
            }
            finally
            {
                ExitRead();
            }
        }

        private void OnRemoved(mafjec args)
        {
            // Copying to a local means a concurrent unsubscription cannot null the field between
            // the check and the call.
            mafjed handler = removedHandlers;
            if (handler == null)
            {
                return;
            }

            handler(this, args);
        }

        /// <summary>
        /// Raises gvavkd for the path without taking the lock.
        /// </summary>
        internal void ctucqx(string path)
        {
            OnChanged(new mafjec(path));
        }

        private void OnChanged(mafjec args)
        {
            mafjed handler = changedHandlers;
            if (handler == null)
            {
                return;
            }

            handler(this, args);
        }
    }
}

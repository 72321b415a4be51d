/*
 * Keeps a tree of cache nodes addressed by split paths and guarded by a ReaderWriterLock. Lookups
 * walk down from the root under a read lock through FindDeepestNode. When segments are missing,
 * hgqhco switches to the writer lock, searches again and creates children of one of two node
 * types, chosen by _persistent. Removal and append look up the node's own path again and act only
 * if the same instance is still there. Removal fires the removed-node event after the lock is
 * released, and each locking helper throws if the current thread already holds a lock, so locked
 * sections must not call into one another.
 */
using System;
using System.Threading;

namespace AlleNo.Extensions
{
    /// <summary>
    ///     基于读写锁、按路径分层存储缓存节点的线程安全集合。
    /// </summary>
    internal sealed class fkgnks : fkgnkl
    {
        /// <summary>
        ///     保护缓存树的读写锁。
        /// </summary>
        private ReaderWriterLock _lock;

        /// <summary>
        ///     决定新建节点时使用哪一种节点实现。
        /// </summary>
        private bool _persistent;

        /// <summary>
        /// Statistics object exposed through fpcley; only its private setter writes it here.
        /// </summary>
        private fkgnki _statistics;

        /// <summary>
        /// Counter supplied by the two-argument constructor and exposed through fpclez.
        /// </summary>
        private fkgnji _counter;

        /// <summary>
        ///     缓存树的根节点。
        /// </summary>
        private fkgncl _root;

        /// <summary>
        /// Readonly, assigned only by the two-argument constructor and exposed through fpclfb; path
        /// searches start from _root (fpclfa), not from this field.
        /// </summary>
        private readonly fkgncy _rootNode;

        /// <summary>
        ///     报告错误时调用的事件处理程序。
        /// </summary>
        private fkgnkq _errorHandlers;

        /// <summary>
        ///     移除节点后调用的事件处理程序。
        /// </summary>
        private fkgnkq _removedHandlers;

        /// <summary>
        /// Leaves every field at its default, including the root node and the counter.
        /// </summary>
        internal fkgnks()
        {
        }

        /// <summary>
        ///     使用 <paramref name="rootNode"/> 和计数器 <paramref name="counter"/> 初始化类的实例。
        /// </summary>
        /// <param name="rootNode">
        ///     存储根缓存节点。
        /// </param>
        /// <param name="counter">
        ///     计数器。
        /// </param>
        internal fkgnks(fkgncy rootNode, fkgnji counter)
        {
            _rootNode=rootNode;
            // Goes through the private setter of fpclez, which stores into _counter.
            fpclez=counter;
        }

        internal fkgnki fpcley
        {
            get
            {
                return _statistics;
            }
            private set
            {
                _statistics=value;
            }
        }

        internal fkgnji fpclez
        {
            get
            {
                return _counter;
            }
            private set
            {
                _counter=value;
            }
        }

        /// <summary>
        ///     缓存树的根节点。
        /// </summary>
        internal fkgncl fpclfa
        {
            get
            {
                return _root;
            }
            private set
            {
                _root=value;
            }
        }

        internal fkgncy fpclfb
        {
            get
            {
                return _rootNode;
            }
        }

        public event fkgnkq mswsrr
        {
            add
            {
                // Lock-free subscribe: the handler is combined with a snapshot, and the result is
                // published only if the field still holds that snapshot; if another thread changed
                // the field meanwhile, CompareExchange returns the newer value and the loop
                // retries with it.
                fkgnkq current = _errorHandlers;
                fkgnkq previous;
                do
                {
                    previous = current;
                    fkgnkq combined = (fkgnkq)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref _errorHandlers, combined, previous);
                }
                while ((object)current != (object)previous);
            }
            remove
            {
                // Same retry loop as add, using Delegate.Remove; removing a handler that was never
                // subscribed leaves the list unchanged.
                fkgnkq current = _errorHandlers;
                fkgnkq previous;
                do
                {
                    previous = current;
                    fkgnkq remaining = (fkgnkq)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref _errorHandlers, remaining, previous);
                }
                while ((object)current != (object)previous);
            }
        }

        public event fkgnkq mswsrs
        {
            add
            {
                // Same compare-exchange pattern as the error event, applied to the removed-node
                // handlers.
                fkgnkq current = _removedHandlers;
                fkgnkq previous;
                do
                {
                    previous = current;
                    fkgnkq combined = (fkgnkq)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref _removedHandlers, combined, previous);
                }
                while ((object)current != (object)previous);
            }
            remove
            {
                fkgnkq current = _removedHandlers;
                fkgnkq previous;
                do
                {
                    previous = current;
                    fkgnkq remaining = (fkgnkq)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref _removedHandlers, remaining, previous);
                }
                while ((object)current != (object)previous);
            }
        }

        /// <summary>
        /// Reports the flag that hgqhco reads when choosing between fkgngg and fkgnhg for new
        /// nodes.
        /// </summary>
        bool fkgnkl.lgkayu
        {
            get
            {
                return _persistent;
            }
        }

        /// <summary>
        ///     检索路径 <paramref name="path"/> 所定位节点中键为 <paramref name="key"/> 的缓存项。
        /// </summary>
        /// <param name="key">缓存项的键。</param>
        /// <param name="path">缓存的完整路径。</param>
        /// <returns>节点中键为 <paramref name="key"/> 的缓存项。</returns>
        public object hgqhcl(string key, string path)
        {
            // Uses the node after the upward walk of hgqhcn, so the item may come from an ancestor
            // of the exact path; the cast assumes the node is an fkgncl.
            fkgncl node = (fkgncl)hgqhcn(path);
            return node.xgidrs(key);
        }

        /// <summary>
        ///     检索指定 <paramref name="path"/> 所定位的节点的路径，未定位到节点时返回 <b>Null</b>。
        /// </summary>
        /// <param name="path">缓存的完整路径。</param>
        /// <returns>所定位节点的路径，未定位到节点时返回 <b>Null</b>。</returns>
        public string hgqhcm(string path)
        {
            fkgnkk node = hgqhcn(path);
            if (node == null)
            {
                return null;
            }

            // uaqijs is the node's own path, which can be shorter than the requested one when
            // hgqhco or hgqhcn stopped early.
            return node.uaqijs;
        }

        /// <summary>
        ///     检索指定 <paramref name="path"/> 的缓存节点，并沿父节点向上查找，直到节点不再满足条件或父节点满足终止条件。
        /// </summary>
        /// <param name="path">缓存的完整路径。</param>
        /// <returns>查找到的缓存节点。</returns>
        public fkgnkk hgqhcn(string path)
        {
            // Starts from the node hgqhco returns, which may create missing nodes as a side
            // effect.
            fkgncl node = (fkgncl)hgqhco(path);
            // Climbs while the current node reports uaqijh but stops before stepping onto a parent
            // whose uaqiiz is set; for A/B/C with C and B flagged uaqijh and A flagged uaqiiz, the
            // walk moves from C to B, then breaks and returns B.
            while (node.uaqijh)
            {
                fkgncl parent = node.uaqiiy;
                if (parent.uaqiiz)
                {
                    break;
                }

                node = parent;
            }

            return node;
        }

        /// <summary>
        ///     在读锁下检索指定 <paramref name="path"/> 的缓存节点；路径上缺少的节点在写锁下依次创建。
        /// </summary>
        /// <param name="path">缓存的完整路径。</param>
        /// <returns>指定 <paramref name="path"/> 的缓存节点。</returns>
        public fkgnkk hgqhco(string path)
        {
            // Paths that fkgncx.nvjpdj does not accept are rejected before any lock is taken.
            if (!fkgncx.nvjpdj(path))
            {
                throw fkgnfe.pftjcn(fkgozf.fmodpk(964906));
            }

            string[] segments = fkgncx.nvjpdl(path);
            int index;
            fkgncl node;

            AcquireReaderLock();
            try
            {
                FindDeepestNode(segments, out index, out node);
                // An index equal to the segment count means every segment was found; otherwise
                // jvjunq on the deepest node decides whether creation is attempted, and if it
                // returns false that partial node is returned without taking the write lock.
                if (index == segments.Length || !node.jvjunq(segments[index]))
                {
                    return node;
                }
            }
            finally
            {
                ReleaseReaderLock();
            }

            // The read lock is released before the write lock is requested, so another thread may
            // change the tree in between; that is why the search is repeated here.
            AcquireWriterLock();
            try
            {
                int createIndex;
                fkgncl parent;
                FindDeepestNode(segments, out createIndex, out parent);
                if (createIndex == segments.Length)
                {
                    return parent;
                }

                // Rebuilds the path of the deepest existing node by joining createIndex segments
                // from the start index FindDeepestNode uses; each new child's path extends it by
                // one segment.
                string currentPath = string.Join(fkgozf.fmodpk(964919), segments, fkgozg.fmodpn(1), createIndex);
                fkgncl child;
                // Creates one child per missing segment and stops at the end of the path or when
                // the current parent returns false from jvjunq; the last node reached is returned
                // even if it falls short of the full path.
                for (; createIndex < segments.Length && parent.jvjunq(segments[createIndex]); parent = child)
                {
                    string name = segments[createIndex];
                    currentPath = fkgncx.nvjpdk(currentPath, name);
                    // Either implementation gets this container, its parent and its full path, and
                    // is registered under the segment name before it becomes the next parent.
                    child = _persistent ? fkgngg.Create(this, parent, currentPath, null) : (fkgncl)fkgnhg.Create(this, parent, currentPath);
                    parent.jvjuno(name, child);
                    // Advances by the same step FindDeepestNode uses.
                    createIndex += fkgozg.fmodpn(0);
                }

                return parent;
            }
            finally
            {
                ReleaseWriterLock();
            }
        }

        /// <summary>
        ///     移除指定 <paramref name="path"/> 的缓存节点。
        /// </summary>
        /// <param name="path">缓存的完整路径。</param>
        public void hgqhcp(string path)
        {
            RemoveNode(path, null);
        }

        /// <summary>
        ///     获取读锁；当前线程已持有读锁或写锁时抛出异常。
        /// </summary>
        private void AcquireReaderLock()
        {
            // The held checks refer to the current thread, so re-entry raises an exception instead
            // of reaching the infinite-timeout acquire.
            if (_lock.IsReaderLockHeld)
            {
                throw fkgnfe.pftjcr(fkgozf.fmodpk(964921));
            }

            if (_lock.IsWriterLockHeld)
            {
                throw fkgnfe.pftjcr(fkgozf.fmodpk(964785));
            }

            _lock.AcquireReaderLock(Timeout.Infinite);
        }

        /// <summary>
        ///     当前线程持有读锁时释放读锁。
        /// </summary>
        private void ReleaseReaderLock()
        {
            // Checking ownership first means finally blocks do not throw when the current thread
            // holds no reader lock.
            if (_lock.IsReaderLockHeld)
            {
                _lock.ReleaseReaderLock();
            }
        }

        /// <summary>
        ///     获取写锁；当前线程已持有读锁或写锁时抛出异常。
        /// </summary>
        private void AcquireWriterLock()
        {
            // A thread that already holds the read lock and then waits for the writer lock waits
            // on itself, so both held states are rejected first.
            if (_lock.IsReaderLockHeld)
            {
                throw fkgnfe.pftjcr(fkgozf.fmodpk(964649));
            }

            if (_lock.IsWriterLockHeld)
            {
                throw fkgnfe.pftjcr(fkgozf.fmodpk(966560));
            }

            _lock.AcquireWriterLock(Timeout.Infinite);
        }

        /// <summary>
        ///     当前线程持有写锁时释放写锁。
        /// </summary>
        private void ReleaseWriterLock()
        {
            if (_lock.IsWriterLockHeld)
            {
                _lock.ReleaseWriterLock();
            }
        }

        /// <summary>
        ///     从根节点开始沿路径向下查找已存在的最深节点。
        /// </summary>
        /// <param name="segments">
        ///     缓存路径分割后的字符串数组。
        /// </param>
        /// <param name="index">
        ///     第一个未找到的路径段的位置。
        /// </param>
        /// <param name="node">
        ///     找到的最深节点。
        /// </param>
        private void FindDeepestNode(string[] segments, out int index, out fkgncl node)
        {
            // Starts at the root property fpclfa; if no segment matches, the root comes back with
            // index at the start value.
            node = fpclfa;
            // Stops at the first segment that has no child and leaves index on it; after a full
            // match, index equals segments.Length.
            for (index = fkgozg.fmodpn(1); index < segments.Length; index += fkgozg.fmodpn(0))
            {
                fkgncl child = node.jvjunn(segments[index]);
                if (child == null)
                {
                    break;
                }

                node = child;
            }
        }

        /// <summary>
        ///     在写锁下定位 <paramref name="path"/> 的节点；若完整定位成功且与 <paramref name="expected"/> 相符
        ///     （或 <paramref name="expected"/> 为 <b>Null</b>），则将其从父节点移除并触发移除事件。
        /// </summary>
        /// <param name="path">缓存的完整路径。</param>
        /// <param name="expected">预期定位到的节点。</param>
        private void RemoveNode(string path, fkgncl expected)
        {
            // Same path validation as hgqhco, with its own message.
            if (!fkgncx.nvjpdj(path))
            {
                throw fkgnfe.pftjcn(fkgozf.fmodpk(966427));
            }

            string[] segments = fkgncx.nvjpdl(path);
            int index;
            fkgncl node;

            // Only the write lock is used here, because the tree is modified.
            AcquireWriterLock();
            try
            {
                FindDeepestNode(segments, out index, out node);
                // A path that does not fully resolve is ignored, and no event is raised.
                if (index != segments.Length)
                {
                    return;
                }

                // When an expected node is given, a different instance found at the path is left
                // in place.
                if (expected != null && expected != node)
                {
                    return;
                }

                // The last segment is the node's name under its parent uaqiiy.
                node.uaqiiy.jvjunp(segments[segments.Length - fkgozg.fmodpn(0)]);
            }
            finally
            {
                ReleaseWriterLock();
            }

            // Runs after the write lock is released, so a handler can call locking methods of this
            // class without hitting the re-entry exceptions; jvjunr is called on the detached node
            // after the event.
            OnNodeRemoved(new fkgnkp(path));
            node.jvjunr();
        }

        /// <summary>
        ///     移除指定的 <paramref name="node"/>。
        /// </summary>
        /// <param name="node">要移除的节点。</param>
        public void hgqhcf(fkgncl node)
        {
            // Passing the node as expected means a stale node whose path now holds another
            // instance is not removed.
            RemoveNode(node.uaqijs, node);
        }

        /// <summary>
        ///     在读锁下定位 <paramref name="node"/>，定位成功时向其追加 <paramref name="text"/>。
        /// </summary>
        /// <param name="node">要追加内容的节点。</param>
        /// <param name="text">追加的内容。</param>
        /// <param name="appendNewLine">是否在内容结尾追加换行符。</param>
        public void hgqhcg(fkgncl node, string text, bool appendNewLine)
        {
            // Only the shared lock is held while appending, so several threads can be inside
            // jvjunm on the same node at once.
            string[] segments = fkgncx.nvjpdl(node.uaqijs);
            int index;
            fkgncl found;

            AcquireReaderLock();
            try
            {
                FindDeepestNode(segments, out index, out found);
                // The text is dropped silently when the path no longer resolves to this exact
                // instance.
                if (index == segments.Length && node == found)
                {
                    found.jvjunm(text, appendNewLine);
                }
            }
            finally
            {
                ReleaseReaderLock();
            }
        }

        /// <summary>
        ///     调用节点移除事件的处理程序。
        /// </summary>
        /// <param name="args">
        ///     事件参数。
        /// </param>
        private void OnNodeRemoved(fkgnkp args)
        {
            // Reading the field once into a local means a concurrent unsubscribe cannot make it
            // null between the check and the call.
            fkgnkq handler = _removedHandlers;
            if (handler == null)
            {
                return;
            }

            handler(this, args);
        }

        /// <summary>
        ///     以指定消息调用错误事件的处理程序。
        /// </summary>
        /// <param name="message">
        ///     消息内容。
        /// </param>
        internal void hgqhci(string message)
        {
            // Wraps the message in the same fkgnkp argument type that the removed event uses for
            // paths.
            OnError(new fkgnkp(message));
        }

        /// <summary>
        ///     调用错误事件的处理程序。
        /// </summary>
        /// <param name="args">
        ///     事件参数。
        /// </param>
        private void OnError(fkgnkp args)
        {
            // Same snapshot-then-invoke pattern as OnNodeRemoved.
            fkgnkq handler = _errorHandlers;
            if (handler == null)
            {
                return;
            }

            handler(this, args);
        }
    }
}

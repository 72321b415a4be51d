/*
 * Keeps a tree of nodes addressed by the path parts that qqyrio.axmpor returns, guarded by one
 * ReaderWriterLock. yfdasw must run first, because it creates both the lock and the root node;
 * useListNodes then chooses whether every node is built by qqyrlx or by qqyrmx. yfdata looks a
 * path up under the read lock and, if parts are missing, takes the write lock and creates them.
 * yfdasz, yfdasx and yfdasy build on that lookup. Removal detaches a node under the write lock,
 * then raises ydtpak and calls yhjcyu on the node once the lock is released.
 */
using System.Threading;

namespace AlleNo.Extensions
{
    internal sealed class qqyrqj : AlleNo.Extensions.qqyrqc
    {
        private System.Threading.ReaderWriterLock syncLock;
        private bool useListNodes;
        private qqyrpz parser;
        private qqyroz context;
        private qqyric root;
        private readonly qqyrip owner;

        /// <summary>
        /// Leaves owner null; the path that sets an owner is the two-argument constructor.
        /// </summary>
        internal qqyrqj()
        {
        }

        internal qqyrqj(qqyrip ownerValue, qqyroz contextValue)
        {
            this.owner = ownerValue;
            this.jylkfu = contextValue;
        }

        internal qqyrpz jylkft
        {
            get =>
                this.parser;
            private set =>
                this.parser = value;
        }

        internal qqyroz jylkfu
        {
            get =>
                this.context;
            private set =>
                this.context = value;
        }

        internal qqyric jylkfv
        {
            get =>
                this.root;
            private set =>
                this.root = value;
        }

        internal qqyrip jylkfw =>
            this.owner;

        public event qqyrqh ydtpaj;

        public event qqyrqh ydtpak;

        void qqyrqc.yfdasw(qqyrpz parserValue, bool listNodes)
        {
            this.jylkft = parserValue;
            this.useListNodes = listNodes;
            // The lock is created here, so no lookup or removal may run before this call.
            this.syncLock = new ReaderWriterLock();
            if (this.useListNodes)
            {
                this.jylkfv = qqyrlx.Create(this, null, string.Empty, null);
            }
            else
            {
                this.jylkfv = (qqyric) qqyrmx.Create(this, null, string.Empty);
            }
        }

        bool qqyrqc.jylkfx =>
            this.useListNodes;

        public object yfdasx(string key, string dn)
        {
            qqyric node = (qqyric) this.yfdasz(dn);
            return node.yhjcze(key);
        }

        public string yfdasy(string dn)
        {
            qqyrqb entry = this.yfdasz(dn);
            return ((entry == null) ? null : entry.ynkqrl);
        }

        public qqyrqb yfdasz(string dn)
        {
            qqyric node = (qqyric) this.yfdata(dn);
            // Climbs to the parent while this node's wcgglg is set and the parent's wcggky is
            // clear, so the result can be an ancestor of the node for the requested path.
            while (node.wcgglg && !node.wcggkx.wcggky)
            {
                node = node.wcggkx;
            }
            return node;
        }

        public qqyrqb yfdata(string dn)
        {
            // A dn failing qqyrio.axmpop throws before any lock is taken.
            if (!qqyrio.axmpop(dn))
            {
                throw qqyrkv.nhqmlw("empty dn passed in");
            }
            string[] parts = qqyrio.axmpor(dn);
            int index;
            qqyric node;
            try
            {
                // The read-locked pass returns without any write lock when the whole path exists
                // or when yhjcyt refuses the next missing part.
                this.EnterReadLock();
                this.FindDeepestNode(parts, out index, out node);
                if (index == parts.Length)
                {
                    return node;
                }
                if (!node.yhjcyt(parts[index]))
                {
                    return node;
                }
            }
            finally
            {
                this.ExitReadLock();
            }
            // The read lock is released before the write lock is taken, because this class never
            // upgrades a lock.
            try
            {
                this.EnterWriteLock();
                // Searches again under the write lock, since another thread may have added nodes
                // between the two locks. Example: parts [a,b,c] where only a exists gives index 1,
                // so b and then c are created below a.
                this.FindDeepestNode(parts, out index, out node);
                if (index == parts.Length)
                {
                    return node;
                }
                // Rebuilds the prefix of matched parts so that each new child's path can be
                // extended one part at a time.
                string path = string.Join(",", parts, 0, index);
                while ((index < parts.Length) && node.yhjcyt(parts[index]))
                {
                    qqyric child;
                    string name = parts[index];
                    path = qqyrio.axmpoq(path, name);
                    if (this.useListNodes)
                    {
                        child = qqyrlx.Create(this, node, path, null);
                    }
                    else
                    {
                        child = (qqyric) qqyrmx.Create(this, node, path);
                    }
                    node.yhjcyr(name, child);
                    node = child;
                    index++;
                }
                return node;
            }
            finally
            {
                this.ExitWriteLock();
            }
        }

        public void yfdatb(string dn)
        {
            this.RemoveNode(dn, null);
        }

        private void EnterReadLock()
        {
            if (this.syncLock.IsReaderLockHeld)
            {
                throw qqyrkv.nhqmma("reader lock must be held");
            }
            if (this.syncLock.IsWriterLockHeld)
            {
                throw qqyrkv.nhqmma("writer lock must not be held already");
            }
            // A timeout of -1 waits without limit.
            this.syncLock.AcquireReaderLock(-1);
        }

        private void ExitReadLock()
        {
            // Releases only a lock that is actually held, so the finally blocks are harmless when
            // taking the lock threw.
            if (this.syncLock.IsReaderLockHeld)
            {
                this.syncLock.ReleaseReaderLock();
            }
        }

        private void EnterWriteLock()
        {
            if (this.syncLock.IsReaderLockHeld)
            {
                throw qqyrkv.nhqmma("reader lock must be held");
            }
            if (this.syncLock.IsWriterLockHeld)
            {
                throw qqyrkv.nhqmma("writer lock must not be held already");
            }
            this.syncLock.AcquireWriterLock(-1);
        }

        private void ExitWriteLock()
        {
            if (this.syncLock.IsWriterLockHeld)
            {
                this.syncLock.ReleaseWriterLock();
            }
        }

        /// <summary>
        /// matched counts the leading parts found and deepest is the last node reached. Parts
        /// [a,b,c] with only a and b present give matched 2 and deepest b; no parts at all give the
        /// root and 0.
        /// </summary>
        private void FindDeepestNode(string[] parts, out int matched, out qqyric deepest)
        {
            qqyric current = this.jylkfv;
            for (matched = 0; matched < parts.Length; matched++)
            {
                qqyric child = current.yhjcyq(parts[matched]);
                if (child == null)
                {
                    break;
                }
                current = child;
            }
            deepest = current;
        }

        private void RemoveNode(string dn, qqyric expected)
        {
            if (!qqyrio.axmpop(dn))
            {
                throw qqyrkv.nhqmlw("empty dn passed in");
            }
            string[] parts = qqyrio.axmpor(dn);
            qqyric node = null;
            try
            {
                this.EnterWriteLock();
                int matched = -1;
                this.FindDeepestNode(parts, out matched, out node);
                // A path that is not fully present is ignored.
                if (matched != parts.Length)
                {
                    return;
                }
                // When a node is given, a different node now holding that path is left in place.
                if ((expected != null) && (expected != node))
                {
                    return;
                }
                node.wcggkx.yhjcys(parts[parts.Length - 1]);
            }
            finally
            {
                this.ExitWriteLock();
            }
            // The event and yhjcyu run after the write lock is released.
            this.OnNodeRemoved(new qqyrqg(dn));
            node.yhjcyu();
        }

        public void fbkvtm(qqyric node)
        {
            this.RemoveNode(node.ynkqrl, node);
        }

        public void fbkvtn(qqyric node, string key, bool value)
        {
            string[] parts = qqyrio.axmpor(node.ynkqrl);
            try
            {
                qqyric found;
                this.EnterReadLock();
                int matched = -1;
                this.FindDeepestNode(parts, out matched, out found);
                // The key is set only if the node is still the one found at its own path;
                // otherwise the call does nothing.
                if ((node == found) && (matched == parts.Length))
                {
                    found.yhjcyp(key, value);
                }
            }
            finally
            {
                this.ExitReadLock();
            }
        }

        private void OnNodeRemoved(qqyrqg args)
        {
            // Copying the handler first means a subscriber that detaches after the null check
            // cannot cause a null call.
            qqyrqh handler = this.ydtpak;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        internal void fbkvtp(string dn)
        {
            // Raises ydtpaj for the given dn under no lock.
            this.OnNodeChanged(new qqyrqg(dn));
        }

        private void OnNodeChanged(qqyrqg args)
        {
            qqyrqh handler = this.ydtpaj;
            if (handler != null)
            {
                handler(this, args);
            }
        }
    }
}

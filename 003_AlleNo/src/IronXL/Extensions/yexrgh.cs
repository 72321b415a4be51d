/*
 * Keeps a tree of nodes addressed by segmented path strings, guarded by one ReaderWriterLock and
 * exposing a removed event and a notified event. jiifmo(host, flag) must run before any lookup,
 * since it creates the lock and the root node. Lookups split the path, walk down from Root with
 * FindDeepest, and create missing nodes under a write lock only when needed. Removals detach a
 * node from its parent under the write lock, then raise the removed event and call the node's own
 * gbvogw outside the lock. A small sealed forwarder class follows.
 */
namespace IronXL.Extensions;

using System;
using System.Threading;

/// <summary>
/// Neither constructor creates _lock or Root, so every path method throws NullReferenceException
/// until the interface method jiifmo(host, flag) has run.
/// </summary>
internal sealed class yexrgh : yexrga
{
    private ReaderWriterLock _lock;
    private bool _useAlternateNodes;
    private yexrfx _host;
    private yexrex _source;
    private yexqyb _root;
    private readonly yexqyo _provider;
    private yexrgf _notified;
    private yexrgf _removed;

    internal yexrgh()
    {
    }

    internal yexrgh(yexqyo provider, yexrex source)
    {
        _provider = provider;
        Source = source;
    }

    internal yexrfx Host
    {
        get { return _host; }
        private set { _host = value; }
    }

    internal yexrex Source
    {
        get { return _source; }
        private set { _source = value; }
    }

    internal yexqyb Root
    {
        get { return _root; }
        private set { _root = value; }
    }

    internal yexqyo Provider
    {
        get { return _provider; }
    }

    /// <summary>
    /// Subscribers are added and removed without a lock: the CompareExchange loop retries until no
    /// other thread has replaced _notified between the read and the swap.
    /// </summary>
    public event yexrgf sqkyiz
    {
        add
        {
            var current = _notified;
            do
            {
                var previous = current;
                var combined = Delegate.Combine((Delegate)previous, (Delegate)value);
                current = Interlocked.CompareExchange(ref _notified, (yexrgf)combined, previous);
            }while (current != previous);
        }
        remove
        {
            var current = _notified;
            do
            {
                var previous = current;
                var remaining = Delegate.Remove((Delegate)previous, (Delegate)value);
                current = Interlocked.CompareExchange(ref _notified, (yexrgf)remaining, previous);
            }while (current != previous);
        }
    }
    
    public event yexrgf sqkyja
    {
        add
        {
            var current = _removed;
            do
            {
                var previous = current;
                var combined = Delegate.Combine((Delegate)previous, (Delegate)value);
                current = Interlocked.CompareExchange(ref _removed, (yexrgf)combined, previous);
            }while (current != previous);
        }
        remove
        {
            var current = _removed;
            do
            {
                var previous = current;
                var remaining = global::System.Delegate.Remove((global::System.Delegate)previous, (global::System.Delegate)value);
                current = global::System.Threading.Interlocked.CompareExchange(ref _removed, (yexrgf)remaining, previous);
            }while(current != previous);
        }
    }
    
    /// <summary>
    /// Chooses the node type once; jiifms later builds every child with the same type as Root.
    /// </summary>
    void yexrga.jiifmo(yexrfx host, bool useAlternateNodes)
    {
        Host = host;
        _useAlternateNodes = useAlternateNodes;
        _lock = new ReaderWriterLock();
        Root = _useAlternateNodes
            ? yexrbv.Create(this, null, string.Empty, null)
            : (yexqyb)yexrcv.Create(this, null, string.Empty);
    }
    
    bool yexrga.jmnbah => _useAlternateNodes;
    
    public object jiifmp(string name, string path)
    {
        var node = (yexqyb)jiifmr(path);
        return node.qiybsy(name);
    }
    
    public string jiifmq(string path)
    {
        var node = jiifmr(path);
        if (node == null)
        {
            return (string)null;
        }
        return node.ueeumu;
    }
    
    /// <summary>
    /// Walks upward from the node returned by jiifms while it reports evmkdi, stopping below the
    /// first parent that reports evmkde.
    /// </summary>
    public yexrfz jiifmr(string path)
    {
        var node = (yexqyb)jiifms(path);
        while (node.evmkdi)
        {
            var parent = node.evmkdc;
            if (parent.evmkde)
            {
                break;
            }
            node = parent;
        }
        return node;
    }

    /// <summary>
    /// Returns the deepest node reachable for the path, creating missing nodes only while the
    /// current node accepts the next segment through gbvogv.
    /// </summary>
    public yexrfz jiifms(string path)
    {
        if (!yexqyn.exqapc(path))
        {
            throw yexrat.fvxydj(yexryt.qobowp(588362));
        }
        var segments = yexqyn.abbh(path);
        int depth;
        yexqyb node;
        // The first pass takes only a read lock, so a lookup that needs no creation never blocks
        // other readers.
        AcquireReadLock();
        try
        {
            FindDeepest(segments, out depth, out node);
            if (depth == segments.Length || !node.gbvogv(segments[depth]))
            {
                return node;
            }
        }
        finally
        {
            ReleaseReadLock();
        }
        // The read lock is released before the write lock is taken, so another thread may change
        // the tree in between; the search is therefore repeated under the write lock.
        AcquireWriteLock();
        try
        {
            FindDeepest(segments, out depth, out node);
            if (depth == segments.Length)
            {
                return node;
            }
            // Rebuilds the path of the deepest existing node, for example the first two of
            // segments a, b, c, joined with the separator string from qobowp; each new child then
            // gets that path extended by its own segment.
            var currentPath = string.Join(yexryt.qobowp(588383), segments, 0, depth);
            while (depth < segments.Length && node.gbvogv(segments[depth]))
            {
                var name = segments[depth];
                currentPath = yexqyn.exqapc(currentPath, name);
                var child = _useAlternateNodes
                    ? yexrbv.Create(this, node, currentPath, null)
                    : (yexqyb)yexrcv.Create(this, node, currentPath);
                node.gbvogt(name, child);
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

    public void jiifmt(string path)
    {
        Remove(path, (yexqyb)null);
    }

    /// <summary>
    /// The lock is not re-entrant here: a thread already holding the read or write lock gets an
    /// exception instead of a deadlock or a lock upgrade.
    /// </summary>
    private void AcquireReadLock()
    {
        if (_lock.IsReaderLockHeld)
        {
            throw yexrat.abcq(yexryt.qobowp(588377));
        }
        if (_lock.IsWriterLockHeld)
        {
            throw yexrat.abcq(yexryt.qobowp(588225));
        }
        // A timeout of -1 waits with no limit.
        _lock.AcquireReaderLock(-1);
    }

    /// <summary>
    /// Releasing only when held lets the finally blocks run safely after a failed or skipped
    /// acquire.
    /// </summary>
    private void ReleaseReadLock()
    {
        if (_lock.IsReaderLockHeld)
        {
            _lock.ReleaseReaderLock();
        }
    }

    private void AcquireWriteLock()
    {
        if (_lock.IsReaderLockHeld)
        {
            throw yexrat.abcq(yexryt.qobowp(588105));
        }
        if (_lock.IsWriterLockHeld)
        {
            throw yexrat.abcq(yexryt.qobowp(588080));
        }
        _lock.AcquireWriterLock(-1);
    }

    private void ReleaseWriteLock()
    {
        if (_lock.IsWriterLockHeld)
        {
            _lock.ReleaseWriterLock();
        }
    }

    /// <summary>
    /// Sets depth to the number of leading segments that already exist; depth equals
    /// segments.Length only when the whole path is present.
    /// </summary>
    private void FindDeepest(string[] segments, out int depth, out yexqyb node)
    {
        node = Root;
        depth = 0;
        while (depth < segments.Length)
        {
            var child = node.gbvogs(segments[depth]);
            if (child == null)
            {
                break;
            }
            node = child;
            depth = depth + 1;
        }
    }

    /// <summary>
    /// With expected set, removes the node only if it is still the one stored at the path, so a
    /// stale node cannot detach a newer node at the same path.
    /// </summary>
    private void Remove(string path, yexqyb expected)
    {
        if (!yexqyn.exqapc(path))
        {
            throw yexrat.fvxydj(yexryt.qobowp(587963));
        }
        var segments = yexqyn.abbh(path);
        int depth;
        yexqyb node;
        AcquireWriteLock();
        try
        {
            FindDeepest(segments, out depth, out node);
            if (depth != segments.Length)
            {
                // Early returns still release the lock in finally but skip the event and the
                // gbvogw call, so nothing is announced when nothing was detached.
                return;
            }
            if (expected != null && expected != node)
            {
                return;
            }
            node.evmkdc.gbvogu(segments[segments.Length - 1]);
        }
        finally
        {
            ReleaseWriteLock();
        }
        // Raised after the write lock is released, so handlers may call back into the lookup
        // methods without hitting the re-entry exceptions.
        OnRemoved(new yexrge(path));
        node.gbvogw();
    }

    public void jiifmo(yexqyb node)
    {
        Remove(node.ueeumu, node);
    }

    /// <summary>
    /// Applies gbvogr only if the node is still reachable at its own path, checked and done while
    /// the read lock is held.
    /// </summary>
    public void jiifmo(yexqyb node, string name, bool value)
    {
        var segments = yexqyn.abbh(node.ueeumu);
        int depth;
        yexqyb found;
        AcquireReadLock();
        try
        {
            FindDeepest(segments, out depth, out found);
            if (depth != segments.Length || node != found)
            {
                return;
            }
            found.gbvogr(name, value);
        }
        finally
        {
            ReleaseReadLock();
        }
    }

    private void OnRemoved(yexrge args)
    {
        // Copying the delegate to a local means an unsubscribe on another thread after the null
        // check cannot leave a null delegate to invoke.
        var handler = _removed;
        if (handler == null)
        {
            return;
        }
        handler.Invoke(this, args);
    }

    /// <summary>
    /// Raises the notified event for the given path synchronously on the calling thread.
    /// </summary>
    internal void jiifmo(string path)
    {
        OnNotified(new yexrge(path));
    }

    private void OnNotified(yexrge args)
    {
        var handler = _notified;
        if (handler == null)
        {
            return;
        }
        handler.Invoke(this, args);
    }
}
/// <summary>
/// Has only a private constructor and forwards both interface calls unchanged to static methods of
/// yexqzb.
/// </summary>
internal sealed class yexrgi : yexrgb
{
    private yexrgi()
    {
    }

    void yexrgb.qqlwii(yexrgc settings, bool enabled) => yexqzb.botmfh(settings, enabled);
    
    void yexrgb.qqlwij() => yexqzb.botmfi();
}

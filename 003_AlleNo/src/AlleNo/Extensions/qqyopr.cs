/*
 * Raises progress notifications for read, extract and save work through three events,
 * ReadProgress, ExtractProgress and SaveProgress, each backed by its own delegate field (iicnvl,
 * iicnvn, iicnvo). Subscriptions are added and removed with lock-free compare-and-swap loops. Each
 * raiser copies the field before use and builds its args from gdjkis and, where relevant, the
 * entry, counts and paths. Extract and save handlers can set ebkcyq on their args. That raises the
 * flags iicnus or iicnut, which the extract helpers return to their callers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace AlleNo.Extensions;

internal sealed partial class qqyopr : IEnumerable, IEnumerable<qqyopm>, IDisposable
{
    /// <summary>
    /// Subscription for read notifications, stored in iicnvl.
    /// </summary>
    public event EventHandler<qqyoox> ReadProgress
    {
        // Reads the current list, combines the new handler into it, and swaps the result in only
        // if the field still holds what was read. If another thread changed the field in between,
        // CompareExchange returns that newer list and the loop retries with it, so no concurrent
        // subscription is lost.
        add
        {
            EventHandler<qqyoox> eventHandler = this.iicnvl;
            while (true)
            {
                EventHandler<qqyoox> eventHandler2 = eventHandler;
                EventHandler<qqyoox> eventHandler3 = (EventHandler<qqyoox>)Delegate.Combine(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange<EventHandler<qqyoox>>(ref this.iicnvl, eventHandler3, eventHandler2);
                if (eventHandler == eventHandler2)
                {
                    break;
                }
            }
        }
        // Same retry loop as add, but with Delegate.Remove. Removing a handler that was never
        // added leaves the list unchanged and still ends the loop on the first pass.
        remove
        {
            EventHandler<qqyoox> eventHandler = this.iicnvl;
            while (true)
            {
                EventHandler<qqyoox> eventHandler2 = eventHandler;
                EventHandler<qqyoox> eventHandler3 = (EventHandler<qqyoox>)Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange<EventHandler<qqyoox>>(ref this.iicnvl, eventHandler3, eventHandler2);
                if (eventHandler == eventHandler2)
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// The field is copied to a local before the null check, so a concurrent remove cannot make it
    /// null between the check and the call.
    /// </summary>
    private void OnReadStarted()
    {
        EventHandler<qqyoox> eventHandler = this.iicnvl;
        if (eventHandler != null)
        {
            qqyoox args = qqyoox.cvqvdt(this.gdjkis);
            eventHandler(this, args);
        }
    }

    private void OnReadCompleted()
    {
        EventHandler<qqyoox> eventHandler = this.iicnvl;
        if (eventHandler != null)
        {
            qqyoox args = qqyoox.cvqvdv(this.gdjkis);
            eventHandler(this, args);
        }
    }

    /// <summary>
    /// Reports byte progress for an entry, using the current Position of gdjkiq and the total from
    /// LengthOfReadStream.
    /// </summary>
    internal void OnReadBytes(qqyopm entry)
    {
        EventHandler<qqyoox> eventHandler = this.iicnvl;
        if (eventHandler != null)
        {
            qqyoox args = qqyoox.cvqvdu(this.gdjkis, entry, this.gdjkiq.Position, this.LengthOfReadStream);
            eventHandler(this, args);
        }
    }

    /// <summary>
    /// When before is true, the args carry only the count of iicntz and no entry. Otherwise they
    /// carry the entry as well as the count.
    /// </summary>
    internal void OnReadEntry(bool before, qqyopm entry)
    {
        EventHandler<qqyoox> eventHandler = this.iicnvl;
        if (eventHandler != null)
        {
            qqyoox args = (!before) ? qqyoox.cvqvds(this.gdjkis, entry, this.iicntz.Count) : qqyoox.cvqvdr(this.gdjkis, this.iicntz.Count);
            eventHandler(this, args);
        }
    }

    /// <summary>
    /// Lazily computes the read-stream length and caches it in iicnvm.
    /// </summary>
    private long LengthOfReadStream
    {
        get
        {
            // The length is computed only while iicnvm still equals the value returned by
            // qqytdz.bvtfwh. Later reads return the stored result.
            if (this.iicnvm == qqytdz.bvtfwh(3674))
            {
                // Gives -1 when iicnup is false. Otherwise it asks qqyope.aamwuv about iicnuc.
                // Either way the result is kept in iicnvm.
                this.iicnvm = ((!this.iicnup) ? -1L : qqyope.aamwuv(this.iicnuc));
            }
            return this.iicnvm;
        }
    }

    /// <summary>
    /// The args carry the number of entries extracted so far and the count of iicntz alongside the
    /// entry and path.
    /// </summary>
    private void OnExtractEntry(int entriesExtracted, bool before, qqyopm entry, string path)
    {
        EventHandler<qqyopa> eventHandler = this.iicnvn;
        if (eventHandler != null)
        {
            qqyopa args = default(qqyopa);
            args = new qqyopa(this.gdjkis, before, this.iicntz.Count, entriesExtracted, entry, path);
            eventHandler(this, args);
            // iicnus is only ever set to true here, never cleared. A single handler setting ebkcyq
            // therefore keeps it true for later calls.
            if (args.ebkcyq)
            {
                this.iicnus = true;
            }
        }
    }

    /// <summary>
    /// Returns iicnus rather than this call's ebkcyq. A flag raised by any earlier extract
    /// notification still makes this return true, even when no handler is attached now.
    /// </summary>
    internal bool OnExtractBlock(qqyopm entry, long bytesWritten, long totalBytes)
    {
        EventHandler<qqyopa> eventHandler = this.iicnvn;
        if (eventHandler != null)
        {
            qqyopa args = default(qqyopa);
            args = qqyopa.tbovde(this.gdjkis, entry, bytesWritten, totalBytes);
            eventHandler(this, args);
            if (args.ebkcyq)
            {
                this.iicnus = true;
            }
        }
        return this.iicnus;
    }

    /// <summary>
    /// before chooses between tbovcz (true) and tbovdb (false) to build the args. As in the other
    /// extract helpers, the return value is the sticky iicnus flag.
    /// </summary>
    internal bool OnSingleEntryExtract(qqyopm entry, string path, bool before)
    {
        EventHandler<qqyopa> eventHandler = this.iicnvn;
        if (eventHandler != null)
        {
            qqyopa args = (!before) ? qqyopa.tbovdb(this.gdjkis, entry, path) : qqyopa.tbovcz(this.gdjkis, entry, path);
            eventHandler(this, args);
            if (args.ebkcyq)
            {
                this.iicnus = true;
            }
        }
        return this.iicnus;
    }

    /// <summary>
    /// Notifies about an entry whose target path is passed in. It returns iicnus, so a handler can
    /// stop the work by setting ebkcyq.
    /// </summary>
    internal bool OnExtractExisting(qqyopm entry, string path)
    {
        EventHandler<qqyopa> eventHandler = this.iicnvn;
        if (eventHandler != null)
        {
            qqyopa args = default(qqyopa);
            args = qqyopa.tbovda(this.gdjkis, entry, path);
            eventHandler(this, args);
            if (args.ebkcyq)
            {
                this.iicnus = true;
            }
        }
        return this.iicnus;
    }

    /// <summary>
    /// Unlike the per-entry helpers, this raiser ignores ebkcyq on its args and leaves iicnus
    /// unchanged.
    /// </summary>
    private void OnExtractAllCompleted(string path)
    {
        EventHandler<qqyopa> eventHandler = this.iicnvn;
        if (eventHandler != null)
        {
            qqyopa args = qqyopa.tbovdd(this.gdjkis, path);
            eventHandler(this, args);
        }
    }

    /// <summary>
    /// Also ignores ebkcyq, so setting it on this notification does not set iicnus.
    /// </summary>
    private void OnExtractAllStarted(string path)
    {
        EventHandler<qqyopa> eventHandler = this.iicnvn;
        if (eventHandler != null)
        {
            qqyopa args = qqyopa.tbovdc(this.gdjkis, path);
            eventHandler(this, args);
        }
    }

    /// <summary>
    /// Subscription for extract notifications, stored in iicnvn. It uses the same compare-and-swap
    /// loop as ReadProgress.
    /// </summary>
    public event EventHandler<qqyopa> ExtractProgress
    {
        add
        {
            EventHandler<qqyopa> eventHandler = this.iicnvn;
            while (true)
            {
                EventHandler<qqyopa> eventHandler2 = eventHandler;
                EventHandler<qqyopa> eventHandler3 = (EventHandler<qqyopa>)Delegate.Combine(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange<EventHandler<qqyopa>>(ref this.iicnvn, eventHandler3, eventHandler2);
                if (eventHandler == eventHandler2)
                {
                    break;
                }
            }
        }
        remove
        {
            EventHandler<qqyopa> eventHandler = this.iicnvn;
            while (true)
            {
                EventHandler<qqyopa> eventHandler2 = eventHandler;
                EventHandler<qqyopa> eventHandler3 = (EventHandler<qqyopa>)Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange<EventHandler<qqyopa>>(ref this.iicnvn, eventHandler3, eventHandler2);
                if (eventHandler == eventHandler2)
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// If a handler sets ebkcyq, the save flag iicnut becomes true. This method never resets it.
    /// </summary>
    private void OnSaveStarted()
    {
        EventHandler<qqyooy> eventHandler = this.iicnvo;
        if (eventHandler != null)
        {
            qqyooy args = default(qqyooy);
            args = qqyooy.aowpvg(this.gdjkis);
            eventHandler(this, args);
            if (args.ebkcyq)
            {
                this.iicnut = true;
            }
        }
    }

    /// <summary>
    /// Subscription for save notifications, stored in iicnvo, with the same lock-free add and
    /// remove loops as the other two events.
    /// </summary>
    public event EventHandler<qqyooy> SaveProgress
    {
        add
        {
            EventHandler<qqyooy> eventHandler = this.iicnvo;
            while (true)
            {
                EventHandler<qqyooy> eventHandler2 = eventHandler;
                EventHandler<qqyooy> eventHandler3 = (EventHandler<qqyooy>)Delegate.Combine(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange<EventHandler<qqyooy>>(ref this.iicnvo, eventHandler3, eventHandler2);
                if (eventHandler == eventHandler2)
                {
                    break;
                }
            }
        }
        remove
        {
            EventHandler<qqyooy> eventHandler = this.iicnvo;
            while (true)
            {
                EventHandler<qqyooy> eventHandler2 = eventHandler;
                EventHandler<qqyooy> eventHandler3 = (EventHandler<qqyooy>)Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange<EventHandler<qqyooy>>(ref this.iicnvo, eventHandler3, eventHandler2);
                if (eventHandler == eventHandler2)
                {
                    break;
                }
            }
        }
    }
}

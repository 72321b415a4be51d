/*
 * Resolves a reference string to an hknyys item, keeping a resolver, a source and settings between
 * calls. xepfkf builds a request whose name lookups go through a skqpyp bound to this instance.
 * That helper asks the resolver first and falls back to the two events, which it raises through
 * xepfkc and xepfkd. If no source is set, one is chosen and cached, then checked against the
 * request. Candidate items are then tried in order, and either the first that passes is returned
 * or the collected failures are thrown.
 */
using System;
using System.Collections.Generic;
using System.Threading;
namespace IronXL.Extensions;
internal sealed class hknyyv : hknyvi, hknyvj
{
    private hknywa resolver;
    private hknywc source;
    private hknyvr settings;
    /// <summary>
    /// Backing delegates for the two events; skqpyp raises them only when the resolver is absent or
    /// returns null for a name.
    /// </summary>
    private EventHandler<hknyuo> itemRequested;
    private EventHandler<hknyup> sourceRequested;

    public event EventHandler<hknyuo> uytmhl
    {
        add
        {
            // Subscribes without a lock: it combines with a snapshot and publishes with
            // CompareExchange. If another thread changed the field in between, the returned value
            // differs and the loop retries with it, so no concurrent subscription is lost.
            EventHandler<hknyuo> eventHandler = itemRequested;
            EventHandler<hknyuo> eventHandler2;
            while (true)
            {
                eventHandler2 = eventHandler;
                EventHandler<hknyuo> value2 = (EventHandler<hknyuo>)Delegate.Combine(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref itemRequested, value2, eventHandler2);
                if ((object)eventHandler == eventHandler2)
                {
                    break;
                }
            }
        }
        remove
        {
            // Uses the same compare-and-swap retry as add, but with Delegate.Remove, so a
            // concurrent add or remove is not overwritten.
            EventHandler<hknyuo> eventHandler = itemRequested;
            EventHandler<hknyuo> eventHandler2;
            while (true)
            {
                eventHandler2 = eventHandler;
                EventHandler<hknyuo> value2 = (EventHandler<hknyuo>)Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref itemRequested, value2, eventHandler2);
                if ((object)eventHandler == eventHandler2)
                {
                    break;
                }
            }
        }
    }

    protected void xnysbt(hknyuo args)
    {
        // The field is copied to a local first, so an unsubscribe on another thread between the
        // null check and the call cannot leave a null delegate to invoke.
        EventHandler<hknyuo> eventHandler = itemRequested;
        if (eventHandler != null)
        {
            eventHandler(this, args);
        }
    }

    /// <summary>
    /// Internal entry so skqpyp can raise the event from outside the class; handlers receive this
    /// instance as sender.
    /// </summary>
    internal void xepfkc(hknyuo args)
    {
        xnysbt(args);
    }

    public event EventHandler<hknyup> uhnvgp
    {
        add
        {
            EventHandler<hknyup> eventHandler = sourceRequested;
            EventHandler<hknyup> eventHandler2;
            while (true)
            {
                eventHandler2 = eventHandler;
                EventHandler<hknyup> value2 = (EventHandler<hknyup>)Delegate.Combine(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref sourceRequested, value2, eventHandler2);
                if ((object)eventHandler == eventHandler2)
                {
                    break;
                }
            }
        }
        remove
        {
            EventHandler<hknyup> eventHandler = sourceRequested;
            EventHandler<hknyup> eventHandler2;
            while (true)
            {
                eventHandler2 = eventHandler;
                EventHandler<hknyup> value2 = (EventHandler<hknyup>)Delegate.Remove(eventHandler2, value);
                eventHandler = Interlocked.CompareExchange(ref sourceRequested, value2, eventHandler2);
                if ((object)eventHandler == eventHandler2)
                {
                    break;
                }
            }
        }
    }

    protected void xnysbu(hknyup args)
    {
        // Uses the same local-copy pattern as xnysbt, so handlers run only when at least one is
        // subscribed.
        EventHandler<hknyup> eventHandler = sourceRequested;
        if (eventHandler != null)
        {
            eventHandler(this, args);
        }
    }

    internal void xepfkd(hknyup args)
    {
        xnysbu(args);
    }

    public hknywa wbkxir
    {
        get
        {
            return resolver;
        }
        set
        {
            resolver = value;
        }
    }

    public hknywc wbkxis
    {
        get
        {
            return source;
        }
        set
        {
            source = value;
        }
    }

    public hknyvr wbkxit
    {
        get
        {
            // On first read the shared default from hknywi is stored in the field, so later
            // changes to that default are not seen by this instance.
            if (settings == null)
            {
                settings = hknywi.kytmnu.iblrft;
            }
            return settings;
        }
        set
        {
            settings = value;
        }
    }

    /// <summary>
    /// Try-style wrapper: any exception from xepfkf, including a null reference or failed
    /// candidates, becomes false.
    /// </summary>
    public bool xepfke(string reference, Type targetType = null, object state = null)
    {
        try
        {
            return xepfkf(reference, targetType, state) != null;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public hknyys xepfkf(string reference, Type targetType = null, object state = null)
    {
        if (reference == null)
        {
            throw new ArgumentNullException("sendDataBuffer");
        }
        // The request's name lookups are routed through this instance's resolver and events via
        // skqpyp.
        hknyyw request = new hknyyw(new skqpyp(this, targetType, state));
        request.yuxufd(reference);
        // Source selection runs only while wbkxis is null; the choice is stored, so later calls
        // reuse it even for a different targetType.
        hknywc currentSource = wbkxis;
        if (currentSource == null)
        {
            // If there is no provider for targetType, the request's own source is used. If a
            // provider exists and the request's source is an hknyva, that source takes the
            // provider's wxvxuq and is used instead; otherwise the provider itself is used.
            hknyvb provider = hknzaj.pmdkyt(targetType);
            if (provider == null)
            {
                currentSource = request.pmnbvz;
            }
            else
            {
                currentSource = provider;
                if (request.pmnbvz is hknyva)
                {
                    ((hknyva)request.pmnbvz).wxvxuq = provider.wxvxuq;
                    currentSource = request.pmnbvz;
                }
            }
            if (currentSource == null)
            {
                throw hknzal.wpybpx.nsbuix(null);
            }
            wbkxis = currentSource;
        }
        hknzaj.pmdkys(currentSource);
        // The chosen source must accept the request's two values; otherwise a fixed error is
        // thrown before any candidate is tried.
        if (!currentSource.yajcor(request.pmnbwb, request.pmnbwa))
        {
            throw hknzal.wpybpu.nsbuix(null);
        }
        hknyvr currentSettings = wbkxit;
        List<hknzak> failures = new List<hknzak>();
        // Candidates are tried in order; the first whose outcome passes nsbuiw is returned and the
        // rest are never checked.
        foreach (hknyys item in hknyzu.hqifti(request.pmnbwf, targetType))
        {
            hknzak outcome = hknzaj.pmdkyo(item, currentSettings, targetType, state);
            if (outcome.nsbuiw())
            {
                return item;
            }
            failures.Add(outcome);
        }
        // Exactly one failure rethrows its own error, several are merged by pmdkyr, and no
        // candidates at all give a fixed error.
        if (failures.Count == 1)
        {
            throw failures[0].nsbuix(null);
        }
        if (failures.Count > 1)
        {
            throw hknzaj.pmdkyr(failures);
        }
        throw hknzal.wpybpq.nsbuix(null);
    }

    internal static int xepfkg(int value)
    {
        // The switch key is value plus two hkocwy entries. Cases 1, 2, 3, 7, 10 and 11 share the
        // fallback expression that default also returns, unless value equals one computed special
        // value.
        switch (value + hkocwy.eudxrm(1030) + hkocwy.eudxrm(1031))
        {
            case 0:
                return -~hkocwy.eudxrm(1046) - hkocwy.eudxrm(1047);
            case 4:
                return ~(hkocwy.eudxrm(1040) ^ hkocwy.eudxrm(1041));
            case 5:
                return -hkocwy.eudxrm(1034) + hkocwy.eudxrm(1035) ^ hkocwy.eudxrm(1036);
            case 6:
                return ~-(hkocwy.eudxrm(1042) - hkocwy.eudxrm(1043)) + hkocwy.eudxrm(1044);
            case 8:
                return ~hkocwy.eudxrm(1037) - hkocwy.eudxrm(1038) + hkocwy.eudxrm(1039);
            case 9:
                return ~hkocwy.eudxrm(1045) >> hkocwy.eudxrm(5);
            case 12:
                return ~-(hkocwy.eudxrm(1048) - hkocwy.eudxrm(1049)) + hkocwy.eudxrm(1050);
            case 1:
            case 2:
            case 3:
            case 7:
            case 10:
            case 11:
                return hkocwy.eudxrm(1055) ^ hkocwy.eudxrm(1056);
            default:
                if (value == ~(hkocwy.eudxrm(1032) + hkocwy.eudxrm(1033) >> hkocwy.eudxrm(5)))
                {
                    return -((~hkocwy.eudxrm(1051) ^ hkocwy.eudxrm(1052)) - hkocwy.eudxrm(1053) + hkocwy.eudxrm(1054));
                }
                return hkocwy.eudxrm(1055) ^ hkocwy.eudxrm(1056);
        }
    }
}

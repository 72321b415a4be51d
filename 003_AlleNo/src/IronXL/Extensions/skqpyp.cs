/*
 * Answers name lookups for a request on behalf of its owning hknyyv. Each lookup asks the owner's
 * resolver first. When the resolver is missing or returns null, it raises the owner's matching
 * event and takes whatever a handler stored in the event args.
 */
using System;
namespace IronXL.Extensions;
internal sealed class skqpyp : hknyyi
{
    private hknyyv owner;
    private Type targetType;
    private object state;

    public skqpyp(hknyyv owner, Type targetType, object state)
    {
        if (owner == null)
        {
            throw new ArgumentNullException("sender");
        }
        this.owner = owner;
        this.targetType = targetType;
        this.state = state;
    }

    public override hknyyh xlqdri(string name)
    {
        hknyyh result = null;
        hknywa resolver = owner.wbkxir;
        if (resolver != null)
        {
            result = resolver.xlqdri(name);
        }
        if (result == null)
        {
            hknyuo args = new hknyuo(name);
            owner.xepfkc(args);
            // If no handler sets rckjsw, or none is subscribed, the lookup returns null.
            result = args.rckjsw;
        }
        return result;
    }

    public override hknywc xlqdrm(string name)
    {
        hknywc result = null;
        hknywa resolver = owner.wbkxir;
        if (resolver != null)
        {
            result = resolver.wjfklt(name);
        }
        if (result == null)
        {
            hknyup args = new hknyup(name);
            owner.xepfkd(args);
            result = args.oxpsfs;
        }
        return result;
    }
}

/*
 * Defines the log entry types, running from Critical down to Debug, and delegates for attaching or
 * detaching output channels. It also defines the interface each channel implements to accept
 * entries, either as separate fields or as a CachedItem.
 */
using System;

namespace Valnezo.Log
{
    public enum Type
    {
        Critical,
        Error,
        Warning,
        Info,
        Debug
    }

    public delegate void AttachOutputChannelHandler(IOutputChannel Channel);
    public delegate void DetachOutputChannelHandler(IOutputChannel Channel);

    public interface IOutputChannel
    {
        void Add(DateTime Time, string Module, string Message, Exception Exception, Type Type);
        void Add(DateTime Time, string Module, string Message, Type Type);
        void Add(DateTime Time, string Module, string Message);
        void Add(CachedItem Item);
    }
}

/*
 * Immutable record of one log entry: a sequence index, timestamp, module name, message, optional
 * exception and a Type. One of two constructors sets every value once, and read-only properties
 * expose them.
 */
using System;

namespace Valnezo.Log
{
    public class CachedItem
    {
        public ulong Index { get; }
        public DateTime Time { get; }
        public string Message { get; }
        public string Module { get; }
        public Type Type { get; }
        public Exception Exception { get; }

        public CachedItem(ulong Index, DateTime Time, string Module, string Message, Exception Exception, Type Type)
        {
            this.Index = Index;
            this.Time = Time;
            this.Module = Module;
            this.Message = Message;
            this.Exception = Exception;
            this.Type = Type;
        }

        /// <summary>
        /// Overload for entries without an exception; Exception stays null, so readers must allow
        /// for that.
        /// </summary>
        public CachedItem(ulong Index, DateTime Time, string Module, string Message, Type Type)
        {
            this.Index = Index;
            this.Time = Time;
            this.Module = Module;
            this.Message = Message;
            this.Type = Type;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;

namespace Valnezo.Log
{
    /// <summary>
    /// The central log keeps a bounded queue of recent entries and forwards each new entry to every
    /// attached channel.
    /// </summary>
    public static class Manager
    {
        static List<IOutputChannel> channels = new List<IOutputChannel>();

        /// <summary>
        /// Holds at most Config.MaximumLogCacheItems entries, and the oldest is dropped first.
        /// </summary>
        static Queue<CachedItem> logCache = new Queue<CachedItem>();

        public static event DetachOutputChannelHandler OutputChannelDetached;
        public static event AttachOutputChannelHandler OutputChannelAttached;

        /// <summary>
        /// This is the sequence number for cached entries. It is incremented before use, so the
        /// first entry gets 1.
        /// </summary>
        static UInt64 logCounter = 0;

        /// <summary>
        /// Attaches an output channel to the logger
        /// </summary>
        /// <param name="Channel"></param>
        public static void AttachChannel(IOutputChannel Channel)
        {
            // The channel is registered and announced before the cache is replayed into it. It
            // ends up with the recent history followed by everything logged later.
            channels.Add(Channel);
            OutputChannelAttached?.Invoke(Channel);

            // Replay the cache into the added channel
            for (int i = 0; i < logCache.Count; i++)
                Channel.Add(logCache.ElementAt(i));
        }

        /// <summary>
        /// Detaches an output channel from the logger
        /// </summary>
        /// <param name="Channel"></param>
        public static void DetachChannel(IOutputChannel Channel)
        {
            // Removing a channel that is not attached changes nothing, but the event is still
            // raised.
            channels.Remove(Channel);
            OutputChannelDetached?.Invoke(Channel);
        }

        /// <summary>
        /// Adds something to the log cache
        /// </summary>
        /// <param name="Module">module</param>
        /// <param name="Message">message</param>
        /// <param name="Exception">exception</param>
        /// <param name="Type">type</param>
        public static void Add(string Module, string Message, Exception Exception, Type Type)
        {
            logCounter++;
            DateTime now = DateTime.Now;

            logCache.Enqueue(new CachedItem(logCounter, now, Module, Message, Exception, Type));
            // One item is trimmed per call, which holds the cache at the limit because each call
            // adds exactly one. With a limit of 100, the 101st entry pushes out entry 1.
            if (logCache.Count > Config.MaximumLogCacheItems)
                logCache.Dequeue();

            // Channels receive the same timestamp as the cached item.
            foreach (IOutputChannel channel in channels)
                if (Exception == null)
                    channel.Add(now, Module, Message, Type);
                else
                    channel.Add(now, Module, Message, Exception, Type);
        }

        /// <summary>
        /// Adds something to the log cache
        /// </summary>
        /// <param name="Module">module</param>
        /// <param name="Message">message</param>
        /// <param name="Type">type</param>
        public static void Add(string Module, string Message, Type Type)
        {
            logCounter++;
            DateTime now = DateTime.Now;

            logCache.Enqueue(new CachedItem(logCounter, now, Module, Message, Type));
            if (logCache.Count > Config.MaximumLogCacheItems)
                logCache.Dequeue();

            foreach (IOutputChannel channel in channels)
                channel.Add(now, Module, Message, Type);
        }

        /// <summary>
        /// Adds something to the log cache
        /// </summary>
        /// <param name="Module">module</param>
        /// <param name="Message">message</param>
        public static void Add(string Module, string Message)
        {
            Add(Module, Message, Type.Info);
        }
    }
}

/*
 * Lets a stream be referred to by an integer id. Register stores it under a new id, Get looks it
 * up, and Remove drops it. All three lock one shared object, so the map and the counter can be
 * used from several threads.
 */
using System;
using System.Collections.Generic;
using System.IO;

#nullable enable

namespace IronXL.Extensions
{
  internal static class StreamRegistry
  {
    private static readonly Dictionary<int, Stream?> streams;
    private static int nextId;
    private static readonly object syncRoot;

    public static Stream? Get(int id)
    {
      Stream? stream;
      lock (syncRoot)
      {
        // For an unknown or removed id, TryGetValue leaves stream null, so Get returns null rather
        // than throwing.
        streams.TryGetValue(id, out stream);
      }
      return stream;
    }

    public static int Register(Stream stream)
    {
      if (stream == null)
        throw new ArgumentNullException("");
      lock (syncRoot)
      {
        // Ids start at 0 and only increase, so an id is not reused after Remove.
        int id = nextId;
        nextId = id + 1;
        streams.Add(id, stream);
        return id;
      }
    }

    public static void Remove(int id)
    {
      lock (syncRoot)
      {
        streams.Remove(id);
      }
    }

    static StreamRegistry()
    {
      streams = new Dictionary<int, Stream?>();
      nextId = 0;
      syncRoot = new object();
    }
  }
}

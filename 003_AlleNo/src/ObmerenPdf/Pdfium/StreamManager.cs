/*
 * Static registry that assigns integer ids to streams so they can later be fetched or dropped by
 * number. Every read and write of the map and the counter happens under one shared lock.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ObmerenPdf.Pdfium;

internal static class StreamManager
{
    private static readonly Dictionary<int, Stream> _files;

    private static int _nextId;

    private static readonly object _syncRoot;

    static StreamManager()
    {
        _files = new Dictionary<int, Stream>();
        _nextId = 1;
        _syncRoot = new object();
    }

    /// <summary>
    /// Returns null for an id that was never registered or has been removed.
    /// </summary>
    public static Stream? Get(int id)
    {
        Stream? value;
        lock (_syncRoot)
        {
            _files.TryGetValue(id, out Stream? value2);
            value = value2;
        }
        return value;
    }

    public static int Register(Stream stream)
    {
        if (stream == null)
        {
            throw new ArgumentNullException("stream");
        }
        int id;
        lock (_syncRoot)
        {
            // Ids start at 1 and only increase, so a removed id is never handed out again.
            int nextId = _nextId;
            _nextId = nextId + 1;
            id = nextId;
            _files.Add(id, stream);
        }
        return id;
    }

    public static void Unregister(int id)
    {
        lock (_syncRoot)
        {
            // Removes only the mapping without closing the stream, and does nothing for an unknown
            // id.
            _files.Remove(id);
        }
    }
}

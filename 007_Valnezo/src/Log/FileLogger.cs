using System;

namespace Valnezo.Log
{ 
    /// <summary>
    /// Writes log data into a text file
    /// </summary>
    public class FileLogger : IOutputChannel
    {
        /// <summary>
        /// Handle for the text file
        /// </summary>
        protected System.IO.StreamWriter handle;

        /// <summary>
        /// File Logger constructor
        /// </summary>
        public FileLogger()
        {
            String path = @"C:\Users\demo\Desktop\Beton.log";

            // StreamWriter creates the file or overwrites an existing one, so each new logger
            // starts with an empty log.
            handle = new System.IO.StreamWriter(path);
            // AutoFlush writes every line to disk at once, so entries made before a crash are
            // kept.
            handle.AutoFlush = true;
        }

        /// <summary>
        /// File Logger distructor
        /// </summary>
        ~FileLogger()
        {
            try
            {
                // Errors are swallowed because an exception escaping a finalizer would terminate
                // the process.
                handle.Flush();
                handle.Close();
            }
            catch { }
        }

        /// <summary>
        /// Writes an entry to the log file
        /// </summary>
        /// <param name="Time">time</param>
        /// <param name="Module">module</param>
        /// <param name="Message">message</param>
        /// <param name="Exception">exception</param>
        /// <param name="Type">type</param>
        public void Add(DateTime Time, string Module, string Message, Exception Exception, Type Type)
        {
            lock (handle)
            {
                // Wait blocks until the line is written, so the lock covers the whole write and
                // lines from different threads do not interleave. The layout is the time and
                // [type] message, then an indented @module line and a "< exception message" line.
                handle.WriteLineAsync($"{Time.ToString()}\t[{Type.ToString()}] {Message}\r\n\t@{Module}\r\n\t< {Exception.Message}").Wait();
            }
        }

        /// <summary>
        /// Writes an entry to the log file
        /// </summary>
        /// <param name="Time">time</param>
        /// <param name="Module">module</param>
        /// <param name="Message">message</param>
        /// <param name="Type">type</param>
        public void Add(DateTime Time, string Module, string Message, Type Type)
        {
            lock (handle)
            {
                handle.WriteLineAsync($"{Time.ToString()}\t[{Type.ToString()}] {Message}\r\n\t@{Module}").Wait();
            }
        }

        /// <summary>
        /// Writes an entry to the log file
        /// </summary>
        /// <param name="Time">time</param>
        /// <param name="Module">module</param>
        /// <param name="Message">message</param>
        public void Add(DateTime Time, string Module, string Message)
        {
            // Entries without an explicit type are logged as Info.
            Add(Time, Module, Message, Type.Info);
        }

        /// <summary>
        /// Writes a cached entry to the log file
        /// </summary>
        /// <param name="Item">cached item</param>
        public void Add(CachedItem Item)
        {
            // The overload is chosen by whether an exception was cached, so the exception line
            // only appears when there is one.
            if (Item.Exception != null)
                Add(Item.Time, Item.Module, Item.Message, Item.Exception, Item.Type);
            else
                Add(Item.Time, Item.Module, Item.Message, Item.Type);
        }
    }
}

/*
 * Keeps at most one shared session per process, created lazily on the first EnsureCreated call,
 * and runs hknzwf.scpckp when it is constructed. An explicit Dispose runs hknzwf.scpcli and
 * suppresses the finalizer. Finalization only marks the object disposed.
 */
using System;

namespace IronXL.Extensions
{
    internal sealed class ExtensionSession : IDisposable
    {
        private static ExtensionSession instance;
        private static readonly object syncRoot = new object();
        private bool disposed;

        private ExtensionSession()
        {
            hknzwf.scpckp();
        }

        ~ExtensionSession()
        {
            Dispose(false);
        }

        private void Dispose(bool disposing)
        {
            // This flag makes repeated Dispose calls do nothing, so scpcli runs at most once per
            // instance.
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                hknzwf.scpcli();
            }

            disposed = true;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        public static void EnsureCreated()
        {
            // The lock stops two threads that both see null from each constructing a session and
            // running scpckp twice.
            lock (syncRoot)
            {
                if (instance == null)
                {
                    instance = new ExtensionSession();
                }
            }
        }
    }
}

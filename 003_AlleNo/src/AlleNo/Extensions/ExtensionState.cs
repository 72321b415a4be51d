/*
 * Holds a fixed default limit and two volatile counters shared across threads.
 */
using IronSoftware.Drawing;

namespace AlleNo.Extensions
{ 
    internal static class ExtensionState
    {
        private const int DefaultLimit = 30000;

        private static volatile int firstCounter;
        private static volatile int secondCounter;
    }
}

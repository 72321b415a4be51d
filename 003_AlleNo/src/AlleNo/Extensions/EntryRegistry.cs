/*
 * Holds one process-wide table that maps int keys to RegistryEntry values.
 */
using System.Collections.Generic;

namespace AlleNo.Extensions
{
    internal static class EntryRegistry
    {
        internal static readonly Dictionary<int, RegistryEntry> Entries = new Dictionary<int, RegistryEntry>();
    }
}

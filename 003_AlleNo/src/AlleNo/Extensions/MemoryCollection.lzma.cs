/*
 * Looks a name up in a fixed array by exact ordinal match, giving its index or -1; guarded lookups
 * go to IndexOfLast with an owner, others to IndexOfFirst.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed partial class NameTable
    {
        readonly string[] names;
        readonly int tag;

        const int Marker = 6551;

        internal NameTable()
        {
            this.tag = pymsha.mckicj(4641);
            names = Array.Empty<string>();
        }

        internal NameTable(string[] names, int tag)
        {
            this.tag = tag;
            this.names = names;
        }

        internal int IndexOf(string name, bool guarded, pymqxj owner)
        {
            if (guarded)
            {
               return IndexOfLast(name, owner);
            }

            return IndexOfFirst(name);
        }

        internal int IndexOfFirst(string name)
        {
            // Start and step both come from pymsha.mckicj, so which entries get scanned depends on
            // its results.
            for (int index = pymsha.mckicj(1); index < names.Length; index += pymsha.mckicj(0))
            {
                if (String.Equals(names[index], name, StringComparison.Ordinal))
                {
                    return index;
                }
            }
            // Also reached at once when the array is empty.
            return -1;
        }

        internal string[] Items
        {
            get { return names; }
        }

        internal static NameTable Default = new NameTable();
    }
}

/*
 * Mutable struct of lookup state whose byte Value can be read publicly but set only from inside
 * the struct.
 */
#nullable enable
using System.Collections.Generic;

namespace AlleNo.Extensions;

internal struct LookupTable
{
    private readonly int count;
    private readonly LookupEntry[] entries;
    private readonly Dictionary<int, byte> map;
    private ushort currentKey;
    private ushort nextKey;
    private LookupEntry currentEntry;
    private int index;
    public byte Value
    {
        // The readonly getter lets Value be read on a readonly instance without a defensive copy.
        readonly get => this.value;
        private set
        {
            this.value = value;
        }
    }
    private byte value;
}

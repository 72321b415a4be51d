/*
 * A collection of yexmzr items keyed by each item's Name, with a lookup that returns null instead
 * of throwing when the name is missing.
 */
namespace IronXL.Extensions;

using System.Collections.Generic;
using System.Collections.ObjectModel;

internal sealed class yexnbh : KeyedCollection<string, yexmzr>
{
    public yexmzr yffdjp(string name)
    {
        yexmzr item;

        // The base class may not have built its lookup dictionary yet, for example when the
        // collection is empty, so a null Dictionary is treated as not found.
        if (Dictionary == null || !Dictionary.TryGetValue(name, out item))
        {
            return null;
        }

        return item;
    }

    protected override string GetKeyForItem(yexmzr item)
    {
        return item.Name;
    }
}

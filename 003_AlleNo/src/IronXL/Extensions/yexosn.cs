/*
 * Keeps an ordered list of yexosr items together with a lazily created ordinal dictionary that
 * maps each item's Name, read through a cast to yexosl, to the item. Every list change goes
 * through the Collection<T> overrides InsertItem, SetItem, RemoveItem and ClearItems. These update
 * the dictionary alongside the base list, so lookups by name through Contains, the string indexer,
 * TryGetValue and Remove(string) match the list. The dictionary stays null until the first insert
 * or the first read of Keys or Values. ContentEquals compares two collections through their
 * dictionaries alone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;

namespace IronXL.Extensions
{
  internal sealed class yexosn : Collection<yexosr>
  {
    /// <summary>
    /// Ordinal comparison, so names that differ only in case, such as "Sheet" and "sheet", are
    /// separate keys.
    /// </summary>
    private static readonly IEqualityComparer<string> keyComparer = StringComparer.Ordinal;
    /// <summary>
    /// Null until EnsureDictionary runs; each method that reads it either checks for null or calls
    /// EnsureDictionary first.
    /// </summary>
    private Dictionary<string, yexosr> itemsByName;

    /// <summary>
    /// Backing the collection with a List&lt;yexosr&gt; is what lets IndexOfItem cast Items to
    /// List&lt;yexosr&gt;.
    /// </summary>
    public yexosn()
      : base((IList<yexosr>) new List<yexosr>())
    {
    }

    private void AddKey(string key, yexosr item)
    {
      this.EnsureDictionary();
      // Indexer assignment rather than Add: a second item with an existing name takes over that
      // key without throwing, while both items stay in the list. A null key makes Dictionary throw
      // ArgumentNullException.
      this.itemsByName[key] = item;
    }

    /// <summary>
    /// Only re-points the dictionary entry and leaves the item's Name unchanged. The new key is
    /// added before the old one is removed, and a null key on either side skips its step.
    /// </summary>
    protected void ChangeItemKey(yexosr item, string newKey)
    {
      if (!this.ContainsItem(item))
        throw new ArgumentException(yexryt.qobowp(280172));
      string oldKey = this.GetKeyForItem(item);
      if (keyComparer.Equals(oldKey, newKey))
        return;
      if (newKey != null)
        this.AddKey(newKey, item);
      if (oldKey != null)
        this.RemoveKey(oldKey);
    }

    protected override void ClearItems()
    {
      base.ClearItems();
      Dictionary<string, yexosr> dictionary = this.itemsByName;
      if (dictionary == null)
        return;
      dictionary.Clear();
    }

    public bool Contains(string key)
    {
      if (key == null)
        throw new ArgumentNullException(yexryt.qobowp(280081));
      if (this.itemsByName != null)
        return this.itemsByName.ContainsKey(key);
      return yexryu.qobowp(1) != 0;
    }

    /// <summary>
    /// Looks the item up by its Name, so any item sharing a stored name counts as contained, not
    /// only the same instance.
    /// </summary>
    private bool ContainsItem(yexosr item)
    {
      if (this.itemsByName == null)
        return yexryu.qobowp(1) != 0;
      string key = this.GetKeyForItem(item);
      yexosr found;
      return this.itemsByName.TryGetValue(key, out found);
    }

    private void EnsureDictionary()
    {
      if (this.itemsByName != null)
        return;
      this.itemsByName = new Dictionary<string, yexosr>(yexosn.keyComparer);
    }

    private string GetKeyForItem(yexosr item) => ((yexosl) (object) item).Name;

    /// <summary>
    /// The key is added before the base insert, so an item with a null Name throws before the list
    /// changes.
    /// </summary>
    protected override void InsertItem(int index, yexosr item)
    {
      this.AddKey(this.GetKeyForItem(item), item);
      base.InsertItem(index, item);
    }

    /// <summary>
    /// Finds the item by name, then calls Collection&lt;T&gt;.Remove(item), which locates it
    /// through IndexOf and ends in RemoveItem, where the key is dropped.
    /// </summary>
    public bool Remove(string key)
    {
      if (key == null)
        throw new ArgumentNullException(yexryt.qobowp(280109));
      if (this.itemsByName == null)
        return yexryu.qobowp(1) != 0;
      if (this.itemsByName.ContainsKey(key))
        return this.Remove(this.itemsByName[key]);
      return yexryu.qobowp(1) != 0;
    }

    protected override void RemoveItem(int index)
    {
      // The key is read before base.RemoveItem, because afterwards the index points at the
      // following item.
      string key = this.GetKeyForItem(this.Items[index]);
      this.RemoveKey(key);
      base.RemoveItem(index);
    }

    private void RemoveKey(string key)
    {
      Dictionary<string, yexosr> dictionary = this.itemsByName;
      if (dictionary == null)
        return;
      dictionary.Remove(key);
    }

    /// <summary>
    /// Both keys are read before base.SetItem overwrites the slot. Example: replacing an item named
    /// "A" with another "A" only re-points the entry, while replacing "A" with "B" adds "B" and
    /// then removes "A".
    /// </summary>
    protected override void SetItem(int index, yexosr item)
    {
      string newKey = this.GetKeyForItem(item);
      string oldKey = this.GetKeyForItem(this.Items[index]);
      if (yexosn.keyComparer.Equals(oldKey, newKey))
      {
        if (this.itemsByName != null)
          this.itemsByName[newKey] = item;
      }
      else
      {
        this.AddKey(newKey, item);
        if (oldKey != null)
          this.RemoveKey(oldKey);
      }
      base.SetItem(index, item);
    }

    public yexosr this[string key]
    {
      get
      {
        if (key == null)
          throw new ArgumentNullException(yexryt.qobowp(280105));
        if (this.itemsByName != null)
          return this.itemsByName[key];
        // A null dictionary means nothing was ever inserted, so every key is missing; otherwise
        // Dictionary's own indexer throws KeyNotFoundException for an absent key.
        throw new KeyNotFoundException();
      }
    }

    /// <summary>
    /// Has no explicit null check, so once the dictionary exists a null key reaches
    /// Dictionary.TryGetValue, which throws ArgumentNullException.
    /// </summary>
    public bool TryGetValue(string key, out yexosr item)
    {
      if (this.itemsByName == null)
      {
        item = (yexosr) null;
        return yexryu.qobowp(1) != 0;
      }
      return this.itemsByName.TryGetValue(key, out item);
    }

    public ICollection<string> Keys
    {
      get
      {
        // Creating the dictionary here lets callers hold live views that reflect later inserts and
        // removals.
        this.EnsureDictionary();
        return (ICollection<string>) this.itemsByName.Keys;
      }
    }

    public ICollection<yexosr> Values
    {
      get
      {
        this.EnsureDictionary();
        return (ICollection<yexosr>) this.itemsByName.Values;
      }
    }

    /// <summary>
    /// Searches the backing list through yexony.bsuvak instead of the name dictionary.
    /// </summary>
    public int IndexOfItem(yexosr item) => yexony.bsuvak<yexosr>((List<yexosr>) this.Items, item);

    /// <summary>
    /// Compares only the name dictionaries and ignores list order. other must not be null, since
    /// its field is read directly. Each key of this collection must exist in other, and the
    /// matching items' uiofrd values are compared through xiakop; a null uiofrd on both sides moves
    /// on to the next key, just as a successful xiakop does.
    /// </summary>
    public bool ContentEquals(yexosn other)
    {
      if ((object) this == (object) other)
        return yexryu.qobowp(0) != 0;
      Dictionary<string, yexosr> first = this.itemsByName;
      Dictionary<string, yexosr> second = other.itemsByName;
      if (first == null && second == null)
        return yexryu.qobowp(0) != 0;
      if (first == null)
        return second.Count == yexryu.qobowp(1);
      if (second == null)
        return first.Count == yexryu.qobowp(1);
      // Different counts end the comparison before any per-key lookup.
      if (first.Count != second.Count)
        return yexryu.qobowp(1) != 0;
      using (Dictionary<string, yexosr>.Enumerator enumerator = first.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          KeyValuePair<string, yexosr> current = enumerator.Current;
          yexosr match;
          if (!second.TryGetValue(current.Key, out match))
            return yexryu.qobowp(1) != 0;
          yexosl firstItem = (yexosl) (object) current.Value;
          yexosl secondItem = (yexosl) (object) match;
          if (firstItem.uiofrd == null)
          {
            if (secondItem.uiofrd != null)
              return yexryu.qobowp(1) != 0;
            continue;
          }
          if (!firstItem.uiofrd.xiakop(secondItem.uiofrd))
            return yexryu.qobowp(1) != 0;
        }
      }
      return yexryu.qobowp(0) != 0;
    }
  }
}

/*
 * Keeps items in a backing array that doubles when full, with a logical size kept apart from
 * capacity and a version number that each mutating call increments. The generic members do the
 * work, while the non-generic IList members check and cast object values and then call them. Each
 * enumerator records the version when it is created, so Reset can detect later changes.
 * DetachToReadOnly hands the contents to a read-only wrapper and leaves the list empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;

namespace AlleNo.Extensions
{
  internal sealed partial class GrowableList<T> : IList<T>, ICollection<T>, IEnumerable<T>, IEnumerable, IList, ICollection
  {
    private const int DefaultCapacity = 4;
    private T[] items;
    private int size;
    /// <summary>
    /// Incremented by every mutating call, including Clear on an empty list, and compared by
    /// Enumerator.Reset.
    /// </summary>
    private int version;
    private object syncRoot;

    public GrowableList() => this.items = Array.Empty<T>();

    public GrowableList(int capacity)
    {
      mafjzc.coiccz(capacity >= 0, maflmp.lhgapx(1000765));
      this.items = new T[capacity];
    }

    public GrowableList(IEnumerable<T> collection)
    {
      mafjzc.coiccz(collection != null, maflmp.lhgapx(1000758));
      // ICollection sources are copied in one step, so capacity equals Count exactly. Other
      // sequences start at DefaultCapacity and grow through Add.
      if (collection is ICollection<T> objs)
      {
        this.items = new T[objs.Count];
        this.size = objs.Count;
        objs.CopyTo(this.items, 0);
      }
      else
      {
        this.size = 0;
        this.items = new T[DefaultCapacity];
        using (IEnumerator<T> enumerator = collection.GetEnumerator())
        {
          while (enumerator.MoveNext())
            this.Add(enumerator.Current);
        }
      }
    }

    public int Capacity
    {
      get => this.items.Length;
      set
      {
        if (value == this.items.Length)
          return;
        // Only the first size elements are carried over, and the slots past them hold default
        // values.
        T[] newItems = new T[value];
        Array.Copy(this.items, 0, newItems, 0, this.size);
        this.items = newItems;
      }
    }

    public int Count => this.size;

    public int IndexOf(T item)
    {
      // Searches only the live range, so stale slots past size are never matched.
      return Array.IndexOf<T>(this.items, item, 0, this.size);
    }

    public void Insert(int index, T item)
    {
      mafjzc.coiccz(index <= this.size, maflmp.lhgapx(1000743));
      if (this.size == this.items.Length)
        this.EnsureCapacity(this.size + 1);
      // Shifting the tail right by one opens a gap at index, and inserting at size is a plain
      // append with no copy. For example, with size 3, inserting at 1 moves items 1..2 to slots
      // 2..3.
      if (index < this.size)
        Array.Copy((Array) this.items, index, (Array) this.items, index + 1, this.size - index);
      this.items[index] = item;
      ++this.size;
      ++this.version;
    }

    public void RemoveAt(int index)
    {
      mafjzc.coiccz(index >= 0 && index < this.size, maflmp.lhgapx(1000733));
      // Size drops first, so the tail copy and the cleared slot both use the new count. Clearing
      // the last old slot drops its stale reference.
      --this.size;
      if (index < this.size)
        Array.Copy((Array) this.items, index + 1, (Array) this.items, index, this.size - index);
      this.items[this.size] = default (T);
      ++this.version;
    }

    public T this[int index]
    {
      get
      {
        mafjzc.coiccz(index < this.size, maflmp.lhgapx(1000731));
        return this.items[index];
      }
      set
      {
        mafjzc.coiccz(index < this.size, maflmp.lhgapx(1000721));
        this.items[index] = value;
        ++this.version;
      }
    }

    public void Add(T item)
    {
      if (this.size == this.items.Length)
        this.EnsureCapacity(this.size + 1);
      this.items[this.size++] = item;
      ++this.version;
    }

    public void Clear()
    {
      if (this.size > 0)
      {
        // Only the used range is cleared, and capacity is kept for reuse.
        Array.Clear((Array) this.items, 0, this.size);
        this.size = 0;
      }
      ++this.version;
    }

    public void CopyTo(T[] array, int arrayIndex)
    {
      Array.Copy((Array) this.items, 0, (Array) array, arrayIndex, this.size);
    }

    bool ICollection<T>.IsReadOnly => false;

    public bool Remove(T item)
    {
      int index = this.IndexOf(item);
      if (index < 0)
        return false;
      this.RemoveAt(index);
      return true;
    }

    public IEnumerator<T> GetEnumerator()
    {
      return (IEnumerator<T>) new GrowableList<T>.Enumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() => (IEnumerator) this.GetEnumerator();

    bool IList.IsReadOnly => false;

    int IList.Add(object value)
    {
      GrowableList<T>.VerifyValueType(value, maflmp.lhgapx(1000719));
      try
      {
        this.Add((T) value);
      }
      catch (InvalidCastException)
      {
        GrowableList<T>.ThrowWrongValueType(value, maflmp.lhgapx(1000719));
      }
      // The appended item sits at the last position, which is the index IList.Add returns.
      return this.Count - 1;
    }

    bool IList.Contains(object value)
    {
      return GrowableList<T>.ypcvvc(value) && this.Contains((T) value);
    }

    int IList.IndexOf(object value) => GrowableList<T>.ypcvvc(value) ? this.IndexOf((T) value) : -1;

    void IList.Insert(int index, object value)
    {
      GrowableList<T>.VerifyValueType(value, maflmp.lhgapx(1000709));
      try
      {
        this.Insert(index, (T) value);
      }
      catch (InvalidCastException)
      {
        GrowableList<T>.ThrowWrongValueType(value, maflmp.lhgapx(1000709));
      }
    }

    bool IList.IsFixedSize => false;

    void IList.Remove(object value)
    {
      if (!GrowableList<T>.ypcvvc(value))
        return;
      this.Remove((T) value);
    }

    object IList.this[int index]
    {
      get => (object) this[index];
      set
      {
        GrowableList<T>.VerifyValueType(value, maflmp.lhgapx(1000707));
        try
        {
          this[index] = (T) value;
        }
        catch (InvalidCastException)
        {
          GrowableList<T>.ThrowWrongValueType(value, maflmp.lhgapx(1000707));
        }
      }
    }

    void ICollection.CopyTo(Array array, int index)
    {
      mafjzc.coicda(array, maflmp.lhgapx(1000185));
      mafjzc.coiccz(array.Rank == 1, maflmp.lhgapx(1000185));
      Array.Copy((Array) this.items, 0, array, index, this.size);
    }

    bool ICollection.IsSynchronized => false;

    object ICollection.SyncRoot
    {
      get
      {
        // CompareExchange keeps only the first object stored when several threads read this at
        // once, so every caller gets the same lock object.
        if (this.syncRoot == (object) null)
          Interlocked.CompareExchange<object>(ref this.syncRoot, new object(), (object) null);
        return this.syncRoot;
      }
    }

    public void ApplyToWholeRange() => this.ypcvuy(0, this.Count);

    public T[] ToArray()
    {
      T[] destinationArray = new T[this.size];
      Array.Copy((Array) this.items, 0, (Array) destinationArray, 0, this.size);
      return destinationArray;
    }

    public ReadOnlyCollection<T> DetachToReadOnly()
    {
      int count = this.size;
      int length = this.items.Length;
      T[] array;
      // When the array is exactly full it is handed over without copying; otherwise a trimmed copy
      // is made. The list then drops its reference and resets size, so later changes go to a new
      // array and not to the returned collection.
      if (count == length)
        array = this.items;
      else
        array = this.ToArray();
      this.items = Array.Empty<T>();
      ++this.version;
      this.size = 0;
      return new ReadOnlyArrayCollection<T>(array);
    }

    private void EnsureCapacity(int min)
    {
      if (this.items.Length >= min)
        return;
      // Doubling keeps repeated Add calls cheap, and an empty array jumps to DefaultCapacity. For
      // example, length 4 with min 5 gives 8, and length 0 with min 1 gives 4.
      int newCapacity = this.items.Length == 0 ? DefaultCapacity : this.items.Length * 2;
      if (newCapacity < min)
        newCapacity = min;
      this.Capacity = newCapacity;
    }

    private static void VerifyValueType(object value, string argumentName)
    {
      if (value == null)
      {
        // Null is accepted only when default(T) is null, as it is for reference and nullable
        // types.
        if (default (T) != null)
          throw new ArgumentException(mafjzi.rfymgc(typeof (T)), argumentName);
      }
    }

    private static void ThrowWrongValueType(object value, string argumentName)
    {
      throw new ArgumentException(mafjzi.rfymgd(value == null ? (object) maflmp.lhgapx(1000171) : value.GetType(), typeof (T)), argumentName);
    }

    private partial class Enumerator : IEnumerator<T>, IEnumerator, IDisposable
    {
      private readonly GrowableList<T> list;
      private readonly int version;
      private int index;
      private T current;

      internal Enumerator(GrowableList<T> list)
      {
        this.list = list;
        // Records the list's version at creation so later mutations can be detected.
        this.version = list.version;
        this.current = default (T);
        this.index = 0;
      }

      public T Current => this.current;

      public void Dispose() => GC.SuppressFinalize((object) this);

      object IEnumerator.Current
      {
        get
        {
          // Index 0 means enumeration has not started, and an index past size means it has
          // finished. In both cases there is no current item.
          if (this.index == 0 || this.index > this.list.size)
            throw mafjze.qdrwcu();
          return (object) this.current;
        }
      }

      void IEnumerator.Reset()
      {
        // Reset is refused once the list has changed since this enumerator was created.
        if (this.version != this.list.version)
          throw mafjze.qdrwcv();
        this.index = 0;
        this.current = default (T);
      }
    }
  }
}

/*
 * Interns strings as NameAtom objects in a hash table of singly linked bucket chains. Each Add
 * hashes the text, then walks the chain at hash & mask. It checks the stored hash first and the
 * text second, and either returns a match or hands a new atom to jxhash with its hash. Entries
 * keep their hash, so Grow can move them into a larger bucket array without hashing the text
 * again.
 */
#nullable enable
namespace AlleNo.Extensions
{
  #nullable disable
  internal sealed partial class NameAtomTable
  {
    /// <summary>
    /// These are the chain heads. Every index is computed as hash &amp; mask, so the array must
    /// cover every value that mask allows.
    /// </summary>
    private NameAtomTable.Entry[] buckets;
    private int count;
    private int mask;

    internal NameAtomTable()
    {
      this.mask = qqytdz.bvtfwh(846);
      this.buckets = new NameAtomTable.Entry[this.mask + qqytdz.bvtfwh(0)];
    }

    public NameAtom Add(string key)
    {
      int hash = NameAtomTable.ComputeHash(key);
      // Example: a hash of 0x1234 with a mask of 0xFF selects bucket 0x34.
      for (NameAtomTable.Entry entry = this.buckets[hash & this.mask]; entry != null; entry = entry.Next)
      {
        // The integer check runs first, so the string comparison runs only for entries whose
        // stored hash matches.
        if (entry.HashCode == hash && entry.Name.Value.Equals(key))
          return entry.Name;
      }
      return this.jxhash(new NameAtom(key), hash);
    }

    public NameAtom Add(string key, int length)
    {
      int hash = NameAtomTable.ComputeHash(key, length);
      for (NameAtomTable.Entry entry = this.buckets[hash & this.mask]; entry != null; entry = entry.Next)
      {
        if (entry.HashCode == hash && NameAtomTable.TextEquals(entry.Name.Value, key, length))
          return entry.Name;
      }
      // The new atom stores a substring of length characters, not the whole key.
      return this.jxhash(new NameAtom(key.Substring(qqytdz.bvtfwh(1), length)), hash);
    }

    /// <summary>
    /// Stores the given instance itself rather than a new atom, hashing its full Value.
    /// </summary>
    internal void Add(NameAtom name)
    {
      int key = NameAtomTable.ComputeHash(name.Value);
      this.jxhash(name, key);
    }

    /// <summary>
    /// The hash starts from the length and folds in each character by adding the left-shifted
    /// running value XOR the character. Three subtract-and-right-shift steps then carry high bits
    /// down into the low bits that mask keeps.
    /// </summary>
    private static int ComputeHash(string text)
    {
      int hash = text.Length;
      for (int i = qqytdz.bvtfwh(1); i < text.Length; i += qqytdz.bvtfwh(0))
        hash += (hash << qqytdz.bvtfwh(16)) ^ text[i];
      hash -= hash >> qqytdz.bvtfwh(31);
      hash -= hash >> qqytdz.bvtfwh(21);
      hash -= hash >> qqytdz.bvtfwh(4);
      return hash;
    }

    /// <summary>
    /// This uses the same mixing as the one-argument overload but stops at length. When length
    /// equals text.Length both overloads give the same hash, so either Add can find atoms stored by
    /// the other.
    /// </summary>
    private static int ComputeHash(string text, int length)
    {
      int hash = length;
      for (int i = qqytdz.bvtfwh(1); i < length; i += qqytdz.bvtfwh(0))
        hash += (hash << qqytdz.bvtfwh(16)) ^ text[i];
      hash -= hash >> qqytdz.bvtfwh(31);
      hash -= hash >> qqytdz.bvtfwh(21);
      hash -= hash >> qqytdz.bvtfwh(4);
      return hash;
    }

    /// <summary>
    /// Compares stored against the first length characters of text. A length mismatch is settled
    /// before any character is read.
    /// </summary>
    private static bool TextEquals(string stored, string text, int length)
    {
      if (stored.Length != length)
        return qqytdz.bvtfwh(1) != 0;
      for (int i = qqytdz.bvtfwh(1); i < stored.Length; i += qqytdz.bvtfwh(0))
      {
        if (stored[i] != text[i])
          return qqytdz.bvtfwh(1) != 0;
      }
      return qqytdz.bvtfwh(0) != 0;
    }

    /// <summary>
    /// Moves every chain into a new array sized from the new mask, using each entry's stored
    /// HashCode. Each entry is pushed onto the front of its new chain, so the order within a chain
    /// can change.
    /// </summary>
    private void Grow()
    {
      int newMask = this.mask * qqytdz.bvtfwh(5) + qqytdz.bvtfwh(0);
      NameAtomTable.Entry[] oldBuckets = this.buckets;
      NameAtomTable.Entry[] newBuckets = new NameAtomTable.Entry[newMask + qqytdz.bvtfwh(0)];
      for (int i = qqytdz.bvtfwh(1); i < oldBuckets.Length; i += qqytdz.bvtfwh(0))
      {
        NameAtomTable.Entry entry = oldBuckets[i];
        while (entry != null)
        {
          int index = entry.HashCode & newMask;
          NameAtomTable.Entry next = entry.Next;
          entry.Next = newBuckets[index];
          newBuckets[index] = entry;
          entry = next;
        }
      }
      this.buckets = newBuckets;
      // mask is updated only after buckets is replaced, so the two agree again once Grow returns.
      this.mask = newMask;
    }

    private sealed class Entry
    {
      public readonly NameAtom Name;
      public readonly int HashCode;
      /// <summary>
      /// This field is not readonly because Grow relinks entries into new chains.
      /// </summary>
      public NameAtomTable.Entry Next;

      public Entry(NameAtom name, int hashCode, NameAtomTable.Entry next)
      {
        this.Name = name;
        this.HashCode = hashCode;
        this.Next = next;
      }
    }
  }
}

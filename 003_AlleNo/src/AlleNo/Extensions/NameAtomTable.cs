/*
 * Interns strings as NameAtom objects in a chained hash table, so repeated text can resolve to one
 * shared atom. A lookup picks a bucket by ANDing the hash with _mask and walks that chain. A miss
 * passes the new atom and its hash to kmexhp.
 */
using System;
namespace AlleNo.Extensions
{
	internal sealed partial class NameAtomTable
	{
		private sealed class Entry
		{
			public readonly NameAtom Atom;

			public readonly int HashCode;

			public Entry Next;

			public Entry(NameAtom atom, int hashCode, Entry next)
			{
				Atom = atom;
				HashCode = hashCode;
				Next = next;
			}
		}

		/// <summary>
		/// Indexed by hash &amp; _mask, so its length must exceed _mask; the constructor and Grow
		/// both size it as the mask plus fmodpn(0).
		/// </summary>
		private Entry[] _buckets;

		private int _count;

		private int _mask;

		internal NameAtomTable()
		{
			_mask = fkgozg.fmodpn(855);
			_buckets = new Entry[_mask + fkgozg.fmodpn(0)];
		}

		public NameAtom Add(string key)
		{
			int hashCode = ComputeHash(key);
			for (Entry entry = _buckets[hashCode & _mask]; entry != null; entry = entry.Next)
			{
				// The cheap int compare on the cached hash rules out most chain entries before any
				// string compare runs.
				if (entry.HashCode == hashCode && entry.Atom.Value.Equals(key))
				{
					return entry.Atom;
				}
			}
			return kmexhp(new NameAtom(key), hashCode);
		}

		/// <summary>
		/// Both ComputeHash overloads run identical steps when length equals key.Length, so this
		/// overload finds atoms stored by Add(string), and the reverse also holds.
		/// </summary>
		public NameAtom Add(string key, int length)
		{
			int hashCode = ComputeHash(key, length);
			for (Entry entry = _buckets[hashCode & _mask]; entry != null; entry = entry.Next)
			{
				if (entry.HashCode == hashCode && TextEquals(entry.Atom.Value, key, length))
				{
					return entry.Atom;
				}
			}
			// On a miss, only a Substring of key of the given length is kept, not the whole key.
			return kmexhp(new NameAtom(key.Substring(fkgozg.fmodpn(1), length)), hashCode);
		}

		internal void Add(NameAtom name)
		{
			int hashCode = ComputeHash(name.Value);
			kmexhp(name, hashCode);
		}

		private static int ComputeHash(string key)
		{
			int hash = key.Length;
			for (int i = fkgozg.fmodpn(1); i < key.Length; i += fkgozg.fmodpn(0))
			{
				hash += (hash << fkgozg.fmodpn(20)) ^ key[i];
			}
			// The right-shift subtractions feed high bits, where early characters end up after the
			// left shifts, down into the low bits that _mask keeps for the bucket index.
			hash -= hash >> fkgozg.fmodpn(35);
			hash -= hash >> fkgozg.fmodpn(25);
			hash -= hash >> fkgozg.fmodpn(4);
			return hash;
		}

		private static int ComputeHash(string key, int length)
		{
			int hash = length;
			for (int i = fkgozg.fmodpn(1); i < length; i += fkgozg.fmodpn(0))
			{
				hash += (hash << fkgozg.fmodpn(20)) ^ key[i];
			}
			hash -= hash >> fkgozg.fmodpn(35);
			hash -= hash >> fkgozg.fmodpn(25);
			hash -= hash >> fkgozg.fmodpn(4);
			return hash;
		}

		private static bool TextEquals(string text, string key, int length)
		{
			// Comparing lengths first keeps the loop below from reading key at or beyond length.
			if (text.Length != length)
			{
				return fkgozg.fmodpn(1) != 0;
			}
			for (int i = fkgozg.fmodpn(1); i < text.Length; i += fkgozg.fmodpn(0))
			{
				if (text[i] != key[i])
				{
					return fkgozg.fmodpn(1) != 0;
				}
			}
			return fkgozg.fmodpn(0) != 0;
		}

		/// <summary>
		/// Reuses each Entry and its stored HashCode, so no text is hashed again. Each entry is
		/// pushed onto the head of its new chain.
		/// </summary>
		private void Grow()
		{
			int newMask = _mask * fkgozg.fmodpn(5) + fkgozg.fmodpn(0);
			Entry[] oldBuckets = _buckets;
			Entry[] newBuckets = new Entry[newMask + fkgozg.fmodpn(0)];
			for (int i = fkgozg.fmodpn(1); i < oldBuckets.Length; i += fkgozg.fmodpn(0))
			{
				Entry entry = oldBuckets[i];
				while (entry != null)
				{
					int index = entry.HashCode & newMask;
					Entry next = entry.Next;
					entry.Next = newBuckets[index];
					newBuckets[index] = entry;
					entry = next;
				}
			}
			_buckets = newBuckets;
			_mask = newMask;
		}
	}
}

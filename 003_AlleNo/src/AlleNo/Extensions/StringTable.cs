/*
 * Stores PooledString objects in an array of bucket chains, choosing a bucket by hash code AND
 * mask, so that equal texts map to one shared instance. Get walks the chain looking for a matching
 * hash and text, and calls AddEntry only on a miss. AddEntry pushes the entry at the chain head,
 * counts it, and calls Grow when the count before adding equals mask. Grow builds a larger array
 * and relinks the existing entries by their cached hash codes.
 */
using System;

namespace AlleNo.Extensions;

internal sealed class StringTable
{
	internal StringTable()
	{
		mask = maflmq.lhgaqa(310);
		entries = new StringTable.Entry[mask + maflmq.lhgaqa(0)];
	}

	public PooledString Get(string text)
	{
		int hashCode = StringTable.ComputeHash(text);
		// Both the hash and the text must match, because different texts can share a hash and
		// different hashes can share a bucket.
		for (StringTable.Entry entry = this.entries[hashCode & this.mask]; entry != null; entry = entry.Next)
		{
			if (entry.HashCode == hashCode && entry.Value.Text.Equals(text))
			{
				return entry.Value;
			}
		}
		return this.AddEntry(new PooledString(text), hashCode);
	}

	public PooledString Get(string text, int length)
	{
		int hashCode = StringTable.ComputeHash(text, length);
		for (StringTable.Entry entry = this.entries[hashCode & this.mask]; entry != null; entry = entry.Next)
		{
			if (entry.HashCode == hashCode && StringTable.TextEquals(entry.Value.Text, text, length))
			{
				return entry.Value;
			}
		}
		// The stored text is a Substring copy of length characters, not the caller's longer
		// string.
		return this.AddEntry(new PooledString(text.Substring(maflmq.lhgaqa(1), length)), hashCode);
	}

	internal void Add(PooledString value)
	{
		int hashCode = StringTable.ComputeHash(value.Text);
		this.AddEntry(value, hashCode);
	}

	private static int ComputeHash(string text)
	{
		int hashCode = text.Length;
		for (int i = maflmq.lhgaqa(1); i < text.Length; i += maflmq.lhgaqa(0))
		{
			hashCode += (hashCode << maflmq.lhgaqa(19)) ^ text[i];
		}
		hashCode -= hashCode >> maflmq.lhgaqa(35);
		hashCode -= hashCode >> maflmq.lhgaqa(25);
		hashCode -= hashCode >> maflmq.lhgaqa(4);
		return hashCode;
	}

	/// <summary>
	/// Mirrors ComputeHash(string) with length in place of text.Length, so a text found through one
	/// Get overload hashes the same through the other; change both together.
	/// </summary>
	private static int ComputeHash(string text, int length)
	{
		int hashCode = length;
		for (int i = maflmq.lhgaqa(1); i < length; i += maflmq.lhgaqa(0))
		{
			hashCode += (hashCode << maflmq.lhgaqa(19)) ^ text[i];
		}
		hashCode -= hashCode >> maflmq.lhgaqa(35);
		hashCode -= hashCode >> maflmq.lhgaqa(25);
		hashCode -= hashCode >> maflmq.lhgaqa(4);
		return hashCode;
	}

	private static bool TextEquals(string stored, string text, int length)
	{
		if (stored.Length != length)
		{
			return maflmq.lhgaqa(1) != 0;
		}
		for (int i = maflmq.lhgaqa(1); i < stored.Length; i += maflmq.lhgaqa(0))
		{
			if (stored[i] != text[i])
			{
				return maflmq.lhgaqa(1) != 0;
			}
		}
		return maflmq.lhgaqa(0) != 0;
	}

	private PooledString AddEntry(PooledString value, int hashCode)
	{
		int index = hashCode & this.mask;
		// The new entry links to the old chain head, so the newest entries are found first.
		StringTable.Entry entry = new StringTable.Entry(value, hashCode, this.entries[index]);
		this.entries[index] = entry;
		int previousCount = this.count;
		this.count = previousCount + maflmq.lhgaqa(0);
		if (previousCount == this.mask)
		{
			this.Grow();
		}
		return entry.Value;
	}

	private void Grow()
	{
		int newMask = this.mask * maflmq.lhgaqa(5) + maflmq.lhgaqa(0);
		StringTable.Entry[] oldEntries = this.entries;
		StringTable.Entry[] newEntries = new StringTable.Entry[newMask + maflmq.lhgaqa(0)];
		for (int i = maflmq.lhgaqa(1); i < oldEntries.Length; i += maflmq.lhgaqa(0))
		{
			// Entries keep their cached HashCode, so Grow relinks the same Entry objects without
			// hashing any text again.
			StringTable.Entry entry = oldEntries[i];
			while (entry != null)
			{
				int index = entry.HashCode & newMask;
				StringTable.Entry next = entry.Next;
				entry.Next = newEntries[index];
				newEntries[index] = entry;
				entry = next;
			}
		}
		this.entries = newEntries;
		this.mask = newMask;
	}

	private StringTable.Entry[] entries;

	private int count;

	private int mask;

	private sealed class Entry
	{
		public Entry(PooledString value, int hashCode, StringTable.Entry next)
		{
			this.Value = value;
			this.HashCode = hashCode;
			this.Next = next;
		}

		public readonly PooledString Value;

		public readonly int HashCode;

		public StringTable.Entry Next;
	}
}

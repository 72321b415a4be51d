/*
 * Indexes nodes by symbol and owner: each key maps to the first node registered, and later nodes
 * with that key are appended to a chain linked through yeyipy. A lookup walks the chain from its
 * head and returns the first node whose zsg() flags share a bit with the request, or null.
 */
using System;
using System.Collections.Generic;

namespace IronXL.Extensions;

internal sealed class yexodz
{
	private readonly Dictionary<Key, yexods> entries = new Dictionary<Key, yexods>();

	public yexods ltehdj(yexoaj symbol, yexodl owner, yexody flags)
	{
		Key key = new Key(symbol, owner);
		if (entries.TryGetValue(key, out var value))
		{
			return FindMatch(value, flags);
		}
		return null;
	}

	public void ltehdj(yexodl owner, yexods node)
	{
		node.yeyipw = owner;
		Register(node);
	}

	private void Register(yexods node)
	{
		// Nodes of kinds pbmet and pbmff are never indexed; others join the chain tail, so earlier
		// registrations match first.
		yexodu type = node.zsf();
		switch (type)
		{
			case yexodu.pbmet:
			case yexodu.pbmff:
				return;
		}

		var key = new Key(node.yeyipv, node.yeyipw);
		if (!entries.TryGetValue(key, out var value))
		{
			entries.Add(key, node);
			return;
		}
		while (value != null && value.yeyipy != null)
		{
			value = value.yeyipy;
		}
		value.yeyipy = node;
	}

	private static yexods FindMatch(yexods node, yexody flags)
	{
		while (true)
		{
			if ((flags & node.zsg()) != 0)
			{
				return node;
			}
			node = node.yeyipy;
			if (node == null)
			{
				break;
			}
		}
		return null;
	}

	private sealed class Key : IEquatable<Key>
	{
		private readonly yexoaj symbol;

		private readonly yexodl owner;

		public Key(yexoaj symbol, yexodl owner)
		{
			this.symbol = symbol;
			this.owner = owner;
		}

		public bool Equals(Key other)
		{
			if (other != null && symbol.Equals(other.symbol))
			{
				return owner.Equals(other.owner);
			}
			return false;
		}

		public override bool Equals(object obj) => Equals(obj as Key);

		/// <summary>
		/// Symbol and owner are both dereferenced, so a key needs non-null parts to be hashed or
		/// compared.
		/// </summary>
		public override int GetHashCode() => symbol.GetHashCode() ^ owner.GetHashCode();
	}
}

/*
 * Tree of names: each node keeps child nodes keyed by one path segment, the items filed under its
 * path, and at most one item of its own. AddItem and SetOwnItem build nodes on demand from an
 * item's hokkum, and the Take methods hand each item out at most once by setting its hokkup flag.
 * pendingCount and markedCount count the untaken items and the untaken marked items, and the
 * name-listing methods size their arrays from them. UpdateCompletion must run before IsComplete is
 * read, including through HasCompleteChild or GetCompleteChildNamesWithPending.
 */
using System.Collections;
using System;

namespace AlleNo.Extensions
{
	internal sealed class NameTreeNode
	{
		private readonly System.Collections.Hashtable children;
		private readonly string name;
		private readonly System.Collections.Hashtable items;
		private int markedCount;
		private int pendingCount;
		private mafjcu ownItem;
		private bool isComplete;
		internal NameTreeNode(string nodeName)
		{
			name = nodeName;
			children = new Hashtable();
			items = new Hashtable();
		}

		internal bool IsComplete
		{
			get
			{
				return isComplete;
			}
			set
			{
				isComplete = value;
			}
		}

		internal bool IsEmpty
		{
			get
			{
				return children.Count == 0 && items.Count == 0;
			}
		}

		/// <summary>
		/// With isFullPath false, mafivy.dnwrrj derives the node path from the name and its second
		/// output is discarded; with true, the whole string is the path. An empty path yields this
		/// node; otherwise each segment split on mafivy.wensim selects or creates a child.
		/// </summary>
		private NameTreeNode FindOrCreateNode(string path, bool isFullPath)
		{
			string nodePath = path;
			if (!isFullPath)
			{
				mafivy.dnwrrj(path, out nodePath, out string _);
			}
			NameTreeNode node = this;
			if (nodePath.Length == 0)
			{
				return node;
			}
			string[] parts = nodePath.Split(mafivy.wensim);
			for (int i = 0; i < parts.Length; i++)
			{
				string part = parts[i];
				NameTreeNode child = (NameTreeNode)node.children[part];
				if (child == null)
				{
					child = new NameTreeNode(part);
					node.children[part] = child;
				}
				node = child;
			}
			return node;
		}

		/// <summary>
		/// Children are updated first. A node is complete only when all its children are complete
		/// and markedCount equals items.Count. For example, two items with one marked gives 1
		/// against 2, so the node is incomplete; a node with no items and no children is complete.
		/// </summary>
		internal void UpdateCompletion()
		{
			bool flag = true;
			IEnumerator enumerator = children.Values.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					NameTreeNode child = (NameTreeNode)enumerator.Current;
					child.UpdateCompletion();
					if (!child.IsComplete)
					{
						flag = false;
					}
				}
			}
			finally
			{
				if (enumerator is System.IDisposable)
				{
					((System.IDisposable)enumerator).Dispose();
				}
			}
			IsComplete = flag && markedCount == items.Count;
		}

		internal void AddItem(mafjcu item)
		{
			NameTreeNode node = FindOrCreateNode(item.hokkum, false);
			// Hashtable.Add throws on a duplicate key, so a second item with the same hokkum at
			// one node is rejected.
			node.items.Add(item.hokkum, item);
			if (item.hokkun)
			{
				node.markedCount++;
			}
			node.pendingCount++;
		}

		internal void SetOwnItem(mafjcu item)
		{
			NameTreeNode node = FindOrCreateNode(item.hokkum, true);
			node.ownItem = item;
		}

		/// <summary>
		/// Returns null for an unknown or already taken item. Taking a marked item lowers
		/// markedCount, so a later UpdateCompletion sees fewer marked items than stored items and
		/// marks the node incomplete.
		/// </summary>
		private mafjcu TakeItem(string itemName)
		{
			mafjcu item = (mafjcu)items[itemName];
			if (item == null)
			{
				return null;
			}
			if (item.hokkup)
			{
				return null;
			}
			item.hokkup = true;
			if (pendingCount > 0)
			{
				pendingCount--;
			}
			if (item.hokkun)
			{
				markedCount--;
			}
			return item;
		}

		internal mafiyh TakeOwnItem()
		{
			if (ownItem == null || ownItem.hokkup)
			{
				return null;
			}
			ownItem.hokkup = true;
			return (mafiyh)(object)ownItem;
		}

		/// <summary>
		/// The cast throws if the stored item is not a mafiyl; TakeBranchItem does the same for
		/// mafiyh.
		/// </summary>
		internal mafiyl TakeLeafItem(string itemName)
		{
			return (mafiyl)(object)TakeItem(itemName);
		}

		internal mafiyh TakeBranchItem(string itemName)
		{
			return (mafiyh)(object)TakeItem(itemName);
		}

		internal NameTreeNode GetChild(string childName)
		{
			return (NameTreeNode)children[childName];
		}

		internal bool HasPending()
		{
			if (pendingCount > 0)
			{
				return true;
			}
			if (ownItem != null && !ownItem.hokkup)
			{
				return true;
			}
			IEnumerator enumerator = children.Values.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					NameTreeNode child = (NameTreeNode)enumerator.Current;
					if (child.HasPending())
					{
						return true;
					}
				}
			}
			finally
			{
				if (enumerator is System.IDisposable)
				{
					((System.IDisposable)enumerator).Dispose();
				}
			}
			return false;
		}

		/// <summary>
		/// Only pendingCount and the own item's flag change; items keep hokkup, and markedCount is
		/// unchanged. Afterwards GetPendingNames returns null, while GetPendingMarkedNames may
		/// still list names.
		/// </summary>
		internal void MarkAllTaken()
		{
			IEnumerator enumerator = children.Values.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					NameTreeNode child = (NameTreeNode)enumerator.Current;
					child.MarkAllTaken();
				}
			}
			finally
			{
				if (enumerator is System.IDisposable)
				{
					((System.IDisposable)enumerator).Dispose();
				}
			}
			pendingCount = 0;
			if (ownItem != null)
			{
				ownItem.hokkup = true;
			}
		}

		internal void MarkChildTaken(string childName)
		{
			NameTreeNode child = children[childName] as NameTreeNode;
			if (child != null)
			{
				child.MarkAllTaken();
			}
		}

		internal bool HasCompleteChild()
		{
			IEnumerator enumerator = children.Values.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					NameTreeNode child = (NameTreeNode)enumerator.Current;
					if (child.IsComplete)
					{
						return true;
					}
				}
			}
			finally
			{
				if (enumerator is System.IDisposable)
				{
					((System.IDisposable)enumerator).Dispose();
				}
			}
			return false;
		}

		/// <summary>
		/// Returns null when nothing is pending; otherwise it returns exactly pendingCount untaken
		/// names, sorted with the default string comparer.
		/// </summary>
		internal string[] GetPendingNames()
		{
			if (pendingCount == 0)
			{
				return null;
			}
			string[] array = new string[pendingCount];
			int num = 0;
			IEnumerator enumerator = items.Values.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					mafjcu item = (mafjcu)enumerator.Current;
					if (!item.hokkup)
					{
						array[num] = item.hokkum;
						num++;
					}
				}
			}
			finally
			{
				if (enumerator is System.IDisposable)
				{
					((System.IDisposable)enumerator).Dispose();
				}
			}
			System.Array.Sort(array);
			return array;
		}

		internal string[] GetPendingMarkedNames()
		{
			if (markedCount == 0)
			{
				return null;
			}
			string[] array = new string[markedCount];
			int num = 0;
			IEnumerator enumerator = items.Values.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					mafjcu item = (mafjcu)enumerator.Current;
					if (item.hokkun && !item.hokkup)
					{
						array[num] = item.hokkum;
						num++;
					}
				}
			}
			finally
			{
				if (enumerator is System.IDisposable)
				{
					((System.IDisposable)enumerator).Dispose();
				}
			}
			System.Array.Sort(array);
			return array;
		}

		/// <summary>
		/// Returns the sorted segment keys of children that are complete and still have something
		/// pending at or below them, or null when there are none.
		/// </summary>
		internal string[] GetCompleteChildNamesWithPending()
		{
			ArrayList arrayList = new ArrayList();
			string[] array;
			foreach (System.Collections.DictionaryEntry item in children)
			{
				string text = (string)item.Key;
				NameTreeNode child = (NameTreeNode)item.Value;
				if (!child.IsComplete)
				{
					continue;
				}
				if (!child.HasPending())
				{
					continue;
				}
				arrayList.Add(text);
			}
			if (arrayList.Count == 0)
			{
				return null;
			}
			array = new string[arrayList.Count];
			arrayList.CopyTo(array);
			System.Array.Sort(array);
			return array;
		}
	}
}

using System;
using System.Collections;

namespace AlleNo.Extensions
{
	/// <summary>
	/// A node in a tree of qualified names.
	/// Each part of a qualified name gets a child node. Every node keeps the
	/// symbols defined at its level and tracks which of them have been used.
	/// </summary>
	internal sealed class NameTreeNode
	{
		/// <summary>
		/// Starts with no symbols, no children, counters at zero and IsComplete false until
		/// UpdateCompleteness runs.
		/// </summary>
		internal NameTreeNode(string name) { nodeName = name; symbols = new Hashtable(); children = new Hashtable(); }

		internal bool IsComplete { get => complete; set => complete = value; }

		/// <summary>
		/// Find a symbol with an exact match on the last subname and mark it as used.
		/// </summary>
		/// <param name="symbolName">last part of fully qualified name ie MyTable.TableSumRow</param>
		/// <returns>symbol or null when missing or already used</returns>
		private qqyroy TakeSymbol(string symbolName)
		{
			// The Hashtable indexer returns null for a missing key, so a missing name falls
			// through and returns null.
			qqyroy found = (qqyroy)symbols[symbolName];

			if (found != null)
			{
				// A symbol is handed out once; returning null here keeps the counters from being
				// lowered twice.
				if (found.iqnicu)
				{
					return null;
				}

				found.iqnicu = true;
				// Keeps unusedCount equal to the number of entries in symbols that are not yet
				// used.
				unusedCount = unusedCount - 1;

				// unusedFlaggedCount counts only unused symbols carrying iqnics, so it must drop
				// together with unusedCount.
				if (found.iqnics)
				{
					unusedFlaggedCount = unusedFlaggedCount - 1;
				}
			}

			return found;
		}

		/// <summary>
		/// true when this node has neither child nodes nor symbols
		/// </summary>
		internal bool IsEmpty
		{
			get
			{
				return children.Count == 0 && symbols.Count == 0;
			}
		}

		#region tree building

		/// <summary>
		/// Find the node for a qualified name, creating missing nodes on the way
		/// </summary>
		/// <param name="path">qualified name</param>
		/// <param name="wholePath">true to use the whole name as the path</param>
		/// <returns>node</returns>
		private NameTreeNode GetOrCreateNode(string path, bool wholePath)
		{
			string prefix;
			if (wholePath)
			{
				prefix = path;
			}
			else
			{
				string rest;
				// Only the prefix is used here; the rest is dropped.
				qqyric.yhjcxp(path, out prefix, out rest);
			}

			NameTreeNode current = this;
			// An empty prefix maps to this node itself.
			if (prefix.Length == 0)
			{
				return current;
			}

			// Each part becomes one level, so a prefix of three parts walks or creates three
			// nodes.
			String[] names = prefix.Split(qqyric.sbpmrm);

			for (int i = 0; i < names.Length; i++)
			{
				string part = names[i];

				NameTreeNode next = (NameTreeNode)current.children[part];

				if (next == null)
				{
					next = new NameTreeNode(part);
					current.children[part] = next;
				}

				current = next;
			}
			
			return current;
		}

		/// <summary>
		/// Compute whether this node and all of its child nodes are complete
		/// </summary>
		internal void UpdateCompleteness()
		{
			bool childrenStillActive = false;

			foreach (NameTreeNode child in children.Values)
			{
				// Children are updated first because their fresh IsComplete feeds this node's
				// result.
				child.UpdateCompleteness();

				if (!child.IsComplete)
				{
					childrenStillActive = true;
				}
			}

			// Complete when every symbol here is flagged and unused and no child is incomplete.
			// Example: 3 flagged unused symbols give 3 == 3; taking one gives 2, so not complete.
			// An empty leaf is complete.
			IsComplete = symbols.Count == unusedFlaggedCount && !childrenStillActive;
		}


		/// <summary>
		/// Attach a symbol to the node of its qualified name
		/// </summary>
		/// <param name="symbol">symbol to attach</param>
		internal void AttachSymbol(qqyroy symbol)
		{
			NameTreeNode g = GetOrCreateNode(symbol.iqnicr, true);
			// A later symbol with the same path replaces the earlier one. The own symbol is not
			// part of symbols or the counters.
			g.ownSymbol = symbol;
		}
		#endregion

		#region simple tree access
		/// <summary>
		/// Get the symbol attached to this node and mark it as used
		/// </summary>
		/// <returns>defined name or null when missing or already used</returns>
		internal qqyrkl TakeOwnSymbol()
		{
			// No counter changes here, since the own symbol is tracked only by its flag.
			if (ownSymbol == null || ownSymbol.iqnicu)
			{
				return null;
			}

			ownSymbol.iqnicu = true;
			// The cast throws when the attached symbol is not a qqyrkl.
			return (qqyrkl)ownSymbol;
		}

		/// <summary>
		/// Find a symbol of this node and mark it as used
		/// </summary>
		/// <param name="symbolName">target</param>
		/// <returns>symbol</returns>
		internal qqyrkp GetSymbol(string symbolName)
		{
			return (qqyrkp)TakeSymbol(symbolName);
		}

		/// <summary>
		/// Find a defined name of this node and mark it as used
		/// </summary>
		/// <param name="symbolName">target</param>
		/// <returns>defined name</returns>
		internal qqyrkl GetDefinedName(string symbolName)
		{
			return (qqyrkl)TakeSymbol(symbolName);
		}

		/// <summary>
		/// find the child node referred to by name
		/// </summary>
		/// <param name="childName">child name</param>
		/// <returns>node</returns>
		internal NameTreeNode GetChild(string childName)
		{
			return (NameTreeNode)children[childName];
		}

		#endregion

		#region usage tracking
		/// <summary>
		/// does this node or any child node hold unused names
		/// </summary>
		/// <returns>true when something is unused</returns>
		internal bool HasUnused()
		{
			// The own symbol is checked apart from unusedCount because it is not counted there.
			if (unusedCount > 0 || (ownSymbol != null && !ownSymbol.iqnicu))
			{
				return true;
			}
			
			foreach (NameTreeNode child in children.Values)
			{
				if (child.HasUnused())
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// mark this node and all child nodes as used
		/// </summary>
		internal void MarkAllUsed()
		{
			foreach (NameTreeNode childNode in children.Values)
			{
				childNode.MarkAllUsed();
			}

			foreach (qqyroy symbol in symbols.Values)
			{
				symbol.iqnicu = true;
			}

			// Clearing the counters is what makes HasUnused and GetUnusedNames report nothing for
			// this node.
			unusedCount = 0;
			unusedFlaggedCount = 0;

			if (ownSymbol != null)
			{
				ownSymbol.iqnicu = true;
			}
		}

		/// <summary>
		/// mark a child node and everything below it as used
		/// </summary>
		/// <param name="childName">child to mark</param>
		internal void MarkChildUsed(string childName)
		{
			// A missing child gives null and is ignored.
			NameTreeNode node = children[childName] as NameTreeNode;

			if (node != null)
			{
				node.MarkAllUsed();
			}
		}

		/// <summary>
		/// Is any child node complete
		/// </summary>
		/// <returns>true when a child node is complete</returns>
		internal bool AnyChildComplete()
		{
			// Reads stored values; they reflect the last UpdateCompleteness call.
			foreach (NameTreeNode child in children.Values)
			{
				if (child.IsComplete)
				{
					return true;
				}
			}

			return false;
		}
		#endregion

		#region any name access
		/// <summary>
		/// Get the sorted unused names of this node
		/// </summary>
		/// <returns>names or null</returns>
		internal string[] GetUnusedNames()
		{
			// Returns null, not an empty array, when nothing is unused.
			if (unusedCount == 0)
			{
				return null;
			}

			// The array size relies on unusedCount matching the unused entries exactly.
			string[] frontNames = new string[unusedCount];
			int i = 0;

			foreach (qqyroy symbol in symbols.Values)
			{
				if (!symbol.iqnicu)
				{
					frontNames[i] = symbol.iqnicr;
					i++;
				}
			}

			// Sorting uses the default string comparer, which follows the current culture.
			Array.Sort(frontNames);

			return frontNames;
		}
		#endregion

		#region defined name access

		/// <summary>
		/// Get the sorted unused names of this node that carry the iqnics flag
		/// </summary>
		/// <returns>names or null</returns>
		internal string[] GetUnusedFlaggedNames()
		{
			if (unusedFlaggedCount == 0)
			{
				return null;
			}

			// Sized from unusedFlaggedCount, so that counter must match the flagged unused
			// entries.
			String[] firstNames = new String[unusedFlaggedCount];
			int j = 0;

			foreach (qqyroy symbol in symbols.Values)
			{
				if (symbol.iqnics)
				{
					if (!symbol.iqnicu)
					{
						firstNames[j] = symbol.iqnicr;
						j++;
					}
				}
			}

			Array.Sort(firstNames);

			return firstNames;
		}

		/// <summary>
		/// Get the sorted names of child nodes that hold unused names
		/// </summary>
		/// <returns>names or null</returns>
		internal string[] GetChildrenWithUnused()
		{
			ArrayList allDefinedNames = new ArrayList();
			foreach (DictionaryEntry x in children)
			{
				NameTreeNode xNode = (NameTreeNode)x.Value;

				String xName = (string)x.Key;

				// HasUnused is recursive, so a child is listed when anything below it is unused.
				if (!xNode.HasUnused())
				{
					// nothing to see move on
					continue;
				}
				allDefinedNames.Add(xName);
			}

			if (allDefinedNames.Count == 0)
				return null;

			String[] allNames = new String[allDefinedNames.Count];
			allDefinedNames.CopyTo(allNames);

			Array.Sort(allNames);

			return allNames;
		}
		#endregion

		#region no name access

		/// <summary>
		/// Get the sorted names of complete child nodes that hold unused names
		/// </summary>
		/// <returns>names or null</returns>
		internal string[] GetCompleteChildrenWithUnused()
		{
			ArrayList allDefinedNames = new ArrayList();
			foreach (DictionaryEntry x in children)
			{
				string xName = (string)x.Key;
				NameTreeNode xNode = (NameTreeNode)x.Value;

				// Uses IsComplete from the last UpdateCompleteness call.
				if (!xNode.IsComplete)
				{
					continue;
				}

				if (!xNode.HasUnused())
				{
					//nothing to see move on
					continue;
				}
				allDefinedNames.Add(xName);
			}

			if (allDefinedNames.Count == 0)
			{
				return null;
			}

			string[] allNames = new string[allDefinedNames.Count];
			allDefinedNames.CopyTo(allNames);

			Array.Sort(allNames);

			return allNames;
		}
		#endregion

		#region fields
		private readonly Hashtable children;
		private readonly string nodeName;
		private readonly Hashtable symbols;
		private int unusedFlaggedCount;
		private int unusedCount;
		private qqyroy ownSymbol;
		private bool complete;
		#endregion
	}
}

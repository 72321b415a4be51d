/*
 * Builds a tree of nodes, one per path segment, that holds entries and records which ones have
 * been taken. Add files an entry under the node for its key's parent path, and SetDefault files a
 * default under the node for the whole key. The Take methods mark entries as taken and lower that
 * node's counters. HasPending and the GetPending methods then report what is left. IsMarked is a
 * stored flag that only UpdateMarks recomputes, bottom-up, so call it after the takes that should
 * affect HasMarkedChild.
 */
using System;
using System.Collections;

namespace IronXL.Extensions
{
    internal sealed class TapDictionaryNode {

        #region Fields
		
		/// <summary>
		/// Maps a segment name to a child node.
		/// </summary>
		private readonly Hashtable children;
		private readonly string name;
		/// <summary>
		/// Maps an entry's full key, not just its last segment, to the entry.
		/// </summary>
		private readonly Hashtable entries;
		/// <summary>
		/// Counts required entries not yet taken. Take lowers it, while entries.Count never
		/// shrinks.
		/// </summary>
		private int requiredCount;
		/// <summary>
		/// Counts entries not yet taken. GetPendingKeys sizes its result array from this count.
		/// </summary>
		private int pendingCount;
		private TapEntry defaultEntry;
		private bool isMarked;
		
		#endregion
		
		#region Constructor
    	
		internal TapDictionaryNode( string nodeName )
    	{
			name = nodeName;
			children = new Hashtable();
			entries = new Hashtable();
    	}
    				
		#endregion
    	
    	#region Properties
    	
		internal bool IsMarked
		{
			get { return isMarked; }
			set { isMarked = value; }
		}
		
		internal bool IsEmpty
		{
			get { return ( children.Count == 0 && entries.Count == 0 ); }
		}
		
		#endregion
    	
    	#region Methods
    	
		/// <summary>
		/// When wholeKey is false, the key's last part, as TapPath.SplitLast splits it, is dropped
		/// first. The remaining path is then walked segment by segment, creating any missing child.
		/// For a path of "x" then "y", it returns this node's child "x", then that node's child
		/// "y". An empty path returns this node.
		/// </summary>
		private TapDictionaryNode GetOrCreateNode( string key, bool wholeKey )
		{
			string path;
			
			if( wholeKey )
			{
				path = key;
			}
			else
			{
				string last;
				
				TapPath.SplitLast( key, out path, out last );
			}
			
			TapDictionaryNode node = this;
			
			if( path.Length == 0 )
			{
				return node;
			}
			
			string[] parts = path.Split( TapPath.Separators );
			
			int index = 0;
			
			while( index < parts.Length )
			{
				string part = parts[index];
				
				TapDictionaryNode child = (TapDictionaryNode) node.children[part];
				
				if( child == null )
				{
					child = new TapDictionaryNode( part );
					
					node.children[part] = child;
				}
				
				node = child;

				++index;
			}
			
			return node;
		}
		
		/// <summary>
		/// Works post-order, so each child's flag is already current when it is read. A node with
		/// no entries and no children is marked (0 == 0). With 2 required entries and none taken, 2
		/// == 2 gives marked. After one is taken, 1 != 2 gives unmarked.
		/// </summary>
		internal void UpdateMarks()
		{
			bool unmarkedChild = false;
			
			foreach( TapDictionaryNode child in children.Values )
			{
				child.UpdateMarks();
				
				if( !child.IsMarked )
				{
					unmarkedChild = true;
				}
			}
			
			IsMarked = !unmarkedChild && requiredCount == entries.Count;
		}

        internal void Add( TapEntry entry )
		{
			TapDictionaryNode node = GetOrCreateNode( entry.Key, false );

			// Hashtable.Add throws ArgumentException if another entry with the same key already
			// sits on this node.
			node.entries.Add( entry.Key, entry );
			
			++node.pendingCount;
			
			if( entry.IsRequired )
			{
				++node.requiredCount;
			}
        }

		internal void SetDefault( TapEntry entry )
		{
			TapDictionaryNode node = GetOrCreateNode( entry.Key, true );
			
			node.defaultEntry = entry;
		}
        
        /// <summary>
        /// Returns null when the key is unknown or the entry was already taken, so each entry is
        /// handed out at most once.
        /// </summary>
        private TapEntry Take( string key )
        {
            TapEntry entry = (TapEntry)entries[key];
            
            if( entry != null )
            {
            	if( entry.IsTaken )
            	{
            		return null;
            	}
            	
	            entry.IsTaken = true;
	            
	            --pendingCount;
	            
	            if( entry.IsRequired )
	            {
	                --requiredCount;
	            }
            }
            
            return entry;
        }
		
		internal TapItem TakeDefault()
		{
			TapEntry entry = defaultEntry;
			
			if( entry == null || defaultEntry.IsTaken )
			{
				return null;
			}
			
			defaultEntry.IsTaken = true;

			return defaultEntry;
		}
		
		internal TapValue TakeValue( string key )
		{
			return Take( key );
		}
		
		internal TapItem TakeItem( string key )
		{
			return Take( key );
		}
		
		internal TapDictionaryNode GetChild( string childName )
		{
			return (TapDictionaryNode)children[childName];
		}
		
		/// <summary>
		/// Checks this node's untaken entries and its untaken default first, then recurses into
		/// every child.
		/// </summary>
		internal bool HasPending()
		{
			if( pendingCount > 0
				|| ( defaultEntry != null && !defaultEntry.IsTaken ) )
			{
				return true;
			}
			
			foreach( TapDictionaryNode child in children.Values )
			{
				if( child.HasPending() )
				{
					return true;
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// Zeroes only pendingCount throughout the subtree and marks defaults taken. Entries keep
		/// their IsTaken flags, and requiredCount is unchanged.
		/// </summary>
		internal void TakeAll()
		{
			pendingCount = 0;
			
			foreach( TapDictionaryNode child in children.Values )
			{
				child.TakeAll();
			}
			
			if( defaultEntry != null )
			{
				defaultEntry.IsTaken = true;
			}
		}
		
		internal void TakeAll( string childName )
		{
			TapDictionaryNode child = children[childName] as TapDictionaryNode;
			
			if( child != null )
			{
				child.TakeAll();
			}
		}
		
		internal bool HasMarkedChild()
		{
			foreach( TapDictionaryNode child in children.Values )
			{
				if( child.IsMarked )
				{
					return true;
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// Returns null when nothing is pending. Otherwise it returns the untaken keys, sorted with
		/// Array.Sort.
		/// </summary>
		internal string[] GetPendingKeys()
		{
			if( pendingCount != 0 )
			{
				string[] keys = new string[pendingCount];
				int index = 0;
				
				foreach( TapEntry entry in entries.Values )
				{
					if( !entry.IsTaken )
					{
						keys[index] = entry.Key;
						++index;
					}
				}
				
				Array.Sort( keys );
				
				return keys;
			}
			
			return null;
		}
		
		/// <summary>
		/// Relies on requiredCount equalling the number of untaken required entries to fill the
		/// array exactly.
		/// </summary>
		internal string[] GetPendingRequiredKeys()
		{
			if( requiredCount != 0 )
			{
				string[] keys = new string[requiredCount];
				int index = 0;
				
				foreach( TapEntry entry in entries.Values )
				{
					if( entry.IsRequired )
					{
						if( !entry.IsTaken )
						{
							keys[index] = entry.Key;
							++index;
						}
					}
				}
				
				Array.Sort( keys );
				
				return keys;
			}
			
			return null;
		}
        
        /// <summary>
        /// Lists, in sorted order, the names of children whose subtree still has anything pending,
        /// or null if there are none.
        /// </summary>
        internal string[] GetPendingChildNames()
        {
            ArrayList names = new ArrayList();
            
            foreach( DictionaryEntry item in children )
            {
				string childName = (string)item.Key;
				
				TapDictionaryNode child = (TapDictionaryNode)item.Value;

				if( child.HasPending() )
				{
					names.Add( childName );
				}
            }
            
            if( names.Count <= 0 )
            {
                return null;
            }
            
            string[] result = new string[names.Count];
            
            names.CopyTo( result );
            
            Array.Sort( result );
			
            return result;
        }
		
		#endregion
    }
}

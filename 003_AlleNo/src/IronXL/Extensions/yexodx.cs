/*
 * Builds and owns a tree of symbol-named nodes, plus an interning cache for item sequences. The
 * constructor hands one yexodz lookup to both the factory and the index, seeds the entry list and
 * id set, then creates the root and one child under it. Nodes are found through the lookup by
 * symbol, owner and flag bits, and are made by the factory when absent. Equal item sequences are
 * interned to one yexogp, and two sequences can be ordered element by element.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace IronXL.Extensions;

internal sealed partial class yexodx
{
    /// <summary>
    /// Shared zero-length sequence returned for every empty request, so empty inputs never reach
    /// the cache.
    /// </summary>
    private static readonly yexogp Empty = new yexogp(Array.Empty<yexogo>());
    private HashSet<yexodo> ids;
    public yexodm drvfdt;
    public yexodf drvfdu;
    private readonly yexoea factory;
    private readonly yexodi index;
    private readonly yexodk root;
    private List<yexodw> entries;
    private yexoai symbolTable;
    private yexodz lookup;
    private Dictionary<yexodx.ArrayKey, yexogp> cache;
    public yexodx(yexoai builder, yexogs nodeType)
    {
        symbolTable = builder;
        // The lookup is created first because the factory and the index both take it.
        lookup = new yexodz();
        factory = new yexoea(lookup);
        entries = new List<yexodw>();
        var rootEntry = new yexocc
        {
            pbmepn = false
        };
        rootEntry.wxmplk(yexodo.pbmeh);
        entries.Add(new yexodw(rootEntry));
        ids = new HashSet<yexodo>();
        ids.Add(yexodo.pbmee);
        // The root has no owner and must exist before the GetOrCreate call below hangs a child
        // under it.
        root = factory.qtlnxp(symbolTable.kuwypn(""), null);
        cache = new Dictionary<yexodx.ArrayKey, yexogp>();
        index = new yexodi(lookup);
        this.GetOrCreate(root, yexodo.ptckf);
    }
    public void cebqnv() => this.RegisterPaths();
    public yexoai ztl() => symbolTable;
    public yexodz ztm() => lookup;
	public static yexogp ztn() => Empty;
    public yexocy cebqnv(yexodo id) => this.GetOrCreate(root, id);
    public yexodk zto() => root;

	public yexodo cebqnv(yexocc entry)
    {
        entries.Add(new yexodw(entry));
        // Returns the list position shifted up by three; e.g. with only the seeded entry present,
        // Count becomes 2 and the result is 1 + 3 = 4.
        return (yexodo) (entries.Count - 1 + 3);
    }

	/// <summary>
	/// Same reference gives pbmeq, a larger roapeu on the first gives pbmer, a smaller one pbmes;
	/// with equal roapeu the elements are compared pairwise.
	/// </summary>
	public yexoba cebqnv(yexogp first, yexogp second)
	{
		if (object.ReferenceEquals(first, second))
        {
            return yexoba.pbmeq;
        }
        if (first.roapeu > second.roapeu)
        {
            return yexoba.pbmer;
        }
        if (first.roapeu < second.roapeu)
        {
            return yexoba.pbmes;
        }
        yexoba result = yexoba.pbmeq;
        for (int i = 0; i < first.roapeu;)
        {
            yexogo left = first[i];
            yexogo right = second[i];
            yexoba t = yexoba.pbmeq;
			// Kinds in the first case group leave the pair at pbmeq, the second group steps both
			// sides into pgfgqb() and retries, and pbmev recurses on the jebuoa() sequences.
			while (true)
			{
                // When kinds differ, the side whose pgfgpn() holds ranks lower; if neither holds
                // the pair stays pbmeq.
                if (left.pgfgps() != right.pgfgps())
                {
                    if (left.pgfgpn())
                    {
                        t = yexoba.pbmes;
                    }
                    else if (right.pgfgpn())
                    {
                        t = yexoba.pbmer;
                    }
                }
                else
                {
                    var type = left.pgfgps();

                    switch (type)
                    {
                        case yexogr.pbmew:
                        case yexogr.pbmey:
                        case yexogr.pbmex:
                        case yexogr.pbmez:
                        case yexogr.pbmfa:
                            break;
                        case yexogr.pbmfb:
                        case yexogr.pbmfc:
                        case yexogr.pbmfe:
                        case yexogr.pbmfd:
                            left = left.pgfgqb();
                            right = right.pgfgqb();
                            continue;
                        case yexogr.pbmev:
                            t = this.cebqnv(left.pgfgov().jebuoa(), right.pgfgov().jebuoa());
                            break;
                    }
                }
				// The first non-equal pair sets the answer; a later pair pointing the other way
				// makes the whole result pbmeq.
				if (t == yexoba.pbmer || t == yexoba.pbmes)
				{
					if (result == yexoba.pbmeq)
					{
						result = t;
					}
					else if (t != result)
					{
						return yexoba.pbmeq;
					}
				}
                // Advancing here, not in the for header, lets continue revisit the same index
                // after unwrapping.
                i++;
                break;
			}
		}
		return result;
    }
    public yexoea ztp() => factory;
	public yexodi ztq() => index;

	/// <summary>
	/// For each id below the bound, walks or extends a chain of nodes from the root, one
	/// comma-ended segment at a time, reusing a child found with flag pbmef. For "a,b," a is found
	/// or made under the root and b under a; text after the last comma is not read.
	/// </summary>
	private void RegisterPaths()
	{
        for (int nodeId = 0; nodeId < yexryu.qobowp(475); nodeId++)
        {
		    yexodk set = zto();
			string text = yexogn.ocnylr((yexoan)nodeId);
			int start = 0;
			while (start < text.Length)
            {
				int num = text.IndexOf(',', start);
				if (num == -1)
				{
					break;
				}
				string key;
				if (num > start)
				{
					key = text.Substring(start, num - start);
				}
				else
				{
					key = text.Substring(start);
				}
				yexoaj symbol = ztl().kuwypm(key);
				yexodk existing = yexodt.zso(this.cebqnv(symbol, set, yexody.pbmef));
				if (existing != null)
				{
					set = existing;
				}
				else
				{
					set = factory.qtlnxp(symbol, set);
				}
				start += key.Length + 1;
			}
		}
	}
	public yexods cebqnv(yexoaj symbol, yexodl owner, yexody flags) => this.lookup.ltehdj(symbol, owner, flags);

	public yexods cebqnv(yexoaj symbol, yexocx owner, yexody flags) => this.lookup.ltehdj(symbol, owner, flags);

	/// <summary>
	/// Starts after the given node, so it never returns the node itself; the first node sharing a
	/// flag bit wins, else null.
	/// </summary>
	public static yexods cebqnv(yexods node, yexodl owner, yexody flags)
	{
		for (node = node.yeyipy; node != null; node = node.yeyipy)
		{
			if ((flags & node.zsg()) > 0)
			{
				return node;
			}
		}
		return null;
	}

	/// <summary>
	/// E.g. hashes 12 and 34 give "!12,34", and 12 with a null second gives "!12,null"; invariant
	/// culture keeps the text independent of locale.
	/// </summary>
	public yexoaj cebqnv(object first, object second)
	{
		if (!(second is null))
		{
			return symbolTable.kuwypm(string.Format(CultureInfo.InvariantCulture, "!{0},{1}", first.GetHashCode(), second.GetHashCode()));
		}
		return symbolTable.kuwypm(string.Format(CultureInfo.InvariantCulture, "!{0},null", first.GetHashCode()));
	}

	/// <summary>
	/// Reuses a child of parent registered under the id-derived symbol with flag pbmej, otherwise
	/// asks the factory for one carrying the id.
	/// </summary>
	private yexocy GetOrCreate(yexodk parent, yexodo id)
	{
		yexoaj symbol = this.cebqnv(id, 0);
		yexocy node = yexodt.zsp(this.cebqnv(symbol, parent, yexody.pbmej));
		if (node == null)
		{
			node = factory.qtlnxp(symbol, parent, id);
		}
		return node;
	}


	/// <summary>
	/// Only a zero count is checked; any other count interns the whole array.
	/// </summary>
	public yexogp cebqnv(int count, yexogo[] items) => count == 0 ? Empty : this.cebqnv(items);

	/// <summary>
	/// Null or empty input yields Empty; otherwise equal element sequences yield the same yexogp
	/// instance.
	/// </summary>
	public yexogp cebqnv(params yexogo[] items)
	{
		if (items == null || items.Length == 0)
		{
			return Empty;
		}
		yexodx.ArrayKey key = new yexodx.ArrayKey(items);
		if (!cache.TryGetValue(key, out yexogp yexogp))
		{
			yexogp = new yexogp(items);
			cache.Add(key, yexogp);
		}
		return yexogp;
	}

	/// <summary>
	/// Joins first then second into a new array and interns it, so the same pieces joined twice
	/// give one instance.
	/// </summary>
	private yexogp cebqnv(yexogo[] first, yexogo[] second)
	{
		yexogo[] array = new yexogo[first.Length + second.Length];
		System.Array.Copy(first, 0, array, 0, first.Length);
		System.Array.Copy(second, 0, array, first.Length, second.Length);
		return cebqnv(array);
	}
	public yexogp ztr(yexogp first, yexogp second) => cebqnv(first.Items, second.Items);

	
	/// <summary>
	/// The hash XORs the element hashes, so order does not change it: [a,b] and [b,a] share a hash
	/// and only Equals tells them apart.
	/// </summary>
	private struct ArrayKey : IEquatable<ArrayKey>
	{
		
		private readonly yexogo[] items;

		private readonly int hash;

		public ArrayKey(yexogo[] items)
		{
			this.items = items;
			hash = 0;
			for (int i = 0; i < this.items.Length; i++)
			{
				hash ^= this.items[i].GetHashCode();
			}
		}

		/// <summary>
		/// The same array is equal at once; a differing hash or length rejects before the
		/// elementwise check.
		/// </summary>
		public bool Equals(ArrayKey other)
		{
            var otherArrayShape = other.items;
            var arrayShape = this.items;
			if (otherArrayShape == arrayShape)
			{
				return true;
			}
			if (other.hash != hash || otherArrayShape.Length != arrayShape.Length)
			{
				return false;
			}
			for (int i = 0; i < arrayShape.Length; i++)
			{
				if (!arrayShape[i].Equals(otherArrayShape[i]))
				{
					return false;
				}
			}
			return true;
		}

		public override bool Equals(object obj)
		{
			if (obj is not ArrayKey)
			{
				return false;
			}
			return Equals((ArrayKey)obj);
		}

		public override int GetHashCode() => hash;
	}
}

namespace AlleNo.Extensions;

using System;

internal sealed class CellState
{
	private int index;

	private int parentIndex;

	private int offset;

	private int width;

	private int height;

	private int flags;

	private int start;

	private int end;

	internal int level;

	internal int position;

	internal int previous;

	internal int count;

	internal int size;

	internal bool isActive;

	internal int left;

	internal int top;

	internal int right;

	internal int bottom;

	internal int mode;

	internal int next;

	internal ShortTable table;

	internal CellState()
	{
	}

	public int Index
	{
		get
		{
			return index;
		}
		set
		{
			index = value;
		}
	}

	public int ParentIndex
	{
		get
		{
			return parentIndex;
		}
		set
		{
			parentIndex = value;
		}
	}

	public int Offset
	{
		get
		{
			return offset;
		}
		set
		{
			offset = value;
		}
	}

	public int Width
	{
		get
		{
			return width;
		}
		set
		{
			width = value;
		}
	}

	public int Height
	{
		get
		{
			return height;
		}
		set
		{
			height = value;
		}
	}

	public int Flags
	{
		get
		{
			return flags;
		}
		set
		{
			flags = value;
		}
	}

	public int Start
	{
		get
		{
			return start;
		}
		set
		{
			start = value;
		}
	}

	public int End
	{
		get
		{
			return end;
		}
		set
		{
			end = value;
		}
	}

	/// <summary>
	/// Count has no public setter, so it changes only through the internal field or CopyFrom.
	/// </summary>
	public int Count => count;

	/// <summary>
	/// Copies every field one by one, so any field added later must be added here too. A null
	/// source throws.
	/// </summary>
	internal void CopyFrom(CellState source)
	{
		index = source.index;
		parentIndex = source.parentIndex;
		offset = source.offset;
		width = source.width;
		height = source.height;
		flags = source.flags;
		start = source.start;
		end = source.end;
		level = source.level;
		position = source.position;
		previous = source.previous;
		count = source.count;
		size = source.size;
		isActive = source.isActive;
		left = source.left;
		top = source.top;
		right = source.right;
		bottom = source.bottom;
		mode = source.mode;
		next = source.next;
		// Only the reference is copied, so both records share one ShortTable and see each other's
		// changes.
		table = source.table;
	}

	internal static CellState[] CreateArray(int count)
	{
		// Rejects a negative count before allocating. A count of zero returns an empty array.
		if (count < 0)
		{
			throw new ArgumentOutOfRangeException(qqytdy.bvtfwe(209236));
		}
		CellState[] array = new CellState[count];
		for (int i = 0; i < array.Length; i++)
		{
			// Each slot gets its own instance, so callers never see null entries.
			array[i] = new CellState();
		}
		return array;
	}
}

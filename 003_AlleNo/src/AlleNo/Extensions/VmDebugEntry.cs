using System.Collections.Generic;

namespace AlleNo.Extensions {

/// <summary>
/// Debug entry mapping a code offset to a source position.
/// </summary>
internal sealed class VmDebugEntry {

	public int Line;
	public int Column;
	public int Offset;
	public string Document;
	public bool IsHidden;

	public VmDebugEntry() {
	}

	private static readonly OffsetComparer Comparer = new OffsetComparer();

	/// <summary>
	/// Orders entries by ascending Offset; equal offsets compare as equal, so sorting keeps no tie
	/// order.
	/// </summary>
	private class OffsetComparer : IComparer<VmDebugEntry> {

		int IComparer<VmDebugEntry>.Compare(VmDebugEntry left, VmDebugEntry right) {
			if (left.Offset > right.Offset) {
				return 1;
			}
			if (left.Offset == right.Offset) {
				return 0;
			}
			return -1;
		}

	}

}}

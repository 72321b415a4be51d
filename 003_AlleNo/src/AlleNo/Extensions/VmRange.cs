namespace AlleNo.Extensions {

/// <summary>
/// Plain record of a protected range and its handler range; no ordering between the fields is
/// checked.
/// </summary>
internal sealed class VmRange {

	internal readonly int Start;
	internal readonly int End;
	internal readonly int HandlerStart;
	internal readonly int HandlerEnd;

	internal VmRange(int start, int end, int handlerStart, int handlerEnd) {
		this.Start = start;
		this.End = end;
		this.HandlerStart = handlerStart;
		this.HandlerEnd = handlerEnd;
	}

}}

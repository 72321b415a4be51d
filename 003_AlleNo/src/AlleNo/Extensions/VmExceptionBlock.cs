using System;

namespace AlleNo.Extensions {

/// <summary>
/// A protected code region with optional finally range and typed handlers, each handler linked back
/// to this block on construction.
/// </summary>
internal sealed class VmExceptionBlock {

	internal readonly int TryStart;
	internal readonly int TryEnd;
	internal readonly int FinallyStart;
	internal readonly int FinallyEnd;
	internal readonly int HandlerStart;
	private readonly pymrfx[] handlers;

	internal bool HasFinally {
		// Zero is the no-finally marker, so a finally can never start at offset zero.
		get { return this.FinallyStart != 0; }
	}

	internal bool HasHandlers {
		get { return this.handlers != null; }
	}

	internal VmExceptionBlock(int tryStart, int tryEnd, int handlerStart, pymrfx[] handlers) : this(tryStart, tryEnd, handlerStart, 0, 0, handlers) {
	}

	internal VmExceptionBlock(int tryStart, int tryEnd, int handlerStart, int finallyStart, int finallyEnd, pymrfx[] handlers) {
		this.TryStart = tryStart;
		this.TryEnd = tryEnd;
		this.HandlerStart = handlerStart;
		this.FinallyStart = finallyStart;
		this.FinallyEnd = finallyEnd;
		this.handlers = handlers;
		if (this.handlers != null) {
			foreach (pymrfx handler in this.handlers) {
				handler.xdoiyp(this);
			}
		}
	}

	/// <summary>
	/// Handlers are tried in array order and the first match wins; a handler with a filter matches
	/// only if the filter returns true.
	/// </summary>
	internal bool FindHandler(pymrfp context, ref Exception exception, out pymrfx handler) {
		context.knflem(exception);
		if (this.HasHandlers) {
			Type exceptionType = exception.GetType();
			for (int index = 0; index < this.handlers.Length; index++) {
				pymrfx candidate = this.handlers[index];
				if (!candidate.xdoiyq(exceptionType)) {
					continue;
				}
				// The filter may replace the exception, which is why it is passed by reference.
				if (candidate.urehmb != null && !this.RunFilter(context, ref exception, candidate.urehmb)) {
					continue;
				}
				handler = candidate;
				return true;
			}
		}
		handler = null;
		return false;
	}

	/// <summary>
	/// Runs filter instructions while the position stays inside the filter's half-open range, then
	/// reads the result from the context.
	/// </summary>
	internal bool RunFilter(pymrfp context, ref Exception exception, pymrfw filter) {
		pymrfq frame = context.wbfmtc;
		pymrfk[] instructions = frame.rtkjnn.xjnwvs;
		int savedState = context.wbfmtk;
		try {
			int position = frame.dmawcl[filter.wnquhm].ymubsb;
			context.knfldz(exception);
			while (position >= filter.wnquhn && position < filter.wnquho) {
				position += instructions[position].ywfkik(context);
			}
			if ((bool)context.knfleg()) {
				exception = (Exception)context.knflei();
				return true;
			}
		} catch {
			// A throwing filter counts as a non-match; the saved context state is restored so the
			// search can continue.
			context.wbfmtk = savedState;
		}
		return false;
	}

}}

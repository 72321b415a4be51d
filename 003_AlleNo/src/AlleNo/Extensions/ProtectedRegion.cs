/*
 * Models a protected span of instruction offsets with its exception handlers and picks the handler
 * for a thrown exception. The constructor hands this region to each handler through wlhyat.
 * TryFindHandler passes the exception to the interpreter context, then tests each handler on the
 * exception's runtime type and, when a handler has a filter, on RunFilter. RunFilter steps the
 * filter's instructions on the context until the offset leaves the filter's range, then reads its
 * verdict back from the context.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed class ProtectedRegion
    {
        internal readonly int RegionStart;
        internal readonly int RegionEnd;
        internal readonly int FirstOptional;
        internal readonly int SecondOptional;
        internal readonly int RegionValue;

        private readonly mafjvp[] handlers;

        /// <summary>
        /// The result depends on whether FirstOptional equals the value that the shorter
        /// constructor stores by default.
        /// </summary>
        internal bool HasOptionalValues => (FirstOptional == maflmq.lhgaqa(1120) ? 1 : 0) == maflmq.lhgaqa(1);

        internal bool HasHandlers => handlers != null;

        /// <summary>
        /// Fills both optional slots with the same maflmq.lhgaqa(1120) value that HasOptionalValues
        /// tests against.
        /// </summary>
        internal ProtectedRegion(int start, int end, int value, mafjvp[] regionHandlers)
            : this(start, end, value, maflmq.lhgaqa(1120), maflmq.lhgaqa(1120), regionHandlers)
        {
        }

        internal ProtectedRegion(int start, int end, int value, int firstOptional, int secondOptional, mafjvp[] regionHandlers)
        {
            RegionStart = start;
            RegionEnd = end;
            RegionValue = value;
            FirstOptional = firstOptional;
            SecondOptional = secondOptional;
            handlers = regionHandlers;
            // A null array is kept; HasHandlers then reports false, and TryFindHandler returns
            // without searching.
            if (handlers == null)
            {
                return;
            }
            mafjvp[] array = handlers;
            for (int i = maflmq.lhgaqa(1); i < array.Length; i += maflmq.lhgaqa(0))
            {
                mafjvp handler = array[i];
                // The fields are assigned before this loop, so each handler can read them through
                // the region it receives.
                handler.wlhyat(this);
            }
        }

        internal bool TryFindHandler(mafjvh context, ref Exception exception, out mafjvp handler)
        {
            // The exception reaches the context through leyywj before any check, whether or not a
            // handler is then found.
            context.leyywj(exception);
            if (!HasHandlers)
            {
                handler = null;
                return maflmq.lhgaqa(1) != 0;
            }
            // Matching uses the exception's runtime type, and the search stops at the first
            // candidate that is accepted.
            Type type = exception.GetType();
            for (int i = maflmq.lhgaqa(1); i < handlers.Length; i += maflmq.lhgaqa(0))
            {
                mafjvp candidate = handlers[i];
                if (candidate.wlhyau(type))
                {
                    // A candidate with a null wkfnmr matches on type alone; otherwise RunFilter
                    // must also succeed, and it may replace the exception through ref.
                    if (candidate.wkfnmr == null || RunFilter(context, ref exception, candidate.wkfnmr))
                    {
                        handler = candidate;
                        return maflmq.lhgaqa(0) != 0;
                    }
                }
            }
            handler = null;
            return maflmq.lhgaqa(1) != 0;
        }

        internal bool RunFilter(mafjvh context, ref Exception exception, mafjvo filter)
        {
            mafjvi frame = context.dbtgvp;
            mafjvc[] instructions = frame.woggfn.pybjnz;
            // dbtgvx is saved so that a filter that throws leaves this field of the context
            // unchanged.
            int savedState = context.dbtgvx;
            try
            {
                // The start offset comes from the frame's fgwrbz entry selected by the filter's
                // hjnubp.
                int offset = frame.fgwrbz[filter.hjnubp].qcfbus;
                context.leyyvw(exception);
                // Each yrfkxb call returns a delta for the offset, e.g. range 10 to 20 with offset
                // 18 and delta 3 gives 21 and stops, since the upper bound is excluded.
                while (offset >= filter.hjnubq && offset < filter.hjnubr)
                {
                    offset += instructions[offset].yrfkxb(context);
                }
                // A non-bool value throws at the cast inside the try and ends up in the catch.
                if ((bool)context.leyywd())
                {
                    exception = (Exception)context.leyywf();
                    return maflmq.lhgaqa(0) != 0;
                }
            }
            catch
            {
                // Exceptions raised by the filter are swallowed here, and the catch returns the
                // same result as the fall-through below.
                context.dbtgvx = savedState;
                return maflmq.lhgaqa(1) != 0;
            }
            return maflmq.lhgaqa(1) != 0;
        }
    }
}

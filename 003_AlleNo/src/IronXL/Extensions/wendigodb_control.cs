/*
 * Two creators share one pattern: each one builds an object through its own builder type, with the
 * caller's scope attached, and can optionally report that creation to a tracer service looked up
 * from a shared registry. When tracing is used, the builder's delegate is wrapped with a trace id.
 * The result, or any exception, is then reported to the tracer under that same id.
 */
namespace IronXL.Extensions
{
    internal sealed class hknyve : hknzaj
    {
        public override hknzas pmdkyu(string name, hknyvr scope, System.Type type, object argument)
        {
            hknyyv builder = new hknyyv();
            builder.wbkxit = scope;
            hknyxq tracer = (hknyxq)hknywi.kytmnu.yewtlx(typeof(hknyxq));
            // Whether creation is traced or plain depends on whether the registry returned a
            // tracer.
            if ((tracer != null ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0)
            {
                return CreateTraced(builder, tracer, name, type, argument);
            }
            builder.wbkxir = jlbfgo;
            return builder.xepfkf(name, type, argument);
        }
        private hknzas CreateTraced(hknyyv builder, hknyxq tracer, string name, System.Type type, object argument)
        {
            // The trace id links together the start, result and failure reports for this one
            // creation.
            string traceId = tracer.hclcab(name);
            // Wraps the usual delegate together with the trace id, so that work done inside the
            // builder can be tied to this trace.
            builder.wbkxir = new hknyyf(jlbfgo, traceId);
            try
            {
                hknzas result = builder.xepfkf(name, type, argument);
                int missing;
                if (result != null)
                {
                    missing = 0;
                }
                else
                {
                    missing = 1;
                }
                // Whether the result is reported depends on whether the builder returned null.
                if (((missing != 0 ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0 ? 0 : 1) == 0)
                {
                    tracer.hclcac(traceId, result);
                }
                return result;
            }
            catch (System.Exception exception)
            {
                tracer.hclcad(traceId, exception);
                // Rethrows with a bare throw so the original stack trace is kept after the failure
                // is reported.
                throw;
            }
        }
    }
    /// <summary>
    /// Mirrors the previous creator but uses a different builder type and its own field names for
    /// the scope and the delegate.
    /// </summary>
    internal sealed class hknyvf : hknzaj
    {
        public override hknzas pmdkyu(string name, hknyvr scope, System.Type type, object argument)
        {
            hknyzv builder = new hknyzv();
            builder.umacgz = scope;
            hknyxq tracer = (hknyxq)hknywi.kytmnu.yewtlx(typeof(hknyxq));
            if ((tracer != null ? hkocwy.eudxrm(1) : hkocwy.eudxrm(0)) == 0)
            {
                return CreateTraced(builder, tracer, name, type, argument);
            }
            builder.umacgx = jlbfgo;
            return builder.xnysbs(name, type, argument);
        }
        private hknzas CreateTraced(hknyzv builder, hknyxq tracer, string name, System.Type type, object argument)
        {
            string traceId = tracer.hclcab(name);
            // Same wrapping as in the first creator, applied to this builder's delegate field.
            builder.umacgx = new hknyyf(jlbfgo, traceId);
            try
            {
                hknzas result = builder.xnysbs(name, type, argument);
                int missing;
                if (result != null)
                {
                    missing = 0;
                }
                else
                {
                    missing = 1;
                }
                if (((missing != 0 ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1)) == 0 ? 0 : 1) == 0)
                {
                    tracer.hclcac(traceId, result);
                }
                return result;
            }
            catch (System.Exception exception)
            {
                // Reports the failure under the same trace id before rethrowing it unchanged.
                tracer.hclcad(traceId, exception);
                throw;
            }
        }
    }
}

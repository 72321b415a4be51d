/*
 * Lazily maps each item through the inherited pppyid with kind and the optional fnrtov, yielding
 * results in input order.
 */
using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal sealed class hkoasc : hkoasi
    {
        public int? fnrtov { get; set; }

        public override IEnumerable<hkoaru> wyhjgu(hkoaru context,
            IEnumerable<hkoaru> items, hkoart kind)
        {
            foreach (hkoaru item in items)
            {
                hkoaru result = pppyid(item, kind, fnrtov);
                // Null results are dropped, not yielded.
                if (result == null)
                    continue;

                yield return result;
            }
        }
    }
}

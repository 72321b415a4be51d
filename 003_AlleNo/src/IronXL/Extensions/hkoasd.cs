/*
 * Lazily calls the inherited pppyid for each pairing of an input item with a constructor-supplied
 * list value, yielding non-null results.
 */
using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal sealed class hkoasd : hkoasi
    {
        internal List<int> mcyvwf;

        public hkoasd(List<int> values)
        {
            mcyvwf = values;
        }

        public override IEnumerable<hkoaru> wyhjgu(hkoaru context,
            IEnumerable<hkoaru> items, hkoart kind)
        {
            foreach (hkoaru item in items)
            {
                // Values run inside items, so output groups by item; an empty list yields nothing.
                foreach (int value in mcyvwf)
                {
                    hkoaru result = pppyid(item, kind, value);

                    if (result == null)
                        continue;

                    yield return result;
                }
            }
        }
    }
}

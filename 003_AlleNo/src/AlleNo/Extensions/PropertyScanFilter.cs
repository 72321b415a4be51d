/*
 * Does the same walk as the list-based filter, with a single name. When name is null it passes
 * through each item and every non-gfvieg value reached instead.
 */
using System.Collections.Generic;
namespace AlleNo.Extensions {
    internal sealed class PropertyScanFilter : gfvifb {
        internal string name;
        public PropertyScanFilter(string name) {
            this.name = name;
        }
        public override IEnumerable<gfvien> ybsjeu(gfvien root, IEnumerable<gfvien> current, gfviem settings) {
            foreach(gfvien item in current) {
                // The start item is yielded before the walk, so it comes first in the output.
                if(this.name == null) {
                    yield return item;
                }

                gfvien value = item;
                while(true) {
                    value = gfvifb.mkiywx(item, value as gfvied, value);
                    if(value == null) {
                        break;
                    }

                    gfvieg property = value as gfvieg;
                    if(property == null) {
                        if(this.name == null) {
                            yield return value;
                        }
                        continue;
                    }

                    // With name null, a gfvieg still matches here when its own Name is null.
                    if(property.Name == this.name) {
                        yield return property.yxayex;
                    }
                }
            }
        }
    }
}

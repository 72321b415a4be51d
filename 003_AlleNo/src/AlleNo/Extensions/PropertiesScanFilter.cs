/*
 * Walks each item of the current sequence by feeding every result of gfvifb.mkiywx back into it,
 * starting from the item, until it returns null. For every gfvieg reached whose Name is in the
 * constructor's list, it yields that gfvieg's yxayex, lazily on enumeration.
 */
using System.Collections.Generic;
namespace AlleNo.Extensions {
    internal sealed class PropertiesScanFilter : gfvifb {
        private List<string> names;
        public PropertiesScanFilter(List<string> names) {
            this.names = names;
        }

        public override IEnumerable<gfvien> ybsjeu(gfvien root, IEnumerable<gfvien> current, gfviem settings) {
            foreach(gfvien item in current) {
                gfvien value = item;
                while(true) {
                    // The value just reached is passed both as is and cast to gfvied, which is
                    // null when it is not one.
                    value = gfvifb.mkiywx(item, value as gfvied, value);
                    if(value == null) {
                        break;
                    }

                    gfvieg property = value as gfvieg;
                    if(property == null) {
                        continue;
                    }

                    // A name listed twice yields the same yxayex twice, since a match does not end
                    // this loop.
                    foreach(string name in this.names) {
                        if(property.Name != name) {
                            continue;
                        }

                        yield return property.yxayex;
                    }
                }
            }
        }
    }
}

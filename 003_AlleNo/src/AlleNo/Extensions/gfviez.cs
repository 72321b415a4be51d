/*
 * For each gfvief item in the sequence, yields the non-null values its indexer returns for each
 * name in anpplt, in list order. Any other item instead sets aqub.wfuek.ldfme to the quoted,
 * comma-separated names followed by the item's runtime type.
 */
using IronXL;
using System.Collections.Generic;
using System.Linq;

#nullable enable
namespace AlleNo.Extensions
{
    internal sealed class gfviez : gfvifb
    {
        internal List<string> anpplt;

        public gfviez(List<string> adbx)
        {
            anpplt = adbx;
        }

        public override IEnumerable<gfvien> ybsjeu(gfvien aqtz, IEnumerable<gfvien> aqua, gfviem aqub)
        {
            foreach (var item in aqua)
            {
                if (item is gfvief gfvief)
                {
                    foreach (string name in anpplt)
                    {
                        gfvien value = gfvief[name];
                        if (value != null)
                        {
                            yield return value;
                        }
                    }
                }
                else
                {
                    // For names a and b, this gives 'a', 'b' followed by a space and the full type
                    // name.
                    string text = string.Join(", ", anpplt.Select((string adby) => "'" + adby + "'")) + " " + item.GetType().ToString();
                    aqub.wfuek.ldfme = text;
                }
            }
        }
    }
}

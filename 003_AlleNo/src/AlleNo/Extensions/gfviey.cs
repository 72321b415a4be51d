/*
 * Pulls values out of the gfviex items in a lazily enumerated sequence: the value under key
 * anppls, or every value of zjeej() when anppls is null. Any other item type instead has its
 * runtime type name stored in aqty.wfuek.ldfme.
 */
using IronXL;
using System.Collections.Generic;

#nullable enable
namespace AlleNo.Extensions
{
    internal sealed class gfviey : gfvifb
    {
        internal string anppls;

        public gfviey(string adbv)
        {
            anppls = adbv;
        }

        /// <summary>
        /// Each non-gfviex item overwrites ldfme, so only the last one's type name remains.
        /// </summary>
        public override IEnumerable<gfvien> ybsjeu(gfvien aqtw, IEnumerable<gfvien> aqtx, gfviem aqty)
        {
            foreach (var item in aqtx)
            {
                if (item is gfviex gfviex)
                {
                    if (anppls != null)
                    {
                        gfvien value = gfviex.zjeej()[anppls];
                        // Null results are skipped.
                        if (value != null)
                        {
                            yield return value;
                        }
                    }
                    else
                    {
                        foreach (KeyValuePair<string, gfvien> pair in gfviex.zjeej())
                        {
                            yield return pair.Value;
                        }
                    }
                }
                else
                {
                    aqty.wfuek.ldfme = item.GetType().ToString();
                }
            }
        }
    }
}

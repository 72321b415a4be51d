/*
 * Gets a list of hknyzh sections from opmiyr using nine computed strings, keeps only the first
 * section, and rewrites its entries before storing it. Entries are renamed by exact match or by
 * prefix, two entries are merged into one, and a 64-bit flag is added. If the list is empty,
 * nothing is stored.
 */
using System;
using System.Collections.Generic;
namespace IronXL.Extensions {
    internal sealed class SystemInfoCollector : hknyxa {
        public SystemInfoCollector(hknyzh section) : base(section) {
        }
        public override void wvylod() {
            string[] array = new string[hkocwy.eudxrm(29)];
            array[hkocwy.eudxrm(1)] = hknzkg.nwhvvs(hkocxb.eudxrw("", 62086), hkocwy.eudxrm(858));
            array[hkocwy.eudxrm(0)] = hknzkg.nwhvvs(hkocxb.eudxrw("", 63230), hkocwy.eudxrm(859));
            array[hkocwy.eudxrm(3)] = hknzkg.nwhvvs(hkocxb.eudxrw("", 62113), hkocwy.eudxrm(860));
            array[hkocwy.eudxrm(4)] = hknzkg.nwhvvs(hkocxb.eudxrw("", 62906), hkocwy.eudxrm(861));
            array[hkocwy.eudxrm(5)] = hknzkg.nwhvvs(hkocxb.eudxrw("", 60845), hkocwy.eudxrm(862));
            array[hkocwy.eudxrm(2)] = hknzkg.nwhvvs(hkocxb.eudxrw("", 57766), hkocwy.eudxrm(863));
            array[hkocwy.eudxrm(8)] = hknzkg.nwhvvs(hkocxb.eudxrw("", 59167), hkocwy.eudxrm(864));
            array[hkocwy.eudxrm(22)] = hknzkg.nwhvvs(hkocxb.eudxrw("", 58340), hkocwy.eudxrm(865));
            array[hkocwy.eudxrm(11)] = hknzkg.nwhvvs(hkocxb.eudxrw("", 62542), hkocwy.eudxrm(866));
            List<hknyzh> list = opmiyr(array, hknzkg.nwhvvs(hkocxb.eudxrw("", 63734), hkocwy.eudxrm(399)));
            // Count can't be negative, so this tests for an empty list. Any sections after index 0
            // are ignored.
            if (list.Count <= 0) {
                return;
            }
            hknyzh hknyzh = list[0];
            hknyzf hknyzf = null;
            hknyzf nullable = null;
            // Because of the else-if chain, each entry takes at most one branch. If two entries
            // match the same remembered name, the later one is kept.
            foreach (hknyzf current in hknyzh.kqcmaj) {
                if (current.miishj == hknzkg.nwhvvs(hkocxb.eudxrw("", 61060), hkocwy.eudxrm(867))) {
                    current.miishj = hknzkg.nwhvvs(hkocxb.eudxrw("", 57508), hkocwy.eudxrm(868));
                } else if (current.miishj.StartsWith(hknzkg.nwhvvs(hkocxb.eudxrw("", 61638), hkocwy.eudxrm(869)))) {
                    // The prefix is removed by position: the first hkocwy.eudxrm(3) characters are
                    // dropped, and the rest goes through hknyzm.qmcenz.
                    current.miishj = hknyzm.qmcenz(current.miishj.Substring(hkocwy.eudxrm(3)));
                } else if (current.miishj == hknzkg.nwhvvs(hkocxb.eudxrw("", 59393), hkocwy.eudxrm(870))) {
                    hknyzf = current;
                } else if (current.miishj == hknzkg.nwhvvs(hkocxb.eudxrw("", 57922), hkocwy.eudxrm(871))) {
                    nullable = current;
                }
            }
            // Merging waits until after the loop, so both entries are known in either order. If
            // only the second exists, it is still removed and its value is lost. A null value
            // becomes an empty string.
            if (hknyzf != null) {
                hknyzf.miishj = hknzkg.nwhvvs(hkocxb.eudxrw("", 63447), hkocwy.eudxrm(872));
                string result = System.Convert.ToString(hknyzf.miishk);
                if (nullable != null) {
                    result = result + hknzkg.nwhvvs(hkocxb.eudxrw("", 57426), hkocwy.eudxrm(873)) + System.Convert.ToString(nullable.miishk);
                }
                hknyzf.miishk = result;
            }
            if (nullable != null) {
                // Removal happens outside the foreach, so the collection isn't changed while it is
                // being enumerated.
                hknyzh.kqcmaj.Remove(nullable);
            }
            hknyzh.hbbsqp(hknzkg.nwhvvs(hkocxb.eudxrw("", 61546), hkocwy.eudxrm(874)), System.Environment.Is64BitOperatingSystem);
            sxtvau.hbbsqo(hknzkg.nwhvvs(hkocxb.eudxrw("", 61004), hkocwy.eudxrm(875)), hknyzh);
        }
    }
}

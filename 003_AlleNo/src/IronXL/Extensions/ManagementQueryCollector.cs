/*
 * Does the same job as the list collector with a shorter entry array: seven computed strings go to
 * opmiyr together with one more computed string, and the resulting list of hknyzh is stored
 * through sxtvau.hbbsqo under its own computed key.
 */
using System.Collections.Generic;
namespace IronXL.Extensions {
    internal sealed class ManagementQueryCollector : hknyxa {
        public ManagementQueryCollector(hknyzh section) : base(section) {
        }
        public override void wvylod() {
            string[] array = new string[hkocwy.eudxrm(22)];
            array[hkocwy.eudxrm(1)] = hknzkg.nwhvvs(hkocxb.eudxrw("", 62453), hkocwy.eudxrm(849));
            array[hkocwy.eudxrm(0)] = hknzkg.nwhvvs(hkocxb.eudxrw("", 57762), hkocwy.eudxrm(850));
            array[hkocwy.eudxrm(3)] = hknzkg.nwhvvs(hkocxb.eudxrw("", 62154), hkocwy.eudxrm(851));
            array[hkocwy.eudxrm(4)] = hknzkg.nwhvvs(hkocxb.eudxrw("", 62343), hkocwy.eudxrm(852));
            array[hkocwy.eudxrm(5)] = hknzkg.nwhvvs(hkocxb.eudxrw("", 60156), hkocwy.eudxrm(853));
            array[hkocwy.eudxrm(2)] = hknzkg.nwhvvs(hkocxb.eudxrw("", 60246), hkocwy.eudxrm(854));
            array[hkocwy.eudxrm(8)] = hknzkg.nwhvvs(hkocxb.eudxrw("", 60970), hkocwy.eudxrm(855));
            // The list is passed on unchanged, so an empty result is stored as well, unlike the
            // system info collector, which returns early when its list is empty.
            List<hknyzh> hknyzh = opmiyr(array, hknzkg.nwhvvs(hkocxb.eudxrw("", 62160), hkocwy.eudxrm(857)));
            sxtvau.hbbsqo(hknzkg.nwhvvs(hkocxb.eudxrw("", 61223), hkocwy.eudxrm(856)), hknyzh);
        }
    }
}

/*
 * Fills a string array with computed entries at computed positions, passes it with one more
 * computed string to the inherited opmiyr, and hands what opmiyr returns to sxtvau.hbbsqo under a
 * computed key. All of this runs only when wvylod is called; the constructor just forwards the
 * section to the base class.
 */
namespace IronXL.Extensions {
    internal sealed class ManagementListCollector : hknyxa {
        public ManagementListCollector(hknyzh section) : base(section) {
        }
        public override void wvylod() {
            // Both the array length and each slot position come from hkocwy.eudxrm, so any slot
            // not assigned below stays null, and opmiyr receives the array exactly as built.
            string[] array = new string[hkocwy.eudxrm(26)];
            array[hkocwy.eudxrm(1)] = hknzkg.nwhvvs(hkocxb.eudxrw("", 58973), hkocwy.eudxrm(876));
            array[hkocwy.eudxrm(0)] = hknzkg.nwhvvs(hkocxb.eudxrw("", 57397), hkocwy.eudxrm(877));
            array[hkocwy.eudxrm(3)] = hknzkg.nwhvvs(hkocxb.eudxrw("", 60493), hkocwy.eudxrm(878));
            array[hkocwy.eudxrm(4)] = hknzkg.nwhvvs(hkocxb.eudxrw("", 63085), hkocwy.eudxrm(879));
            array[hkocwy.eudxrm(5)] = hknzkg.nwhvvs(hkocxb.eudxrw("", 60819), hkocwy.eudxrm(880));
            array[hkocwy.eudxrm(2)] = hknzkg.nwhvvs(hkocxb.eudxrw("", 57483), hkocwy.eudxrm(881));
            array[hkocwy.eudxrm(8)] = hknzkg.nwhvvs(hkocxb.eudxrw("", 57907), hkocwy.eudxrm(882));
            array[hkocwy.eudxrm(22)] = hknzkg.nwhvvs(hkocxb.eudxrw("", 61596), hkocwy.eudxrm(883));
            array[hkocwy.eudxrm(11)] = hknzkg.nwhvvs(hkocxb.eudxrw("", 62006), hkocwy.eudxrm(686));
            array[hkocwy.eudxrm(29)] = hknzkg.nwhvvs(hkocxb.eudxrw("", 61674), hkocwy.eudxrm(679));
            sxtvau.hbbsqo(hknzkg.nwhvvs(hkocxb.eudxrw("", 60550), hkocwy.eudxrm(884)), opmiyr(array, hknzkg.nwhvvs(hkocxb.eudxrw("", 62049), hkocwy.eudxrm(885))));
        }
    }
}

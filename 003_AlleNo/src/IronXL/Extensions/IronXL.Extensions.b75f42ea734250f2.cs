/*
 * Builds 32 shared hknzht values once, in the static constructor, as a tree of texts. sdvcuk is
 * the root, and every other value is its parent's text, read through BaseText, followed by a
 * suffix from hknzkg.nwhvvs. The parent is sdvcuk for sdvcul to sdvcup and for sdvcvl, sdvcup for
 * sdvcuq to sdvcvk, and sdvcvl for sdvcvm to sdvcvp. Because each child reads its parent's field,
 * every parent must be assigned before its children.
 */
namespace IronXL.Extensions {
    using IronXL;
    using IronXL.Languages;
    /// <summary>
    /// The class is sealed and its constructor is private, so it cannot be instantiated and serves
    /// only to hold the static readonly fields.
    /// </summary>
    internal sealed class hknzjy{public static readonly hknzht sdvcuk;public static readonly hknzht sdvcul;public static readonly hknzht sdvcum;public static readonly hknzht sdvcun;public static readonly hknzht sdvcuo;public static readonly hknzht sdvcup;public static readonly hknzht sdvcuq;public static readonly hknzht sdvcur;public static readonly hknzht sdvcus;public static readonly hknzht sdvcut;public static readonly hknzht sdvcuu;public static readonly hknzht sdvcuv;public static readonly hknzht sdvcuw;public static readonly hknzht sdvcux;public static readonly hknzht sdvcuy;public static readonly hknzht sdvcuz;public static readonly hknzht sdvcva;public static readonly hknzht sdvcvb;public static readonly hknzht sdvcvc;public static readonly hknzht sdvcvd;public static readonly hknzht sdvcve;public static readonly hknzht sdvcvf;public static readonly hknzht sdvcvg;public static readonly hknzht sdvcvh;public static readonly hknzht sdvcvi;public static readonly hknzht sdvcvj;public static readonly hknzht sdvcvk;public static readonly hknzht sdvcvl;public static readonly hknzht sdvcvm;public static readonly hknzht sdvcvn;public static readonly hknzht sdvcvo;public static readonly hknzht sdvcvp;private hknzjy(){}
        /// <summary>
        /// BaseText calls hkocwy.eudxrm(1) when baseValue is null and hkocwy.eudxrm(0) otherwise. A
        /// zero result returns null, and any other result returns baseValue.ToString(). A null
        /// return adds nothing to the concatenations below, because C# string concatenation treats
        /// null as an empty string.
        /// </summary>
        private static string BaseText(hknzht baseValue){int isMissing;if(baseValue!=null)isMissing=0;else isMissing=1;if(((isMissing!=0?hkocwy.eudxrm(1):hkocwy.eudxrm(0))==0?0:1)==0)return null;return baseValue.ToString();}
        static hknzjy(){
            // sdvcuk has no parent, so it is the only value built from a suffix alone. It must
            // stay first because six later assignments read it.
            sdvcuk=new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("",58475),hkocwy.eudxrm(2373)));
            sdvcul=new hknzht(BaseText(sdvcuk)+hknzkg.nwhvvs(hkocxb.eudxrw("",61927),hkocwy.eudxrm(2374)));
            sdvcum=new hknzht(BaseText(sdvcuk)+hknzkg.nwhvvs(hkocxb.eudxrw("",59016),hkocwy.eudxrm(2375)));
            sdvcun=new hknzht(BaseText(sdvcuk)+hknzkg.nwhvvs(hkocxb.eudxrw("",61078),hkocwy.eudxrm(2376)));
            sdvcuo=new hknzht(BaseText(sdvcuk)+hknzkg.nwhvvs(hkocxb.eudxrw("",60194),hkocwy.eudxrm(1640)));
            sdvcup=new hknzht(BaseText(sdvcuk)+hknzkg.nwhvvs(hkocxb.eudxrw("",58561),hkocwy.eudxrm(2377)));
            // sdvcuq appends to sdvcup's text the same suffix arguments (58561, 2377) that built
            // sdvcup from sdvcuk. Its input therefore repeats that suffix call once more after
            // sdvcup's text.
            sdvcuq=new hknzht(BaseText(sdvcup)+hknzkg.nwhvvs(hkocxb.eudxrw("",58561),hkocwy.eudxrm(2377)));
            sdvcur=new hknzht(BaseText(sdvcup)+hknzkg.nwhvvs(hkocxb.eudxrw("",62210),hkocwy.eudxrm(2081)));
            sdvcus=new hknzht(BaseText(sdvcup)+hknzkg.nwhvvs(hkocxb.eudxrw("",63529),hkocwy.eudxrm(1956)));
            sdvcut=new hknzht(BaseText(sdvcup)+hknzkg.nwhvvs(hkocxb.eudxrw("",57826),hkocwy.eudxrm(2378)));
            sdvcuu=new hknzht(BaseText(sdvcup)+hknzkg.nwhvvs(hkocxb.eudxrw("",61910),hkocwy.eudxrm(2379)));
            sdvcuv=new hknzht(BaseText(sdvcup)+hknzkg.nwhvvs(hkocxb.eudxrw("",59282),hkocwy.eudxrm(2104)));
            sdvcuw=new hknzht(BaseText(sdvcup)+hknzkg.nwhvvs(hkocxb.eudxrw("",61742),hkocwy.eudxrm(1747)));
            sdvcux=new hknzht(BaseText(sdvcup)+hknzkg.nwhvvs(hkocxb.eudxrw("",60300),hkocwy.eudxrm(2380)));
            sdvcuy=new hknzht(BaseText(sdvcup)+hknzkg.nwhvvs(hkocxb.eudxrw("",63712),hkocwy.eudxrm(2381)));
            sdvcuz=new hknzht(BaseText(sdvcup)+hknzkg.nwhvvs(hkocxb.eudxrw("",61431),hkocwy.eudxrm(2382)));
            sdvcva=new hknzht(BaseText(sdvcup)+hknzkg.nwhvvs(hkocxb.eudxrw("",60044),hkocwy.eudxrm(2383)));
            sdvcvb=new hknzht(BaseText(sdvcup)+hknzkg.nwhvvs(hkocxb.eudxrw("",57566),hkocwy.eudxrm(2384)));
            sdvcvc=new hknzht(BaseText(sdvcup)+hknzkg.nwhvvs(hkocxb.eudxrw("",61502),hkocwy.eudxrm(2385)));
            sdvcvd=new hknzht(BaseText(sdvcup)+hknzkg.nwhvvs(hkocxb.eudxrw("",60847),hkocwy.eudxrm(2386)));
            sdvcve=new hknzht(BaseText(sdvcup)+hknzkg.nwhvvs(hkocxb.eudxrw("",62418),hkocwy.eudxrm(1452)));
            sdvcvf=new hknzht(BaseText(sdvcup)+hknzkg.nwhvvs(hkocxb.eudxrw("",60744),hkocwy.eudxrm(2387)));
            sdvcvg=new hknzht(BaseText(sdvcup)+hknzkg.nwhvvs(hkocxb.eudxrw("",59584),hkocwy.eudxrm(1243)));
            sdvcvh=new hknzht(BaseText(sdvcup)+hknzkg.nwhvvs(hkocxb.eudxrw("",62641),hkocwy.eudxrm(2388)));
            sdvcvi=new hknzht(BaseText(sdvcup)+hknzkg.nwhvvs(hkocxb.eudxrw("",58067),hkocwy.eudxrm(1105)));
            sdvcvj=new hknzht(BaseText(sdvcup)+hknzkg.nwhvvs(hkocxb.eudxrw("",58779),hkocwy.eudxrm(2389)));
            sdvcvk=new hknzht(BaseText(sdvcup)+hknzkg.nwhvvs(hkocxb.eudxrw("",59024),hkocwy.eudxrm(2390)));
            // sdvcvl reuses the suffix arguments (63529, 1956) of sdvcus but hangs off sdvcuk
            // instead of sdvcup. It must be assigned before sdvcvm to sdvcvp, because a field not
            // yet assigned is still null and BaseText would then take its null branch.
            sdvcvl=new hknzht(BaseText(sdvcuk)+hknzkg.nwhvvs(hkocxb.eudxrw("",63529),hkocwy.eudxrm(1956)));
            // sdvcvm to sdvcvp use the same suffix arguments, in the same order, as sdvcuq to
            // sdvcut. This gives a parallel branch under sdvcvl.
            sdvcvm=new hknzht(BaseText(sdvcvl)+hknzkg.nwhvvs(hkocxb.eudxrw("",58561),hkocwy.eudxrm(2377)));
            sdvcvn=new hknzht(BaseText(sdvcvl)+hknzkg.nwhvvs(hkocxb.eudxrw("",62210),hkocwy.eudxrm(2081)));
            sdvcvo=new hknzht(BaseText(sdvcvl)+hknzkg.nwhvvs(hkocxb.eudxrw("",63529),hkocwy.eudxrm(1956)));
            sdvcvp=new hknzht(BaseText(sdvcvl)+hknzkg.nwhvvs(hkocxb.eudxrw("",57826),hkocwy.eudxrm(2378)));
        }}
}

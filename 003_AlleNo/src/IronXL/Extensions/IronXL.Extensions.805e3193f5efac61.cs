/*
 * Holds 21 shared hknzht values that are built once, when the class is first used, and are never
 * reassigned. The static constructor builds each one the same way: it passes a hkocxb.eudxrw
 * result (with an empty first argument) and a hkocwy.eudxrm result to hknzkg.nwhvvs, then wraps
 * the returned text in a new hknzht. No value depends on another field, so the order of the
 * assignments does not matter.
 */
namespace IronXL.Extensions {
    using IronXL;
    using IronXL.Languages;
    /// <summary>
    /// The protected constructor means only a derived type can create an instance. All of the state
    /// lives in the static readonly fields, and each one is assigned exactly once in the static
    /// constructor below.
    /// </summary>
    internal abstract class hknzjz{public static readonly hknzht jpxire;public static readonly hknzht jpxirf;public static readonly hknzht jpxirg;public static readonly hknzht jpxirh;public static readonly hknzht jpxiri;public static readonly hknzht jpxirj;public static readonly hknzht jpxirk;public static readonly hknzht jpxirl;public static readonly hknzht jpxirm;public static readonly hknzht jpxirn;public static readonly hknzht jpxiro;public static readonly hknzht jpxirp;public static readonly hknzht jpxirq;public static readonly hknzht jpxirr;public static readonly hknzht jpxirs;public static readonly hknzht jpxirt;public static readonly hknzht jpxiru;public static readonly hknzht jpxirv;public static readonly hknzht jpxirw;public static readonly hknzht jpxirx;public static readonly hknzht jpxiry;protected hknzjz(){}
        static hknzjz(){
            jpxire=new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("",58942),hkocwy.eudxrm(2391)));
            jpxiru=new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("",60648),hkocwy.eudxrm(1271)));
            jpxirf=new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("",63685),hkocwy.eudxrm(2392)));
            jpxirq=new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("",57737),hkocwy.eudxrm(2393)));
            jpxirl=new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("",62195),hkocwy.eudxrm(2394)));
            jpxirx=new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("",58848),hkocwy.eudxrm(2395)));
            jpxirk=new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("",62124),hkocwy.eudxrm(674)));
            jpxirj=new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("",57894),hkocwy.eudxrm(2396)));
            jpxirt=new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("",59706),hkocwy.eudxrm(2397)));
            jpxiro=new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("",60002),hkocwy.eudxrm(1239)));
            jpxirm=new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("",61926),hkocwy.eudxrm(2398)));
            jpxirh=new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("",61743),hkocwy.eudxrm(2399)));
            jpxirr=new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("",59759),hkocwy.eudxrm(2400)));
            jpxiry=new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("",61849),hkocwy.eudxrm(2401)));
            jpxirp=new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("",58823),hkocwy.eudxrm(2402)));
            jpxirn=new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("",62655),hkocwy.eudxrm(2403)));
            jpxiri=new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("",58377),hkocwy.eudxrm(477)));
            jpxirg=new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("",57905),hkocwy.eudxrm(2404)));
            // jpxirw is built from the same argument pair (61849, 2401) as jpxiry, and jpxirv from
            // the same pair (58848, 2395) as jpxirx. Each field still gets its own new hknzht, so
            // a reference comparison between the two fields of a pair sees different objects.
            jpxirw=new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("",61849),hkocwy.eudxrm(2401)));
            jpxirs=new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("",57632),hkocwy.eudxrm(407)));
            jpxirv=new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("",58848),hkocwy.eudxrm(2395)));
        }}
}

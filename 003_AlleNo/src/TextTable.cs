/*
 * Maps integer ids to text through one static dictionary: Populate fills it with fixed pairs whose
 * keys and values come from the hkocwy and hkocxb helpers, and Lookup reads from it. Lookup only
 * finds entries added before it is called, so Populate has to have run first, and any other id
 * yields a fallback string instead of an exception.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;namespace IronXL.Extensions
{
internal static class TextTable
{
/// <summary>
/// These are compile-time constants, so their values are copied into callers at build time and
/// changing one requires recompiling any code that uses it; the run skips 413 and jumps from 423 to
/// 447.
/// </summary>
public const int Entry384 = 384;
public const int Entry385 = 385;
public const int Entry386 = 386;
public const int Entry387 = 387;
public const int Entry388 = 388;
public const int Entry389 = 389;
public const int Entry390 = 390;
public const int Entry391 = 391;
public const int Entry392 = 392;
public const int Entry393 = 393;
public const int Entry394 = 394;
public const int Entry395 = 395;
public const int Entry396 = 396;
public const int Entry397 = 397;
public const int Entry398 = 398;
public const int Entry399 = 399;
public const int Entry400 = 400;
public const int Entry401 = 401;
public const int Entry402 = 402;
public const int Entry403 = 403;
public const int Entry404 = 404;
public const int Entry405 = 405;
public const int Entry406 = 406;
public const int Entry407 = 407;
public const int Entry408 = 408;
public const int Entry409 = 409;
public const int Entry410 = 410;
public const int Entry411 = 411;
public const int Entry412 = 412;
public const int Entry414 = 414;
public const int Entry415 = 415;
public const int Entry416 = 416;
public const int Entry417 = 417;
public const int Entry418 = 418;
public const int Entry419 = 419;
public const int Entry420 = 420;
public const int Entry421 = 421;
public const int Entry422 = 422;
public const int Entry423 = 423;
public const int Entry447 = 447;
/// <summary>
/// Uses Dictionary.Add, which throws ArgumentException on a key already present, so calling this
/// twice, or two helper calls returning the same key, stops population at that point with the
/// earlier entries kept.
/// </summary>
private static void Populate()
{
// Keys are the results of hkocwy.eudxrm, so a caller must pass that result to Lookup rather than
// the raw argument written here.
entries.Add(hkocwy.eudxrm(331),hkocxb.eudxrw("",58113));
entries.Add(hkocwy.eudxrm(3249),hkocxb.eudxrw("",60205));
entries.Add(hkocwy.eudxrm(3250),hkocxb.eudxrw("",60442));
entries.Add(hkocwy.eudxrm(3251),hkocxb.eudxrw("",63154));
entries.Add(hkocwy.eudxrm(3252),hkocxb.eudxrw("",63267));
entries.Add(hkocwy.eudxrm(3253),hkocxb.eudxrw("",58793));
entries.Add(hkocwy.eudxrm(3254),hkocxb.eudxrw("",59606));
entries.Add(hkocwy.eudxrm(3255),hkocxb.eudxrw("",62055));
entries.Add(hkocwy.eudxrm(3256),hkocxb.eudxrw("",59933));
entries.Add(hkocwy.eudxrm(3257),hkocxb.eudxrw("",59142));
entries.Add(hkocwy.eudxrm(3258),hkocxb.eudxrw("",63251));
entries.Add(hkocwy.eudxrm(3259),hkocxb.eudxrw("",59353));
entries.Add(hkocwy.eudxrm(3260),hkocxb.eudxrw("",58295));
entries.Add(hkocwy.eudxrm(2597),hkocxb.eudxrw("",60897));
entries.Add(hkocwy.eudxrm(3261),hkocxb.eudxrw("",57954));
entries.Add(hkocwy.eudxrm(3262),hkocxb.eudxrw("",60727));
entries.Add(hkocwy.eudxrm(49),hkocxb.eudxrw("",58360));
entries.Add(hkocwy.eudxrm(3263),hkocxb.eudxrw("",59888));
entries.Add(hkocwy.eudxrm(3264),hkocxb.eudxrw("",63615));
entries.Add(hkocwy.eudxrm(2691),hkocxb.eudxrw("",62181));
entries.Add(hkocwy.eudxrm(3265),hkocxb.eudxrw("",59049));
entries.Add(hkocwy.eudxrm(3266),hkocxb.eudxrw("",62558));
entries.Add(hkocwy.eudxrm(3267),hkocxb.eudxrw("",59321));
entries.Add(hkocwy.eudxrm(3268),hkocxb.eudxrw("",61286));
entries.Add(hkocwy.eudxrm(3269),hkocxb.eudxrw("",61716));
entries.Add(hkocwy.eudxrm(2327),hkocxb.eudxrw("",61337));
entries.Add(hkocwy.eudxrm(3270),hkocxb.eudxrw("",60523));
entries.Add(hkocwy.eudxrm(2917),hkocxb.eudxrw("",60758));
entries.Add(hkocwy.eudxrm(3271),hkocxb.eudxrw("",57649));
entries.Add(hkocwy.eudxrm(3272),hkocxb.eudxrw("",59963));
entries.Add(hkocwy.eudxrm(2766),hkocxb.eudxrw("",58063));
entries.Add(hkocwy.eudxrm(3273),hkocxb.eudxrw("",58571));
entries.Add(hkocwy.eudxrm(3274),hkocxb.eudxrw("",61290));
entries.Add(hkocwy.eudxrm(3275),hkocxb.eudxrw("",63174));
entries.Add(hkocwy.eudxrm(3276),hkocxb.eudxrw("",58918));
entries.Add(hkocwy.eudxrm(2578),hkocxb.eudxrw("",58980));
entries.Add(hkocwy.eudxrm(3277),hkocxb.eudxrw("",62693));
entries.Add(hkocwy.eudxrm(3278),hkocxb.eudxrw("",60895));
entries.Add(hkocwy.eudxrm(3279),hkocxb.eudxrw("",57641));
entries.Add(hkocwy.eudxrm(3280),hkocxb.eudxrw("",60872));
}
public static string Lookup(int id)
{
// Checks membership before indexing because the indexer throws KeyNotFoundException for a missing
// key; for example, an id never added falls through to the fallback on the last line.
if(entries.ContainsKey(id))
{
return entries[id];
}
return hkocxb.eudxrw("",63379);
}
/// <summary>
/// Created during type initialization, so it exists but stays empty until Populate runs.
/// </summary>
static System.Collections.Generic.Dictionary<int,string> entries=new System.Collections.Generic.Dictionary<int, string>();}
}

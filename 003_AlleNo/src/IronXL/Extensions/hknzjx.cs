/*
 * Keeps a two-way lookup between names and hknzht keys, filled once by the static constructor with
 * ten pairs. Register writes both dictionaries together, so each name and each key map back to one
 * another. sclfwo does not consult these maps; it forwards its key to hknzjs.mppywv.
 */
using System.Collections;
using System.Collections.Generic;
using IronXL.Extensions;

namespace IronXL.Extensions
{
  internal sealed class hknzjx
  {
    private static readonly IDictionary keysByName;
    private static readonly IDictionary namesByKey;

    /// <summary>
    /// The constructor is private, so the type is used only through its static members.
    /// </summary>
    private hknzjx()
    {
    }

    private static void Register(string name, hknzht key)
    {
      // Under the IDictionary contract, Add rejects a key already present, so each name and each
      // key can be registered only once; a repeat would throw inside the static constructor.
      hknzjx.keysByName.Add((object) name, (object) key);
      hknzjx.namesByKey.Add((object) key, (object) name);
    }

    static hknzjx()
    {
      // Both maps are created before any Register call, since Register writes into them.
      hknzjx.keysByName = hknzcs.tgqipn();
      hknzjx.namesByKey = hknzcs.tgqipn();
      hknzjx.Register(hknzkg.nwhvvs(hkocxb.eudxrw((string) null, (uint) 57902), hkocwy.eudxrm(2366)), hknzjt.hsabzz);
      hknzjx.Register(hknzkg.nwhvvs(hkocxb.eudxrw((string) null, (uint) 63210), hkocwy.eudxrm(2367)), hknzjt.hsabzt);
      hknzjx.Register(hknzkg.nwhvvs(hkocxb.eudxrw((string) null, (uint) 60986), hkocwy.eudxrm(466)), hknzjt.hsacab);
      hknzjx.Register(hknzkg.nwhvvs(hkocxb.eudxrw((string) null, (uint) 57991), hkocwy.eudxrm(2368)), hknzjt.hsabzn);
      hknzjx.Register(hknzkg.nwhvvs(hkocxb.eudxrw((string) null, (uint) 58316), hkocwy.eudxrm(2369)), hknzjt.hsabzv);
      hknzjx.Register(hknzkg.nwhvvs(hkocxb.eudxrw((string) null, (uint) 63484), hkocwy.eudxrm(2180)), hknzjt.hsabzu);
      hknzjx.Register(hknzkg.nwhvvs(hkocxb.eudxrw((string) null, (uint) 59565), hkocwy.eudxrm(1135)), hknzjt.hsabzx);
      hknzjx.Register(hknzkg.nwhvvs(hkocxb.eudxrw((string) null, (uint) 62357), hkocwy.eudxrm(2370)), hknzjt.hsabzf);
      hknzjx.Register(hknzkg.nwhvvs(hkocxb.eudxrw((string) null, (uint) 63228), hkocwy.eudxrm(2371)), hknzjt.hsabzh);
      hknzjx.Register(hknzkg.nwhvvs(hkocxb.eudxrw((string) null, (uint) 59222), hkocwy.eudxrm(2372)), hknzjt.hsacaa);
    }

    public static hknzjc sclfwo(hknzht key)
    {
      return hknzjs.mppywv(key);
    }
  }
}

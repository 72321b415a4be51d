/*
 * Maps fourteen hknzht kinds to singleton hknzjd definitions and names, and hands out the hknzjc
 * object a definition exposes. The static constructor creates three dictionaries and fills them
 * through Register, so the set of kinds ikvlcs can resolve is fixed when the type is initialized;
 * no shown code changes the private tables afterwards. Each nested DefinitionN is a
 * private-constructor singleton whose yshese override builds an hknzjc from a three-part hknzbv
 * and two extra hknzbr values, all named through hknzkg.nwhvvs. ikvlcs looks up a kind and returns
 * that definition's oqasgh, or null when the lookup yields no definition.
 */
using System.Collections;

namespace IronXL.Extensions
{
    internal sealed class hknzjp
  {
    /// <summary>
    /// Name-to-kind table; filled by Register with one entry per registered kind.
    /// </summary>
    private static readonly IDictionary kindsByName;
    /// <summary>
    /// Kind-to-definition table and the only table read here: ikvlcs indexes it to find which
    /// DefinitionN singleton serves a kind.
    /// </summary>
    private static readonly IDictionary definitionsByKind;
    /// <summary>
    /// Kind-to-name table, the reverse of kindsByName, kept in step with it by Register.
    /// </summary>
    private static readonly IDictionary namesByKind;

    /// <summary>
    /// Adds one kind to all three tables at once so they stay aligned. IDictionary.Add rejects an
    /// existing key with an ArgumentException. A repeated name or kind would therefore abort the
    /// static constructor, and every later use of the class would fail with a
    /// TypeInitializationException. If the second or third Add throws, the earlier tables already
    /// hold the entry.
    /// </summary>
    private static void Register(string name, hknzht kind, hknzjd definition)
    {
      kindsByName.Add(name, kind);
      definitionsByKind.Add(kind, definition);
      namesByKind.Add(kind, name);
    }

    /// <summary>
    /// The three tables must be assigned before the first Register call, since Register writes to
    /// all of them and would otherwise dereference null fields. The call order below has no effect
    /// on lookups, because each entry is keyed independently.
    /// </summary>
    static hknzjp()
    {
      kindsByName = hknzcs.tgqipn();
      definitionsByKind = hknzcs.tgqipn();
      namesByKind = hknzcs.tgqipn();
      // Each call pairs a name built by hknzkg.nwhvvs with one hknzjq kind and the Instance field
      // of one nested definition. Reading Instance here triggers that nested class's own static
      // initialization, so every singleton exists once this constructor finishes.
      hknzjp.Register(hknzkg.nwhvvs(hkocxb.eudxrw("", 61846), hkocwy.eudxrm(2101)), hknzjq.vhcbaz, (hknzjd) hknzjp.Definition7.Instance);
      hknzjp.Register(hknzkg.nwhvvs(hkocxb.eudxrw("", 60893), hkocwy.eudxrm(2102)), hknzjq.vhcbau, (hknzjd) hknzjp.Definition2.Instance);
      hknzjp.Register(hknzkg.nwhvvs(hkocxb.eudxrw("", 60157), hkocwy.eudxrm(2103)), hknzjq.vhcbbe, (hknzjd) hknzjp.Definition12.Instance);
      hknzjp.Register(hknzkg.nwhvvs(hkocxb.eudxrw("", 59788), hkocwy.eudxrm(2104)), hknzjq.vhcbaw, (hknzjd) hknzjp.Definition4.Instance);
      hknzjp.Register(hknzkg.nwhvvs(hkocxb.eudxrw("", 57552), hkocwy.eudxrm(2105)), hknzjq.vhcbbf, (hknzjd) hknzjp.Definition13.Instance);
      hknzjp.Register(hknzkg.nwhvvs(hkocxb.eudxrw("", 60789), hkocwy.eudxrm(2106)), hknzjq.vhcbbd, (hknzjd) hknzjp.Definition11.Instance);
      hknzjp.Register(hknzkg.nwhvvs(hkocxb.eudxrw("", 62270), hkocwy.eudxrm(2107)), hknzjq.vhcbay, (hknzjd) hknzjp.Definition6.Instance);
      hknzjp.Register(hknzkg.nwhvvs(hkocxb.eudxrw("", 61358), hkocwy.eudxrm(2108)), hknzjq.vhcbba, (hknzjd) hknzjp.Definition8.Instance);
      hknzjp.Register(hknzkg.nwhvvs(hkocxb.eudxrw("", 61776), hkocwy.eudxrm(2109)), hknzjq.vhcbat, (hknzjd) hknzjp.Definition1.Instance);
      hknzjp.Register(hknzkg.nwhvvs(hkocxb.eudxrw("", 61517), hkocwy.eudxrm(2110)), hknzjq.vhcbbb, (hknzjd) hknzjp.Definition9.Instance);
      hknzjp.Register(hknzkg.nwhvvs(hkocxb.eudxrw("", 58530), hkocwy.eudxrm(2111)), hknzjq.vhcbbc, (hknzjd) hknzjp.Definition10.Instance);
      hknzjp.Register(hknzkg.nwhvvs(hkocxb.eudxrw("", 58157), hkocwy.eudxrm(2112)), hknzjq.vhcbax, (hknzjd) hknzjp.Definition5.Instance);
      hknzjp.Register(hknzkg.nwhvvs(hkocxb.eudxrw("", 63291), hkocwy.eudxrm(2113)), hknzjq.vhcbav, (hknzjd) hknzjp.Definition3.Instance);
      hknzjp.Register(hknzkg.nwhvvs(hkocxb.eudxrw("", 58379), hkocwy.eudxrm(2114)), hknzjq.vhcbbg, (hknzjd) hknzjp.Definition14.Instance);
    }

    /// <summary>
    /// Resolves a kind in a single dictionary read. For example, hknzjq.vhcbat was registered with
    /// Definition1.Instance, so passing it returns Definition1's oqasgh. A kind that was never
    /// registered yields null from the lookup, and the method then returns null instead of touching
    /// a member. Callers must therefore handle a null hknzjc.
    /// </summary>
    public static hknzjc ikvlcs(hknzht kind)
    {
      hknzjd definition = (hknzjd) hknzjp.definitionsByKind[kind];
      // The null check guards only the missing-key case; what oqasgh returns for a present
      // definition is decided by hknzjd.
      return definition == null ? (hknzjc) null : definition.oqasgh;
    }

    /// <summary>
    /// Definition registered under hknzjq.vhcbat. It and the thirteen sibling classes share one
    /// shape: a private constructor, a static Instance, and a yshese override that differs only in
    /// the names and index arguments it passes.
    /// </summary>
    internal class Definition1 : hknzjd
    {
      /// <summary>
      /// The single instance of this class. With the private constructor, this field is the only
      /// way to reach it, and it is the object the static constructor stores in definitionsByKind.
      /// </summary>
      internal static readonly hknzjd Instance = new hknzjp.Definition1();

      /// <summary>
      /// Private, so no second instance can be made outside this class and the registered object
      /// stays the only one.
      /// </summary>
      private Definition1()
      {
      }

      /// <summary>
      /// Overrides the hknzjd member yshese; when and how often the base type calls it is decided
      /// in hknzjd. Each call builds new hknzbv, hknzbr and hknzjc objects rather than returning a
      /// stored one.
      /// </summary>
      protected override hknzjc yshese()
      {
        // Three hknzbr parts, each given a name from hknzkg.nwhvvs and the same second argument,
        // hkocwy.eudxrm(35), which every hknzbr in this class family also receives.
        hknzbv components = new hknzbv(new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 61488), hkocwy.eudxrm(2115)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 59467), hkocwy.eudxrm(2116)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 60691), hkocwy.eudxrm(2117)), hkocwy.eudxrm(35)));
        // The hknzjc receives the components twice: once cast to hknzbt, and once as the receiver
        // of ycrisp, which is given a fourth name passed through hknzdg.fdgqdt. Two further hknzbr
        // values built the same way as the parts complete the argument list.
        return new hknzjc((hknzbt) components, components.ycrisp(hknzdg.fdgqdt(hknzkg.nwhvvs(hkocxb.eudxrw("", 58098), hkocwy.eudxrm(2118)))), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 63247), hkocwy.eudxrm(2119)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 58287), hkocwy.eudxrm(2120)), hkocwy.eudxrm(35)));
      }
    }

    /// <summary>
    /// Definition registered under hknzjq.vhcbau; apart from its name arguments it follows the same
    /// construction steps as Definition1.
    /// </summary>
    internal class Definition2 : hknzjd
    {
      internal static readonly hknzjd Instance = new hknzjp.Definition2();

      private Definition2()
      {
      }

      protected override hknzjc yshese()
      {
        hknzbv components = new hknzbv(new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 58714), hkocwy.eudxrm(2121)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 60683), hkocwy.eudxrm(865)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 58832), hkocwy.eudxrm(2122)), hkocwy.eudxrm(35)));
        return new hknzjc((hknzbt) components, components.ycrisp(hknzdg.fdgqdt(hknzkg.nwhvvs(hkocxb.eudxrw("", 60103), hkocwy.eudxrm(2123)))), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 58281), hkocwy.eudxrm(2124)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 61864), hkocwy.eudxrm(2125)), hkocwy.eudxrm(35)));
      }
    }

    /// <summary>
    /// Definition registered under hknzjq.vhcbav; its yshese builds the same hknzbv-plus-two-hknzbr
    /// arrangement with its own names.
    /// </summary>
    internal class Definition3 : hknzjd
    {
      internal static readonly hknzjd Instance = new hknzjp.Definition3();

      private Definition3()
      {
      }

      protected override hknzjc yshese()
      {
        hknzbv components = new hknzbv(new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 59921), hkocwy.eudxrm(2083)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 59965), hkocwy.eudxrm(1543)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 62040), hkocwy.eudxrm(2126)), hkocwy.eudxrm(35)));
        return new hknzjc((hknzbt) components, components.ycrisp(hknzdg.fdgqdt(hknzkg.nwhvvs(hkocxb.eudxrw("", 61012), hkocwy.eudxrm(530)))), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 60697), hkocwy.eudxrm(2127)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 62089), hkocwy.eudxrm(1651)), hkocwy.eudxrm(35)));
      }
    }

    /// <summary>
    /// Definition registered under hknzjq.vhcbaw; only the arguments passed to hknzkg.nwhvvs set it
    /// apart from its siblings.
    /// </summary>
    internal class Definition4 : hknzjd
    {
      internal static readonly hknzjd Instance = new hknzjp.Definition4();

      private Definition4()
      {
      }

      protected override hknzjc yshese()
      {
        hknzbv components = new hknzbv(new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 57601), hkocwy.eudxrm(1254)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 60092), hkocwy.eudxrm(2128)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 62081), hkocwy.eudxrm(2129)), hkocwy.eudxrm(35)));
        return new hknzjc((hknzbt) components, components.ycrisp(hknzdg.fdgqdt(hknzkg.nwhvvs(hkocxb.eudxrw("", 63596), hkocwy.eudxrm(1018)))), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 61980), hkocwy.eudxrm(2130)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 62475), hkocwy.eudxrm(1548)), hkocwy.eudxrm(35)));
      }
    }

    /// <summary>
    /// Definition registered under hknzjq.vhcbax; structured like the others, with its own name
    /// arguments.
    /// </summary>
    internal class Definition5 : hknzjd
    {
      internal static readonly hknzjd Instance = new hknzjp.Definition5();

      private Definition5()
      {
      }

      protected override hknzjc yshese()
      {
        hknzbv components = new hknzbv(new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 58349), hkocwy.eudxrm(2131)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 58491), hkocwy.eudxrm(2132)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 61003), hkocwy.eudxrm(2133)), hkocwy.eudxrm(35)));
        return new hknzjc((hknzbt) components, components.ycrisp(hknzdg.fdgqdt(hknzkg.nwhvvs(hkocxb.eudxrw("", 60229), hkocwy.eudxrm(1274)))), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 61538), hkocwy.eudxrm(2134)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 58205), hkocwy.eudxrm(1666)), hkocwy.eudxrm(35)));
      }
    }

    /// <summary>
    /// Definition registered under hknzjq.vhcbay; its three components and two trailing hknzbr
    /// values follow the shared pattern.
    /// </summary>
    internal class Definition6 : hknzjd
    {
      internal static readonly hknzjd Instance = new hknzjp.Definition6();

      private Definition6()
      {
      }

      protected override hknzjc yshese()
      {
        hknzbv components = new hknzbv(new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 57863), hkocwy.eudxrm(2135)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 58679), hkocwy.eudxrm(2136)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 59465), hkocwy.eudxrm(1843)), hkocwy.eudxrm(35)));
        return new hknzjc((hknzbt) components, components.ycrisp(hknzdg.fdgqdt(hknzkg.nwhvvs(hkocxb.eudxrw("", 63433), hkocwy.eudxrm(2137)))), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 61161), hkocwy.eudxrm(2138)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 59573), hkocwy.eudxrm(2093)), hkocwy.eudxrm(35)));
      }
    }

    /// <summary>
    /// Definition registered under hknzjq.vhcbaz, the first kind the static constructor adds;
    /// registration order has no bearing on its behaviour.
    /// </summary>
    internal class Definition7 : hknzjd
    {
      internal static readonly hknzjd Instance = new hknzjp.Definition7();

      private Definition7()
      {
      }

      protected override hknzjc yshese()
      {
        hknzbv components = new hknzbv(new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 63448), hkocwy.eudxrm(2139)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 62886), hkocwy.eudxrm(2140)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 61566), hkocwy.eudxrm(1532)), hkocwy.eudxrm(35)));
        return new hknzjc((hknzbt) components, components.ycrisp(hknzdg.fdgqdt(hknzkg.nwhvvs(hkocxb.eudxrw("", 61608), hkocwy.eudxrm(1869)))), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 60196), hkocwy.eudxrm(1737)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 58426), hkocwy.eudxrm(2141)), hkocwy.eudxrm(35)));
      }
    }

    /// <summary>
    /// Definition registered under hknzjq.vhcbba; built the same way as the other singletons.
    /// </summary>
    internal class Definition8 : hknzjd
    {
      internal static readonly hknzjd Instance = new hknzjp.Definition8();

      private Definition8()
      {
      }

      protected override hknzjc yshese()
      {
        hknzbv components = new hknzbv(new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 63727), hkocwy.eudxrm(2142)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 59313), hkocwy.eudxrm(2143)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 63286), hkocwy.eudxrm(2144)), hkocwy.eudxrm(35)));
        return new hknzjc((hknzbt) components, components.ycrisp(hknzdg.fdgqdt(hknzkg.nwhvvs(hkocxb.eudxrw("", 63715), hkocwy.eudxrm(2145)))), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 60594), hkocwy.eudxrm(1062)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 61986), hkocwy.eudxrm(2146)), hkocwy.eudxrm(35)));
      }
    }

    /// <summary>
    /// Definition registered under hknzjq.vhcbbb; same layout, different name arguments.
    /// </summary>
    internal class Definition9 : hknzjd
    {
      internal static readonly hknzjd Instance = new hknzjp.Definition9();

      private Definition9()
      {
      }

      protected override hknzjc yshese()
      {
        hknzbv components = new hknzbv(new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 58074), hkocwy.eudxrm(1182)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 58495), hkocwy.eudxrm(2147)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 60074), hkocwy.eudxrm(2148)), hkocwy.eudxrm(35)));
        return new hknzjc((hknzbt) components, components.ycrisp(hknzdg.fdgqdt(hknzkg.nwhvvs(hkocxb.eudxrw("", 61848), hkocwy.eudxrm(2149)))), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 58861), hkocwy.eudxrm(2150)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 62377), hkocwy.eudxrm(2151)), hkocwy.eudxrm(35)));
      }
    }

    /// <summary>
    /// Definition registered under hknzjq.vhcbbc; follows the shared construction steps.
    /// </summary>
    internal class Definition10 : hknzjd
    {
      internal static readonly hknzjd Instance = new hknzjp.Definition10();

      private Definition10()
      {
      }

      protected override hknzjc yshese()
      {
        hknzbv components = new hknzbv(new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 61899), hkocwy.eudxrm(526)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 61469), hkocwy.eudxrm(2152)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 60533), hkocwy.eudxrm(2153)), hkocwy.eudxrm(35)));
        return new hknzjc((hknzbt) components, components.ycrisp(hknzdg.fdgqdt(hknzkg.nwhvvs(hkocxb.eudxrw("", 60015), hkocwy.eudxrm(1932)))), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 61344), hkocwy.eudxrm(2154)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 57707), hkocwy.eudxrm(2155)), hkocwy.eudxrm(35)));
      }
    }

    /// <summary>
    /// Definition registered under hknzjq.vhcbbd; its yshese mirrors the sibling overrides.
    /// </summary>
    internal class Definition11 : hknzjd
    {
      internal static readonly hknzjd Instance = new hknzjp.Definition11();

      private Definition11()
      {
      }

      protected override hknzjc yshese()
      {
        hknzbv components = new hknzbv(new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 57917), hkocwy.eudxrm(2156)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 61990), hkocwy.eudxrm(2157)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 59166), hkocwy.eudxrm(1384)), hkocwy.eudxrm(35)));
        return new hknzjc((hknzbt) components, components.ycrisp(hknzdg.fdgqdt(hknzkg.nwhvvs(hkocxb.eudxrw("", 57426), hkocwy.eudxrm(2158)))), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 60855), hkocwy.eudxrm(2159)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 62746), hkocwy.eudxrm(2160)), hkocwy.eudxrm(35)));
      }
    }

    /// <summary>
    /// Definition registered under hknzjq.vhcbbe; same structure, its own names.
    /// </summary>
    internal class Definition12 : hknzjd
    {
      internal static readonly hknzjd Instance = new hknzjp.Definition12();

      private Definition12()
      {
      }

      protected override hknzjc yshese()
      {
        hknzbv components = new hknzbv(new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 63122), hkocwy.eudxrm(2161)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 59538), hkocwy.eudxrm(1116)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 58041), hkocwy.eudxrm(2162)), hkocwy.eudxrm(35)));
        return new hknzjc((hknzbt) components, components.ycrisp(hknzdg.fdgqdt(hknzkg.nwhvvs(hkocxb.eudxrw("", 59951), hkocwy.eudxrm(400)))), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 61161), hkocwy.eudxrm(2163)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 59085), hkocwy.eudxrm(2164)), hkocwy.eudxrm(35)));
      }
    }

    /// <summary>
    /// Definition registered under hknzjq.vhcbbf; built like the others.
    /// </summary>
    internal class Definition13 : hknzjd
    {
      internal static readonly hknzjd Instance = new hknzjp.Definition13();

      private Definition13()
      {
      }

      protected override hknzjc yshese()
      {
        hknzbv components = new hknzbv(new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 60725), hkocwy.eudxrm(2165)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 63213), hkocwy.eudxrm(2166)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 58860), hkocwy.eudxrm(2074)), hkocwy.eudxrm(35)));
        return new hknzjc((hknzbt) components, components.ycrisp(hknzdg.fdgqdt(hknzkg.nwhvvs(hkocxb.eudxrw("", 58607), hkocwy.eudxrm(2167)))), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 60640), hkocwy.eudxrm(2168)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 61162), hkocwy.eudxrm(764)), hkocwy.eudxrm(35)));
      }
    }

    /// <summary>
    /// Definition registered under hknzjq.vhcbbg, the last kind the static constructor adds; its
    /// yshese keeps the same three-part layout and trailing pair of hknzbr values.
    /// </summary>
    internal class Definition14 : hknzjd
    {
      internal static readonly hknzjd Instance = new hknzjp.Definition14();

      private Definition14()
      {
      }

      protected override hknzjc yshese()
      {
        hknzbv components = new hknzbv(new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 62606), hkocwy.eudxrm(2169)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 62598), hkocwy.eudxrm(2170)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 61610), hkocwy.eudxrm(2171)), hkocwy.eudxrm(35)));
        return new hknzjc((hknzbt) components, components.ycrisp(hknzdg.fdgqdt(hknzkg.nwhvvs(hkocxb.eudxrw("", 57452), hkocwy.eudxrm(2172)))), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 57819), hkocwy.eudxrm(2173)), hkocwy.eudxrm(35)), new hknzbr(hknzkg.nwhvvs(hkocxb.eudxrw("", 60936), hkocwy.eudxrm(2174)), hkocwy.eudxrm(35)));
      }
    }
  }
}

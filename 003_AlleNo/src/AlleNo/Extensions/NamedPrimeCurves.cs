/*
 * Builds a static registry that links fourteen gfvgfs keys taken from gfvghp to names computed at
 * run time and to singleton gfvghc holders, each able to construct a gfvghb from fixed parameters.
 * The static constructor creates three dictionaries and then calls DefineCurve once per holder, so
 * all maps are filled before any other static member of NamedPrimeCurves can be used. iiuphi is
 * the lookup path: it finds the holder for a gfvgfs key in the curves map and returns that
 * holder's dlyxfp value, or null when the key was never registered. Each nested holder's yrrwbj
 * override first builds a gfvfzu from three gfvfzq values and then wraps it in a gfvghb together
 * with a value derived through that gfvfzu and two further gfvfzq values.
 */
using System.Collections;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Holds only static state, so the three maps are shared by every caller and are filled a
	/// single time by the type initializer.
	/// </summary>
	internal sealed class NamedPrimeCurves
	{
		/// <summary>
		/// The runtime runs this once, before the first use of any static member; if any
		/// DefineCurve call throws here, the type cannot be used and later accesses raise
		/// TypeInitializationException.
		/// </summary>
		static NamedPrimeCurves()
		{
			// The maps must exist before the first DefineCurve call below, because DefineCurve
			// writes to all three of them; gfvgar.wmoptk is called once for each map.
			NamedPrimeCurves.objectIds = gfvgar.wmoptk();
			NamedPrimeCurves.names = gfvgar.wmoptk();
			NamedPrimeCurves.curves = gfvgar.wmoptk();
			// Each call pairs a name computed at run time with a gfvgfs key from gfvghp and one
			// holder singleton; reading Instance here also runs that nested class's static
			// initialization. The registration order does not follow the nested class numbering.
			NamedPrimeCurves.DefineCurve(gfvgif.fmuscf(gfviil.cnjjig("舾艽芄菆萊藂袂袀袎袌袚袔袘袢聤聦聥聧聱聩聭聧聵聽聫聝聫聙聨", 58628), gfviii.cnjjhw(2100)), gfvghp.orxgww, NamedPrimeCurves.PrimeCurve07.Instance);
			NamedPrimeCurves.DefineCurve(gfvgif.fmuscf(gfviil.cnjjig("舾艽芄菆萊藂袂袀袎袌袚袔袘袢聤聦聥聧聱聩聭聧聵聽聫聝聫聙聨", 62597), gfviii.cnjjhw(2101)), gfvghp.orxgwr, NamedPrimeCurves.PrimeCurve02.Instance);
			NamedPrimeCurves.DefineCurve(gfvgif.fmuscf(gfviil.cnjjig("舾艽芄菆萊藂袂袀袎袌袚袔袘袢聤聦聥聧聱聩聭聧聵聽聫聝聫聙聨", 60023), gfviii.cnjjhw(2102)), gfvghp.orxgxb, NamedPrimeCurves.PrimeCurve12.Instance);
			NamedPrimeCurves.DefineCurve(gfvgif.fmuscf(gfviil.cnjjig("舾艽芄菆萊藂袂袀袎袌袚袔袘袢聤聦聥聧聱聩聭聧聵聽聫聝聫聙聨", 60946), gfviii.cnjjhw(2103)), gfvghp.orxgwt, NamedPrimeCurves.PrimeCurve04.Instance);
			NamedPrimeCurves.DefineCurve(gfvgif.fmuscf(gfviil.cnjjig("舾艽芄菆萊藂袂袀袎袌袚袔袘袢聤聦聥聧聱聩聭聧聵聽聫聝聫聙聨", 61829), gfviii.cnjjhw(2104)), gfvghp.orxgxc, NamedPrimeCurves.PrimeCurve13.Instance);
			NamedPrimeCurves.DefineCurve(gfvgif.fmuscf(gfviil.cnjjig("舾艽芄菆萊藂袂袀袎袌袚袔袘袢聤聦聥聧聱聩聭聧聵聽聫聝聫聙聨", 62207), gfviii.cnjjhw(2105)), gfvghp.orxgxa, NamedPrimeCurves.PrimeCurve11.Instance);
			NamedPrimeCurves.DefineCurve(gfvgif.fmuscf(gfviil.cnjjig("舾艽芄菆萊藂袂袀袎袌袚袔袘袢聤聦聥聧聱聩聭聧聵聽聫聝聫聙聨", 61551), gfviii.cnjjhw(2106)), gfvghp.orxgwv, NamedPrimeCurves.PrimeCurve06.Instance);
			NamedPrimeCurves.DefineCurve(gfvgif.fmuscf(gfviil.cnjjig("舾艽芄菆萊藂袂袀袎袌袚袔袘袢聤聦聥聧聱聩聭聧聵聽聫聝聫聙聨", 58868), gfviii.cnjjhw(2107)), gfvghp.orxgwx, NamedPrimeCurves.PrimeCurve08.Instance);
			NamedPrimeCurves.DefineCurve(gfvgif.fmuscf(gfviil.cnjjig("舾艽芄菆萊藂袂袀袎袌袚袔袘袢聤聦聥聧聱聩聭聧聵聽聫聝聫聙聨", 61420), gfviii.cnjjhw(2108)), gfvghp.orxgwq, NamedPrimeCurves.PrimeCurve01.Instance);
			NamedPrimeCurves.DefineCurve(gfvgif.fmuscf(gfviil.cnjjig("舾艽芄菆萊藂袂袀袎袌袚袔袘袢聤聦聥聧聱聩聭聧聵聽聫聝聫聙聨", 61177), gfviii.cnjjhw(2109)), gfvghp.orxgwy, NamedPrimeCurves.PrimeCurve09.Instance);
			NamedPrimeCurves.DefineCurve(gfvgif.fmuscf(gfviil.cnjjig("舾艽芄菆萊藂袂袀袎袌袚袔袘袢聤聦聥聧聱聩聭聧聵聽聫聝聫聙聨", 59393), gfviii.cnjjhw(2110)), gfvghp.orxgwz, NamedPrimeCurves.PrimeCurve10.Instance);
			NamedPrimeCurves.DefineCurve(gfvgif.fmuscf(gfviil.cnjjig("舾艽芄菆萊藂袂袀袎袌袚袔袘袢聤聦聥聧聱聩聭聧聵聽聫聝聫聙聨", 61299), gfviii.cnjjhw(2111)), gfvghp.orxgwu, NamedPrimeCurves.PrimeCurve05.Instance);
			NamedPrimeCurves.DefineCurve(gfvgif.fmuscf(gfviil.cnjjig("舾艽芄菆萊藂袂袀袎袌袚袔袘袢聤聦聥聧聱聩聭聧聵聽聫聝聫聙聨", 62359), gfviii.cnjjhw(2112)), gfvghp.orxgws, NamedPrimeCurves.PrimeCurve03.Instance);
			// Last of the fourteen registrations; a new holder needs its own call here with a name
			// and a key not already used, or Add throws and the whole type fails to initialize.
			NamedPrimeCurves.DefineCurve(gfvgif.fmuscf(gfviil.cnjjig("舾艽芄菆萊藂袂袀袎袌袚袔袘袢聤聦聥聧聱聩聭聧聵聽聫聝聫聙聨", 63184), gfviii.cnjjhw(2113)), gfvghp.orxgxd, NamedPrimeCurves.PrimeCurve14.Instance);
		}

		/// <summary>
		/// Registers one entry in all three maps: name to key in objectIds, key to holder in
		/// curves, and key back to name in names. IDictionary.Add throws ArgumentException for a
		/// key already present, so a repeated name or key stops the static constructor, and if the
		/// throw comes from the second or third Add the earlier maps are left holding the partial
		/// entry.
		/// </summary>
		private static void DefineCurve(string name, gfvgfs oid, gfvghc holder)
		{
			NamedPrimeCurves.objectIds.Add(name, oid);
			NamedPrimeCurves.curves.Add(oid, holder);
			NamedPrimeCurves.names.Add(oid, name);
		}

		/// <summary>
		/// Returns the dlyxfp value of the holder registered for oid. An unregistered key gives
		/// null, because the non-generic IDictionary indexer yields null for a missing key and the
		/// holder check then falls through; a null oid is rejected by the indexer itself with
		/// ArgumentNullException.
		/// </summary>
		public static gfvghb iiuphi(gfvgfs oid)
		{
			// The cast cannot fail for stored values, since DefineCurve is the only writer to
			// curves and accepts only gfvghc; a missing key's null result casts to null without
			// error.
			gfvghc holder = (gfvghc)NamedPrimeCurves.curves[oid];
			if (holder != null)
			{
				// Goes through the dlyxfp member of gfvghc rather than yrrwbj, which is protected
				// and so not callable from here.
				return holder.dlyxfp;
			}
			return null;
		}

		/// <summary>
		/// Maps each name string to its gfvgfs key; readonly fixes the reference after the static
		/// constructor, but the contents stay mutable.
		/// </summary>
		private static readonly IDictionary objectIds;

		/// <summary>
		/// Maps each gfvgfs key to its gfvghc holder; this is the only map iiuphi reads.
		/// </summary>
		private static readonly IDictionary curves;

		/// <summary>
		/// Maps each gfvgfs key back to its name, the inverse of objectIds.
		/// </summary>
		private static readonly IDictionary names;

		/// <summary>
		/// Holder registered under gfvghp.orxgwq, the ninth DefineCurve call.
		/// </summary>
		internal class PrimeCurve01 : gfvghc
		{
			/// <summary>
			/// Private, so only code inside this class can construct it, and the only such
			/// construction is Instance below.
			/// </summary>
			private PrimeCurve01()
			{
			}

			/// <summary>
			/// Creates new objects on every call: a gfvfzu from three gfvfzq values, then a gfvghb
			/// from that gfvfzu, a value it derives through hafraw from the gfvgbf.wtaevs result,
			/// and two more gfvfzq values. Each gfvfzq here gets the same second argument,
			/// gfviii.cnjjhw(36).
			/// </summary>
			protected override gfvghb yrrwbj()
			{
				gfvfzu curve = new gfvfzu(new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袮袌袸袰袼炔贊譐觀觅觏觍觉誖譊譈譄蹠蹜躒躓輖輔躄躜躆蹠躊躜", 59051), gfviii.cnjjhw(2114)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袮袌袸袰袼炔贊譐觀觅觏觍觉誖譊譈譄蹠蹜躒躓輖輔躄躜躆蹠躊躜", 58023), gfviii.cnjjhw(2115)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袮袌袸袰袼炔贊譐觀觅觏觍觉誖譊譈譄蹠蹜躒躓輖輔躄躜躆蹠躊躜", 61631), gfviii.cnjjhw(2116)), gfviii.cnjjhw(36)));
				// The gfvfzu has to be built first, because hafraw is called on it to produce the
				// second gfvghb argument.
				return new gfvghb(curve, curve.hafraw(gfvgbf.wtaevs(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袮袌袸袰袼炔贊譐觀觅觏觍觉誖譊譈譄蹠蹜躒躓輖輔躄躜躆蹠躊躜", 59423), gfviii.cnjjhw(2117)))), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袮袌袸袰袼炔贊譐觀觅觏觍觉誖譊譈譄蹠蹜躒躓輖輔躄躜躆蹠躊躜", 59364), gfviii.cnjjhw(2118)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袮袌袸袰袼炔贊譐觀觅觏觍觉誖譊譈譄蹠蹜躒躓輖輔躄躜躆蹠躊躜", 63313), gfviii.cnjjhw(2119)), gfviii.cnjjhw(36)));
			}

			/// <summary>
			/// Created when PrimeCurve01 is first touched, which is when the outer static
			/// constructor reads it for DefineCurve.
			/// </summary>
			internal static readonly gfvghc Instance = new NamedPrimeCurves.PrimeCurve01();
		}

		/// <summary>
		/// Holder registered under gfvghp.orxgwr, the second DefineCurve call.
		/// </summary>
		internal class PrimeCurve02 : gfvghc
		{
			private PrimeCurve02()
			{
			}

			/// <summary>
			/// Same construction as PrimeCurve01.yrrwbj; only the computed argument values differ.
			/// </summary>
			protected override gfvghb yrrwbj()
			{
				gfvfzu curve = new gfvfzu(new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袒袜袜袼袼炔贊觅觏觎觑觓觉誗譙證譅蹽輗輙輍載躏躐輂躓躆輜", 62571), gfviii.cnjjhw(2120)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袒袜袜袼袼炔贊觅觏觎觑觓觉誗譙證譅蹽輗輙輍載躏躐輂躓躆輜", 61581), gfviii.cnjjhw(864)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袒袜袜袼袼炔贊觅觏觎觑觓觉誗譙證譅蹽輗輙輍載躏躐輂躓躆輜", 61959), gfviii.cnjjhw(2121)), gfviii.cnjjhw(36)));
				return new gfvghb(curve, curve.hafraw(gfvgbf.wtaevs(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袒袜袜袼袼炔贊觅觏觎觑觓觉誗譙證譅蹽輗輙輍載躏躐輂躓躆輜", 58943), gfviii.cnjjhw(2122)))), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袒袜袜袼袼炔贊觅觏觎觑觓觉誗譙證譅蹽輗輙輍載躏躐輂躓躆輜", 60002), gfviii.cnjjhw(2123)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袒袜袜袼袼炔贊觅觏觎觑觓觉誗譙證譅蹽輗輙輍載躏躐輂躓躆輜", 57421), gfviii.cnjjhw(2124)), gfviii.cnjjhw(36)));
			}

			internal static readonly gfvghc Instance = new NamedPrimeCurves.PrimeCurve02();
		}

		/// <summary>
		/// Holder registered under gfvghp.orxgws, the thirteenth DefineCurve call.
		/// </summary>
		internal class PrimeCurve03 : gfvghc
		{
			private PrimeCurve03()
			{
			}

			/// <summary>
			/// Same construction as the other holders, with its own computed arguments.
			/// </summary>
			protected override gfvghb yrrwbj()
			{
				gfvfzu curve = new gfvfzu(new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袐袠袤袼袼炔贊秛棉棊榘毰殠毰毪楌毶榘榒榒楢榥榚楨榜榲榄毶殠毰毪榸", 58490), gfviii.cnjjhw(2082)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袐袠袤袼袼炔贊秛棉棊榘毰殠毰毪楌毶榘榒榒楢榥榚楨榜榲榄毶殠毰毪榸", 63340), gfviii.cnjjhw(1542)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袐袠袤袼袼炔贊秛棉棊榘毰殠毰毪楌毶榘榒榒楢榥榚楨榜榲榄毶殠毰毪榸", 58855), gfviii.cnjjhw(2125)), gfviii.cnjjhw(36)));
				return new gfvghb(curve, curve.hafraw(gfvgbf.wtaevs(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袐袠袤袼袼炔贊秛棉棊榘毰殠毰毪楌毶榘榒榒楢榥榚楨榜榲榄毶殠毰毪榸", 60912), gfviii.cnjjhw(529)))), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袐袠袤袼袼炔贊秛棉棊榘毰殠毰毪楌毶榘榒榒楢榥榚楨榜榲榄毶殠毰毪榸", 59615), gfviii.cnjjhw(2126)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袐袠袤袼袼炔贊秛棉棊榘毰殠毰毪楌毶榘榒榒楢榥榚楨榜榲榄毶殠毰毪榸", 57799), gfviii.cnjjhw(1650)), gfviii.cnjjhw(36)));
			}

			internal static readonly gfvghc Instance = new NamedPrimeCurves.PrimeCurve03();
		}

		/// <summary>
		/// Holder registered under gfvghp.orxgwt, the fourth DefineCurve call.
		/// </summary>
		internal class PrimeCurve04 : gfvghc
		{
			private PrimeCurve04()
			{
			}

			/// <summary>
			/// Same construction as the other holders, with its own computed arguments.
			/// </summary>
			protected override gfvghb yrrwbj()
			{
				gfvfzu curve = new gfvfzu(new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袈袬袸袰袪袒舳訾谏谎谌谐氂訜谆谖護谁谀", 62122), gfviii.cnjjhw(1253)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袈袬袸袰袪袒舳訾谏谎谌谐氂訜谆谖護谁谀", 57870), gfviii.cnjjhw(2127)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袈袬袸袰袪袒舳訾谏谎谌谐氂訜谆谖護谁谀", 61732), gfviii.cnjjhw(2128)), gfviii.cnjjhw(36)));
				return new gfvghb(curve, curve.hafraw(gfvgbf.wtaevs(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袈袬袸袰袪袒舳訾谏谎谌谐氂訜谆谖護谁谀", 60903), gfviii.cnjjhw(1017)))), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袈袬袸袰袪袒舳訾谏谎谌谐氂訜谆谖護谁谀", 62524), gfviii.cnjjhw(2129)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袈袬袸袰袪袒舳訾谏谎谌谐氂訜谆谖護谁谀", 59893), gfviii.cnjjhw(1547)), gfviii.cnjjhw(36)));
			}

			internal static readonly gfvghc Instance = new NamedPrimeCurves.PrimeCurve04();
		}

		/// <summary>
		/// Holder registered under gfvghp.orxgwu, the twelfth DefineCurve call.
		/// </summary>
		internal class PrimeCurve05 : gfvghc
		{
			private PrimeCurve05()
			{
			}

			/// <summary>
			/// Same construction as the other holders, with its own computed arguments.
			/// </summary>
			protected override gfvghb yrrwbj()
			{
				gfvfzu curve = new gfvfzu(new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袖袰袼袼袪蹴貞谘谖谔谜谀貜谛谇谕谌谇", 62385), gfviii.cnjjhw(2130)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袖袰袼袼袪蹴貞谘谖谔谜谀貜谛谇谕谌谇", 59356), gfviii.cnjjhw(2131)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袖袰袼袼袪蹴貞谘谖谔谜谀貜谛谇谕谌谇", 62454), gfviii.cnjjhw(2132)), gfviii.cnjjhw(36)));
				return new gfvghb(curve, curve.hafraw(gfvgbf.wtaevs(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袖袰袼袼袪蹴貞谘谖谔谜谀貜谛谇谕谌谇", 57691), gfviii.cnjjhw(1273)))), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袖袰袼袼袪蹴貞谘谖谔谜谀貜谛谇谕谌谇", 62754), gfviii.cnjjhw(2133)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袖袰袼袼袪蹴貞谘谖谔谜谀貜谛谇谕谌谇", 59376), gfviii.cnjjhw(1665)), gfviii.cnjjhw(36)));
			}

			internal static readonly gfvghc Instance = new NamedPrimeCurves.PrimeCurve05();
		}

		/// <summary>
		/// Holder registered under gfvghp.orxgwv, the seventh DefineCurve call.
		/// </summary>
		internal class PrimeCurve06 : gfvghc
		{
			private PrimeCurve06()
			{
			}

			/// <summary>
			/// Same construction as the other holders, with its own computed arguments.
			/// </summary>
			protected override gfvghb yrrwbj()
			{
				gfvfzu curve = new gfvfzu(new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袚袘袨蹨豛谑谕謣谟谍謝豚谗谈謔谠谏", 57397), gfviii.cnjjhw(2134)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袚袘袨蹨豛谑谕謣谟谍謝豚谗谈謔谠谏", 60009), gfviii.cnjjhw(2135)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袚袘袨蹨豛谑谕謣谟谍謝豚谗谈謔谠谏", 62556), gfviii.cnjjhw(1842)), gfviii.cnjjhw(36)));
				return new gfvghb(curve, curve.hafraw(gfvgbf.wtaevs(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袚袘袨蹨豛谑谕謣谟谍謝豚谗谈謔谠谏", 60860), gfviii.cnjjhw(2136)))), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袚袘袨蹨豛谑谕謣谟谍謝豚谗谈謔谠谏", 59388), gfviii.cnjjhw(2137)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袚袘袨蹨豛谑谕謣谟谍謝豚谗谈謔谠谏", 58076), gfviii.cnjjhw(2092)), gfviii.cnjjhw(36)));
			}

			internal static readonly gfvghc Instance = new NamedPrimeCurves.PrimeCurve06();
		}

		/// <summary>
		/// Holder registered under gfvghp.orxgww, the first DefineCurve call, so its Instance is
		/// the first holder initialized.
		/// </summary>
		internal class PrimeCurve07 : gfvghc
		{
			private PrimeCurve07()
			{
			}

			/// <summary>
			/// Same construction as the other holders, with its own computed arguments.
			/// </summary>
			protected override gfvghb yrrwbj()
			{
				gfvfzu curve = new gfvfzu(new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袄袶袜袼袼袞游谦謥谥錺錤謆訢谙赗谛谜謹", 61818), gfviii.cnjjhw(2138)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袄袶袜袼袼袞游谦謥谥錺錤謆訢谙赗谛谜謹", 62084), gfviii.cnjjhw(2139)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袄袶袜袼袼袞游谦謥谥錺錤謆訢谙赗谛谜謹", 58273), gfviii.cnjjhw(1531)), gfviii.cnjjhw(36)));
				return new gfvghb(curve, curve.hafraw(gfvgbf.wtaevs(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袄袶袜袼袼袞游谦謥谥錺錤謆訢谙赗谛谜謹", 63666), gfviii.cnjjhw(1868)))), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袄袶袜袼袼袞游谦謥谥錺錤謆訢谙赗谛谜謹", 58584), gfviii.cnjjhw(1736)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袄袶袜袼袼袞游谦謥谥錺錤謆訢谙赗谛谜謹", 60777), gfviii.cnjjhw(2140)), gfviii.cnjjhw(36)));
			}

			internal static readonly gfvghc Instance = new NamedPrimeCurves.PrimeCurve07();
		}

		/// <summary>
		/// Holder registered under gfvghp.orxgwx, the eighth DefineCurve call.
		/// </summary>
		internal class PrimeCurve08 : gfvghc
		{
			private PrimeCurve08()
			{
			}

			/// <summary>
			/// Same construction as the other holders, with its own computed arguments.
			/// </summary>
			protected override gfvghb yrrwbj()
			{
				gfvfzu curve = new gfvfzu(new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袖袰袼袼袪蹴貞谂谔谎谎誖豎诤谂谘谔谎谌谑", 58062), gfviii.cnjjhw(2141)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袖袰袼袼袪蹴貞谂谔谎谎誖豎诤谂谘谔谎谌谑", 62144), gfviii.cnjjhw(2142)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袖袰袼袼袪蹴貞谂谔谎谎誖豎诤谂谘谔谎谌谑", 62448), gfviii.cnjjhw(2143)), gfviii.cnjjhw(36)));
				return new gfvghb(curve, curve.hafraw(gfvgbf.wtaevs(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袖袰袼袼袪蹴貞谂谔谎谎誖豎诤谂谘谔谎谌谑", 61280), gfviii.cnjjhw(2144)))), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袖袰袼袼袪蹴貞谂谔谎谎誖豎诤谂谘谔谎谌谑", 62598), gfviii.cnjjhw(1061)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袖袰袼袼袪蹴貞谂谔谎谎誖豎诤谂谘谔谎谌谑", 62910), gfviii.cnjjhw(2145)), gfviii.cnjjhw(36)));
			}

			internal static readonly gfvghc Instance = new NamedPrimeCurves.PrimeCurve08();
		}

		/// <summary>
		/// Holder registered under gfvghp.orxgwy, the tenth DefineCurve call.
		/// </summary>
		internal class PrimeCurve09 : gfvghc
		{
			private PrimeCurve09()
			{
			}

			/// <summary>
			/// Same construction as the other holders, with its own computed arguments.
			/// </summary>
			protected override gfvghb yrrwbj()
			{
				gfvfzu curve = new gfvfzu(new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袔袢袤袼袼袞游调訥豔谘谥调谁貟貖谗谕谦谎", 61134), gfviii.cnjjhw(1181)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袔袢袤袼袼袞游调訥豔谘谥调谁貟貖谗谕谦谎", 60849), gfviii.cnjjhw(2146)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袔袢袤袼袼袞游调訥豔谘谥调谁貟貖谗谕谦谎", 60319), gfviii.cnjjhw(2147)), gfviii.cnjjhw(36)));
				return new gfvghb(curve, curve.hafraw(gfvgbf.wtaevs(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袔袢袤袼袼袞游调訥豔谘谥调谁貟貖谗谕谦谎", 61118), gfviii.cnjjhw(2148)))), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袔袢袤袼袼袞游调訥豔谘谥调谁貟貖谗谕谦谎", 57978), gfviii.cnjjhw(2149)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袔袢袤袼袼袞游调訥豔谘谥调谁貟貖谗谕谦谎", 57888), gfviii.cnjjhw(2150)), gfviii.cnjjhw(36)));
			}

			internal static readonly gfvghc Instance = new NamedPrimeCurves.PrimeCurve09();
		}

		/// <summary>
		/// Holder registered under gfvghp.orxgwz, the eleventh DefineCurve call.
		/// </summary>
		internal class PrimeCurve10 : gfvghc
		{
			private PrimeCurve10()
			{
			}

			/// <summary>
			/// Same construction as the other holders, with its own computed arguments.
			/// </summary>
			protected override gfvghb yrrwbj()
			{
				gfvfzu curve = new gfvfzu(new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袦袦袬袼袼袞游賓訙谥赃資谎賐谗谏賙", 59343), gfviii.cnjjhw(525)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袦袦袬袼袼袞游賓訙谥赃資谎賐谗谏賙", 59351), gfviii.cnjjhw(2151)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袦袦袬袼袼袞游賓訙谥赃資谎賐谗谏賙", 62181), gfviii.cnjjhw(2152)), gfviii.cnjjhw(36)));
				return new gfvghb(curve, curve.hafraw(gfvgbf.wtaevs(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袦袦袬袼袼袞游賓訙谥赃資谎賐谗谏賙", 58509), gfviii.cnjjhw(1931)))), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袦袦袬袼袼袞游賓訙谥赃資谎賐谗谏賙", 57505), gfviii.cnjjhw(2153)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袦袦袬袼袼袞游賓訙谥赃資谎賐谗谏賙", 58536), gfviii.cnjjhw(2154)), gfviii.cnjjhw(36)));
			}

			internal static readonly gfvghc Instance = new NamedPrimeCurves.PrimeCurve10();
		}

		/// <summary>
		/// Holder registered under gfvghp.orxgxa, the sixth DefineCurve call.
		/// </summary>
		internal class PrimeCurve11 : gfvghc
		{
			private PrimeCurve11()
			{
			}

			/// <summary>
			/// Same construction as the other holders, with its own computed arguments.
			/// </summary>
			protected override gfvghb yrrwbj()
			{
				gfvfzu curve = new gfvfzu(new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袄袶袜袼袼袞游谌谓貣谘谏谎谀謝豚", 63123), gfviii.cnjjhw(2155)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袄袶袜袼袼袞游谌谓貣谘谏谎谀謝豚", 61422), gfviii.cnjjhw(2156)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袄袶袜袼袼袞游谌谓貣谘谏谎谀謝豚", 60379), gfviii.cnjjhw(1383)), gfviii.cnjjhw(36)));
				return new gfvghb(curve, curve.hafraw(gfvgbf.wtaevs(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袄袶袜袼袼袞游谌谓貣谘谏谎谀謝豚", 59268), gfviii.cnjjhw(2157)))), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袄袶袜袼袼袞游谌谓貣谘谏谎谀謝豚", 63442), gfviii.cnjjhw(2158)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袄袶袜袼袼袞游谌谓貣谘谏谎谀謝豚", 60048), gfviii.cnjjhw(2159)), gfviii.cnjjhw(36)));
			}

			internal static readonly gfvghc Instance = new NamedPrimeCurves.PrimeCurve11();
		}

		/// <summary>
		/// Holder registered under gfvghp.orxgxb, the third DefineCurve call.
		/// </summary>
		internal class PrimeCurve12 : gfvghc
		{
			private PrimeCurve12()
			{
			}

			/// <summary>
			/// Same construction as the other holders, with its own computed arguments.
			/// </summary>
			protected override gfvghb yrrwbj()
			{
				gfvfzu curve = new gfvfzu(new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袞袐袼袼炔贊象聰謓諎貱莇訫貘贛赟铬議赲锘莆訫貘聰謓諎貱聰謔", 62253), gfviii.cnjjhw(2160)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袞袐袼袼炔贊象聰謓諎貱莇訫貘贛赟铬議赲锘莆訫貘聰謓諎貱聰謔", 60718), gfviii.cnjjhw(1115)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袞袐袼袼炔贊象聰謓諎貱莇訫貘贛赟铬議赲锘莆訫貘聰謓諎貱聰謔", 62702), gfviii.cnjjhw(2161)), gfviii.cnjjhw(36)));
				return new gfvghb(curve, curve.hafraw(gfvgbf.wtaevs(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袞袐袼袼炔贊象聰謓諎貱莇訫貘贛赟铬議赲锘莆訫貘聰謓諎貱聰謔", 57819), gfviii.cnjjhw(399)))), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袞袐袼袼炔贊象聰謓諎貱莇訫貘贛赟铬議赲锘莆訫貘聰謓諎貱聰謔", 60602), gfviii.cnjjhw(2162)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袞袐袼袼炔贊象聰謓諎貱莇訫貘贛赟铬議赲锘莆訫貘聰謓諎貱聰謔", 57559), gfviii.cnjjhw(2163)), gfviii.cnjjhw(36)));
			}

			internal static readonly gfvghc Instance = new NamedPrimeCurves.PrimeCurve12();
		}

		/// <summary>
		/// Holder registered under gfvghp.orxgxc, the fifth DefineCurve call.
		/// </summary>
		internal class PrimeCurve13 : gfvghc
		{
			private PrimeCurve13()
			{
			}

			/// <summary>
			/// Same construction as the other holders, with its own computed arguments.
			/// </summary>
			protected override gfvghb yrrwbj()
			{
				gfvfzu curve = new gfvfzu(new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袤袰貃秓话牏筪筪第第袪蹴貞訋訇訅訁貔豓谄谅訜", 61394), gfviii.cnjjhw(2164)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袤袰貃秓话牏筪筪第第袪蹴貞訋訇訅訁貔豓谄谅訜", 58804), gfviii.cnjjhw(2165)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袤袰貃秓话牏筪筪第第袪蹴貞訋訇訅訁貔豓谄谅訜", 58696), gfviii.cnjjhw(2073)), gfviii.cnjjhw(36)));
				return new gfvghb(curve, curve.hafraw(gfvgbf.wtaevs(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袤袰貃秓话牏筪筪第第袪蹴貞訋訇訅訁貔豓谄谅訜", 59805), gfviii.cnjjhw(2166)))), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袤袰貃秓话牏筪筪第第袪蹴貞訋訇訅訁貔豓谄谅訜", 60439), gfviii.cnjjhw(2167)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袤袰貃秓话牏筪筪第第袪蹴貞訋訇訅訁貔豓谄谅訜", 57486), gfviii.cnjjhw(763)), gfviii.cnjjhw(36)));
			}

			internal static readonly gfvghc Instance = new NamedPrimeCurves.PrimeCurve13();
		}

		/// <summary>
		/// Holder registered under gfvghp.orxgxd, the fourteenth and last DefineCurve call.
		/// </summary>
		internal class PrimeCurve14 : gfvghc
		{
			private PrimeCurve14()
			{
			}

			/// <summary>
			/// Same construction as the other holders: gfvfzu first, then the gfvghb built from it.
			/// </summary>
			protected override gfvghb yrrwbj()
			{
				gfvfzu curve = new gfvfzu(new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袞袐袼袼炔貳赑豥讧賰谇謒赒", 58165), gfviii.cnjjhw(2168)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袞袐袼袼炔貳赑豥讧賰谇謒赒", 60503), gfviii.cnjjhw(2169)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袞袐袼袼炔貳赑豥讧賰谇謒赒", 60385), gfviii.cnjjhw(2170)), gfviii.cnjjhw(36)));
				return new gfvghb(curve, curve.hafraw(gfvgbf.wtaevs(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袞袐袼袼炔貳赑豥讧賰谇謒赒", 57375), gfviii.cnjjhw(2171)))), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袞袐袼袼炔貳赑豥讧賰谇謒赒", 59330), gfviii.cnjjhw(2172)), gfviii.cnjjhw(36)), new gfvfzq(gfvgif.fmuscf(gfviil.cnjjig("蠳袰袰袞袐袼袼炔貳赑豥讧賰谇謒赒", 59397), gfviii.cnjjhw(2173)), gfviii.cnjjhw(36)));
			}

			/// <summary>
			/// Like every other Instance, this is the single object the registry stores for its
			/// key, so all lookups for that key share it.
			/// </summary>
			internal static readonly gfvghc Instance = new NamedPrimeCurves.PrimeCurve14();
		}
	}
}

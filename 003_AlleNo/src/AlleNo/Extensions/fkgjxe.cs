/*
 * Keeps a fixed table of fourteen singleton definitions, each keyed by a kind value and by a name
 * string, and returns the fkgjwr that a definition yields for a given kind. The static constructor
 * fills three IDictionary maps through Register once, before any static member is used. Each
 * nested DefinitionNN class overrides yynxab to build an fkgjwr from an fkgjpi of three fkgjpe
 * parts plus two more fkgjpe parts. Callers go through xwkolf, which reads the definition map and
 * returns that definition's cveokc value.
 */
using IronXL;
using System.Collections;

namespace AlleNo.Extensions
{
	/// <summary>
	/// All of this class's own members are static or nested types, so it acts as the registry and
	/// as the container for the nested definitions.
	/// </summary>
	internal sealed class fkgjxe
	{
		/// <summary>
		/// Maps each registered name string to its kind and is the reverse of namesByKind; only
		/// Register adds to it.
		/// </summary>
		private static readonly IDictionary kindsByName;
		/// <summary>
		/// Maps each kind to its singleton fkgjws definition; this is the map that xwkolf reads.
		/// </summary>
		private static readonly IDictionary definitionsByKind;
		/// <summary>
		/// Maps each kind back to the name it was registered under, so name and kind stay
		/// one-to-one as long as both are always added together.
		/// </summary>
		private static readonly IDictionary namesByKind;
		/// <summary>
		/// Adds one entry to all three maps at once, which keeps them consistent: every name has a
		/// kind, and every kind has both a name and a definition. The IDictionary contract has Add
		/// reject a key that is already present, so repeating a name or a kind throws instead of
		/// overwriting. Because this runs in the static constructor, that exception would stop the
		/// type from initialising.
		/// </summary>
		private static void Register(string name, fkgjvi kind, fkgjws definition)
		{
			kindsByName.Add(name, kind);
			namesByKind.Add(kind, name);
			definitionsByKind.Add(kind, definition);
		}
		/// <summary>
		/// Runs once, before the first use of any static member, and builds the whole registry;
		/// nothing else in this class adds to the maps.
		/// </summary>
		static fkgjxe()
		{
			// The three maps must exist before the first Register call below, since Register
			// writes into all of them; moving these assignments after it would fail with a null
			// reference.
			kindsByName = fkgjqf.pvecnt();
			definitionsByKind = fkgjqf.pvecnt();
			namesByKind = fkgjqf.pvecnt();
			// Lookups are keyed, so the order of these calls does not matter, but each pairing
			// must be right. The pairs follow one run: Definition01 through Definition14 go to the
			// kinds tthcwn, tthcwo and so on up to tthcwz, then tthcxa. This first call pairs
			// Definition13 with tthcwz.
			Register((fkgjxv.ueyice(fkgozf.fmodpk(159247), fkgozg.fmodpn(2761))), fkgjxf.tthcwz, fkgjxe.Definition13.Instance);
			Register((fkgjxv.ueyice(fkgozf.fmodpk(159293), fkgozg.fmodpn(2762))), fkgjxf.tthcwt, fkgjxe.Definition07.Instance);
			Register((fkgjxv.ueyice(fkgozf.fmodpk(159339), fkgozg.fmodpn(1846))), fkgjxf.tthcxa, fkgjxe.Definition14.Instance);
			Register((fkgjxv.ueyice(fkgozf.fmodpk(159129), fkgozg.fmodpn(2619))), fkgjxf.tthcwr, fkgjxe.Definition05.Instance);
			Register((fkgjxv.ueyice(fkgozf.fmodpk(159175), fkgozg.fmodpn(2763))), fkgjxf.tthcws, fkgjxe.Definition06.Instance);
			Register((fkgjxv.ueyice(fkgozf.fmodpk(159221), fkgozg.fmodpn(1925))), fkgjxf.tthcwu, fkgjxe.Definition08.Instance);
			Register((fkgjxv.ueyice(fkgozf.fmodpk(159011), fkgozg.fmodpn(2764))), fkgjxf.tthcwn, fkgjxe.Definition01.Instance);
			Register((fkgjxv.ueyice(fkgozf.fmodpk(159057), fkgozg.fmodpn(2765))), fkgjxf.tthcwv, fkgjxe.Definition09.Instance);
			Register((fkgjxv.ueyice(fkgozf.fmodpk(159103), fkgozg.fmodpn(2766))), fkgjxf.tthcwx, fkgjxe.Definition11.Instance);
			Register((fkgjxv.ueyice(fkgozf.fmodpk(158893), fkgozg.fmodpn(1137))), fkgjxf.tthcwo, fkgjxe.Definition02.Instance);
			Register((fkgjxv.ueyice(fkgozf.fmodpk(158939), fkgozg.fmodpn(2767))), fkgjxf.tthcww, fkgjxe.Definition10.Instance);
			Register((fkgjxv.ueyice(fkgozf.fmodpk(158729), fkgozg.fmodpn(2768))), fkgjxf.tthcwq, fkgjxe.Definition04.Instance);
			Register((fkgjxv.ueyice(fkgozf.fmodpk(158775), fkgozg.fmodpn(2769))), fkgjxf.tthcwy, fkgjxe.Definition12.Instance);
			Register((fkgjxv.ueyice(fkgozf.fmodpk(158821), fkgozg.fmodpn(2770))), fkgjxf.tthcwp, fkgjxe.Definition03.Instance);
		}
		/// <summary>
		/// Fetches the definition for the kind from definitionsByKind and returns its cveokc
		/// member. For a kind that was never registered, the non-generic IDictionary indexer yields
		/// null, so the method returns null instead of throwing, and callers must check for it.
		/// </summary>
		public static fkgjwr xwkolf(fkgjvi kind)
		{
			fkgjws definition = (fkgjws)definitionsByKind[kind];
			return (definition == null) ? null : definition.cveokc;
		}
		/// <summary>
		/// Registered under kind fkgjxf.tthcwn. Like every definition here it is a singleton: the
		/// private constructor keeps creation inside the class, and Instance is the one object
		/// made.
		/// </summary>
		internal class Definition01 : fkgjws
		{
			private Definition01() { }
			/// <summary>
			/// Overrides the base class's protected builder, so code outside the hierarchy reaches
			/// it only through fkgjws. Each call creates new component objects.
			/// </summary>
			protected override fkgjwr yynxab()
			{
				// Three fkgjpe parts are gathered into one fkgjpi. Each part is built from a
				// string and the same second value, fkgozg.fmodpn(34).
				fkgjpi components = new fkgjpi(new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(156563), fkgozg.fmodpn(814))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(156426), fkgozg.fmodpn(2771))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(156293), fkgozg.fmodpn(2772))), (fkgozg.fmodpn(34))));
				// The same components object is passed twice: once as the first argument, and once
				// through lxrqai with a string run through fkgjqt.quepos, whose result becomes the
				// second argument. Two more fkgjpe parts, using the shared second value, complete
				// the fkgjwr.
				return new fkgjwr(components, components.lxrqai(fkgjqt.quepos(fkgjxv.ueyice(fkgozf.fmodpk(156412), fkgozg.fmodpn(433)))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(156148), fkgozg.fmodpn(765))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(156015), fkgozg.fmodpn(2773))), (fkgozg.fmodpn(34))));
			}
			/// <summary>
			/// Set no later than the moment Register reads it during fkgjxe's static constructor.
			/// </summary>
			internal static readonly fkgjws Instance = new fkgjxe.Definition01();
		}
		/// <summary>
		/// Registered under tthcwo. Its yynxab follows the same three-plus-two layout as
		/// Definition01 and differs only in the strings and numbers passed in.
		/// </summary>
		internal class Definition02 : fkgjws
		{
			private Definition02() { }
			protected override fkgjwr yynxab()
			{
				fkgjpi components = new fkgjpi(new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(156020), fkgozg.fmodpn(1608))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(155887), fkgozg.fmodpn(2774))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(155750), fkgozg.fmodpn(2775))), (fkgozg.fmodpn(34))));
				return new fkgjwr(components, components.lxrqai(fkgjqt.quepos(fkgjxv.ueyice(fkgozf.fmodpk(157665), fkgozg.fmodpn(2776)))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(157401), fkgozg.fmodpn(2777))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(157264), fkgozg.fmodpn(2778))), (fkgozg.fmodpn(34))));
			}
			internal static readonly fkgjws Instance = new fkgjxe.Definition02();
		}
		/// <summary>
		/// Registered under tthcwp in the last Register call. It has the same layout as the others.
		/// </summary>
		internal class Definition03 : fkgjws
		{
			private Definition03() { }
			protected override fkgjwr yynxab()
			{
				fkgjpi components = new fkgjpi(new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(157273), fkgozg.fmodpn(2779))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(157163), fkgozg.fmodpn(2780))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(157053), fkgozg.fmodpn(2781))), (fkgozg.fmodpn(34))));
				return new fkgjwr(components, components.lxrqai(fkgjqt.quepos(fkgjxv.ueyice(fkgozf.fmodpk(156687), fkgozg.fmodpn(2782)))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(138039), fkgozg.fmodpn(2783))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(137929), fkgozg.fmodpn(2784))), (fkgozg.fmodpn(34))));
			}
			internal static readonly fkgjws Instance = new fkgjxe.Definition03();
		}
		/// <summary>
		/// Registered under tthcwq; it is built the same way.
		/// </summary>
		internal class Definition04 : fkgjws
		{
			private Definition04() { }
			protected override fkgjwr yynxab()
			{
				fkgjpi components = new fkgjpi(new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(137934), fkgozg.fmodpn(2785))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(137824), fkgozg.fmodpn(243))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(137714), fkgozg.fmodpn(2786))), (fkgozg.fmodpn(34))));
				return new fkgjwr(components, components.lxrqai(fkgjqt.quepos(fkgjxv.ueyice(fkgozf.fmodpk(137348), fkgozg.fmodpn(2787)))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(139180), fkgozg.fmodpn(104))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(139070), fkgozg.fmodpn(2788))), (fkgozg.fmodpn(34))));
			}
			internal static readonly fkgjws Instance = new fkgjxe.Definition04();
		}
		/// <summary>
		/// Registered under tthcwr, the fourth Register call.
		/// </summary>
		internal class Definition05 : fkgjws
		{
			private Definition05() { }
			protected override fkgjwr yynxab()
			{
				fkgjpi components = new fkgjpi(new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(139079), fkgozg.fmodpn(2789))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(138993), fkgozg.fmodpn(2790))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(138651), fkgozg.fmodpn(2791))), (fkgozg.fmodpn(34))));
				return new fkgjwr(components, components.lxrqai(fkgjqt.quepos(fkgjxv.ueyice(fkgozf.fmodpk(138565), fkgozg.fmodpn(2792)))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(136093), fkgozg.fmodpn(2793))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(136007), fkgozg.fmodpn(2395))), (fkgozg.fmodpn(34))));
			}
			internal static readonly fkgjws Instance = new fkgjxe.Definition05();
		}
		/// <summary>
		/// Registered under tthcws, the fifth Register call.
		/// </summary>
		internal class Definition06 : fkgjws
		{
			private Definition06() { }
			protected override fkgjwr yynxab()
			{
				// The third component reuses fkgozg.fmodpn(2796), the same value that Definition09
				// passes for its second component.
				fkgjpi components = new fkgjpi(new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(136012), fkgozg.fmodpn(2794))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(135926), fkgozg.fmodpn(2795))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(135584), fkgozg.fmodpn(2796))), (fkgozg.fmodpn(34))));
				return new fkgjwr(components, components.lxrqai(fkgjqt.quepos(fkgjxv.ueyice(fkgozf.fmodpk(135498), fkgozg.fmodpn(1833)))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(137122), fkgozg.fmodpn(2797))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(137036), fkgozg.fmodpn(2798))), (fkgozg.fmodpn(34))));
			}
			internal static readonly fkgjws Instance = new fkgjxe.Definition06();
		}
		/// <summary>
		/// Registered under tthcwt, the second Register call.
		/// </summary>
		internal class Definition07 : fkgjws
		{
			private Definition07() { }
			protected override fkgjwr yynxab()
			{
				fkgjpi components = new fkgjpi(new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(137045), fkgozg.fmodpn(2799))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(136727), fkgozg.fmodpn(2800))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(136665), fkgozg.fmodpn(2801))), (fkgozg.fmodpn(34))));
				return new fkgjwr(components, components.lxrqai(fkgjqt.quepos(fkgjxv.ueyice(fkgozf.fmodpk(136347), fkgozg.fmodpn(577)))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(133923), fkgozg.fmodpn(831))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(133861), fkgozg.fmodpn(2802))), (fkgozg.fmodpn(34))));
			}
			internal static readonly fkgjws Instance = new fkgjxe.Definition07();
		}
		/// <summary>
		/// Registered under tthcwu, the sixth Register call.
		/// </summary>
		internal class Definition08 : fkgjws
		{
			private Definition08() { }
			protected override fkgjwr yynxab()
			{
				fkgjpi components = new fkgjpi(new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(133866), fkgozg.fmodpn(2803))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(133548), fkgozg.fmodpn(2362))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(133486), fkgozg.fmodpn(2804))), (fkgozg.fmodpn(34))));
				return new fkgjwr(components, components.lxrqai(fkgjqt.quepos(fkgjxv.ueyice(fkgozf.fmodpk(133168), fkgozg.fmodpn(2805)))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(134840), fkgozg.fmodpn(2806))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(134778), fkgozg.fmodpn(2807))), (fkgozg.fmodpn(34))));
			}
			internal static readonly fkgjws Instance = new fkgjxe.Definition08();
		}
		/// <summary>
		/// Registered under tthcwv, the eighth Register call.
		/// </summary>
		internal class Definition09 : fkgjws
		{
			private Definition09() { }
			protected override fkgjwr yynxab()
			{
				fkgjpi components = new fkgjpi(new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(134531), fkgozg.fmodpn(2808))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(134517), fkgozg.fmodpn(2796))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(134247), fkgozg.fmodpn(2809))), (fkgozg.fmodpn(34))));
				return new fkgjwr(components, components.lxrqai(fkgjqt.quepos(fkgjxv.ueyice(fkgozf.fmodpk(131929), fkgozg.fmodpn(2810)))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(131393), fkgozg.fmodpn(1987))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(131123), fkgozg.fmodpn(2811))), (fkgozg.fmodpn(34))));
			}
			internal static readonly fkgjws Instance = new fkgjxe.Definition09();
		}
		/// <summary>
		/// Registered under tthcww, the eleventh Register call.
		/// </summary>
		internal class Definition10 : fkgjws
		{
			private Definition10() { }
			protected override fkgjwr yynxab()
			{
				fkgjpi components = new fkgjpi(new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(131128), fkgozg.fmodpn(2812))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(132906), fkgozg.fmodpn(1874))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(132636), fkgozg.fmodpn(2813))), (fkgozg.fmodpn(34))));
				return new fkgjwr(components, components.lxrqai(fkgjqt.quepos(fkgjxv.ueyice(fkgozf.fmodpk(132366), fkgozg.fmodpn(2814)))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(146422), fkgozg.fmodpn(2815))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(146152), fkgozg.fmodpn(2816))), (fkgozg.fmodpn(34))));
			}
			internal static readonly fkgjws Instance = new fkgjxe.Definition10();
		}
		/// <summary>
		/// Registered under tthcwx, the ninth Register call.
		/// </summary>
		internal class Definition11 : fkgjws
		{
			private Definition11() { }
			protected override fkgjwr yynxab()
			{
				fkgjpi components = new fkgjpi(new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(146161), fkgozg.fmodpn(2817))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(145683), fkgozg.fmodpn(2818))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(145461), fkgozg.fmodpn(2753))), (fkgozg.fmodpn(34))));
				return new fkgjwr(components, components.lxrqai(fkgjqt.quepos(fkgjxv.ueyice(fkgozf.fmodpk(147282), fkgozg.fmodpn(2819)))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(146586), fkgozg.fmodpn(2820))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(144316), fkgozg.fmodpn(2821))), (fkgozg.fmodpn(34))));
			}
			internal static readonly fkgjws Instance = new fkgjxe.Definition11();
		}
		/// <summary>
		/// Registered under tthcwy, the thirteenth Register call.
		/// </summary>
		internal class Definition12 : fkgjws
		{
			private Definition12() { }
			protected override fkgjwr yynxab()
			{
				fkgjpi components = new fkgjpi(new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(144325), fkgozg.fmodpn(2341))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(144103), fkgozg.fmodpn(2822))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(143625), fkgozg.fmodpn(2823))), (fkgozg.fmodpn(34))));
				return new fkgjwr(components, components.lxrqai(fkgjqt.quepos(fkgjxv.ueyice(fkgozf.fmodpk(143403), fkgozg.fmodpn(2391)))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(145011), fkgozg.fmodpn(2684))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(144533), fkgozg.fmodpn(449))), (fkgozg.fmodpn(34))));
			}
			internal static readonly fkgjws Instance = new fkgjxe.Definition12();
		}
		/// <summary>
		/// Registered under tthcwz, the first Register call.
		/// </summary>
		internal class Definition13 : fkgjws
		{
			private Definition13() { }
			protected override fkgjwr yynxab()
			{
				fkgjpi components = new fkgjpi(new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(144538), fkgozg.fmodpn(2824))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(142108), fkgozg.fmodpn(1663))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(141726), fkgozg.fmodpn(2825))), (fkgozg.fmodpn(34))));
				return new fkgjwr(components, components.lxrqai(fkgjqt.quepos(fkgjxv.ueyice(fkgozf.fmodpk(141344), fkgozg.fmodpn(2826)))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(142632), fkgozg.fmodpn(2827))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(140202), fkgozg.fmodpn(2418))), (fkgozg.fmodpn(34))));
			}
			internal static readonly fkgjws Instance = new fkgjxe.Definition13();
		}
		/// <summary>
		/// Registered under tthcxa, the one kind outside the tthcw run, in the third Register call.
		/// </summary>
		internal class Definition14 : fkgjws
		{
			private Definition14() { }
			protected override fkgjwr yynxab()
			{
				fkgjpi components = new fkgjpi(new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(140211), fkgozg.fmodpn(2828))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(139829), fkgozg.fmodpn(2829))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(139447), fkgozg.fmodpn(1965))), (fkgozg.fmodpn(34))));
				// Adding a fifteenth definition takes a new nested class with its own Instance
				// plus a matching Register call with an unused name and kind; otherwise Add
				// rejects the duplicate.
				return new fkgjwr(components, components.lxrqai(fkgjqt.quepos(fkgjxv.ueyice(fkgozf.fmodpk(141113), fkgozg.fmodpn(714)))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(140353), fkgozg.fmodpn(2830))), (fkgozg.fmodpn(34))), new fkgjpe((fkgjxv.ueyice(fkgozf.fmodpk(187075), fkgozg.fmodpn(2831))), (fkgozg.fmodpn(34))));
			}
			internal static readonly fkgjws Instance = new fkgjxe.Definition14();
		}
	}
}

/*
 * Keeps a fixed table of fourteen entries, each tying a name, a yexnii kind and a singleton yexnjs
 * definition, and lets callers fetch the yexnjr a definition exposes, looked up by kind. The
 * static constructor creates three dictionaries through yexndh.zkh and fills them with Register,
 * so the whole table is in place before any member of yexnke runs. lpnbah reads only
 * kindToDefinition and returns the definition's fmropz, or null when the kind has no entry. Each
 * nested Definition class is a private-constructor singleton whose ysfemh override builds a yexnjr
 * from a three-part yexnck plus two more yexncg values.
 */
#region 
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
#endregion
namespace IronXL.Extensions
{
	internal sealed class yexnke
	{
		/// <summary>
		/// Maps each registered name to its kind; being private, it is written only by Register and
		/// never read in this class.
		/// </summary>
		private static readonly IDictionary nameToKind;

		/// <summary>
		/// Maps each kind to its singleton definition; this is the one map lpnbah consults.
		/// </summary>
		private static readonly IDictionary kindToDefinition;

		/// <summary>
		/// Reverse of nameToKind, filled by the same Register calls so the two stay in step.
		/// </summary>
		private static readonly IDictionary kindToName;

		/// <summary>
		/// Adds one entry to all three maps, in this order. Under the IDictionary contract, Add
		/// throws ArgumentException for a key already present. A repeated name or kind would
		/// therefore abort the static constructor, and every later access to yexnke would throw
		/// TypeInitializationException. If the second or third Add throws, the maps written before
		/// it already hold the entry.
		/// </summary>
		private static void Register(string name, yexnii kind, yexnjs definition)
		{
			yexnke.nameToKind.Add(name, kind);
			yexnke.kindToDefinition.Add(kind, definition);
			yexnke.kindToName.Add(kind, name);
		}

		/// <summary>
		/// Runs once, before the first use of yexnke. The three maps must be assigned before any
		/// Register call, because Register writes to all of them. Reading each nested Instance
		/// field here also triggers construction of that singleton.
		/// </summary>
		static yexnke()
		{
			yexnke.nameToKind = yexndh.zkh();
			yexnke.kindToDefinition = yexndh.zkh();
			yexnke.kindToName = yexndh.zkh();
			// Each name is built by yexnkv.crgplb from a yexryt lookup and a yexryu lookup, and
			// each kind comes from yexnkf. The calls do not follow Definition numbering; lookups
			// go by key, so that order does not change what lpnbah returns.
			yexnke.Register(yexnkv.crgplb(yexryt.qobowp(157094), yexryu.qobowp(2580)), yexnkf.oslheu, yexnke.Definition2.Instance);
			yexnke.Register(yexnkv.crgplb(yexryt.qobowp(157012), yexryu.qobowp(1112)), yexnkf.oslhfb, yexnke.Definition9.Instance);
			yexnke.Register(yexnkv.crgplb(yexryt.qobowp(156938), yexryu.qobowp(2581)), yexnkf.oslhfg, yexnke.Definition14.Instance);
			yexnke.Register(yexnkv.crgplb(yexryt.qobowp(156984), yexryu.qobowp(1634)), yexnkf.oslhex, yexnke.Definition5.Instance);
			yexnke.Register(yexnkv.crgplb(yexryt.qobowp(156910), yexryu.qobowp(2582)), yexnkf.oslhet, yexnke.Definition1.Instance);
			yexnke.Register(yexnkv.crgplb(yexryt.qobowp(156828), yexryu.qobowp(694)), yexnkf.oslhfc, yexnke.Definition10.Instance);
			yexnke.Register(yexnkv.crgplb(yexryt.qobowp(156850), yexryu.qobowp(2583)), yexnkf.oslhev, yexnke.Definition3.Instance);
			yexnke.Register(yexnkv.crgplb(yexryt.qobowp(156768), yexryu.qobowp(905)), yexnkf.oslhfd, yexnke.Definition11.Instance);
			yexnke.Register(yexnkv.crgplb(yexryt.qobowp(156694), yexryu.qobowp(2584)), yexnkf.oslhez, yexnke.Definition7.Instance);
			yexnke.Register(yexnkv.crgplb(yexryt.qobowp(138180), yexryu.qobowp(2585)), yexnkf.oslhey, yexnke.Definition6.Instance);
			yexnke.Register(yexnkv.crgplb(yexryt.qobowp(138234), yexryu.qobowp(2586)), yexnkf.oslhfe, yexnke.Definition12.Instance);
			yexnke.Register(yexnkv.crgplb(yexryt.qobowp(138152), yexryu.qobowp(2425)), yexnkf.oslhff, yexnke.Definition13.Instance);
			yexnke.Register(yexnkv.crgplb(yexryt.qobowp(138078), yexryu.qobowp(2587)), yexnkf.oslhew, yexnke.Definition4.Instance);
			// Last of fourteen calls; each of Definition1 through Definition14 appears in exactly
			// one Register call.
			yexnke.Register(yexnkv.crgplb(yexryt.qobowp(137996), yexryu.qobowp(1501)), yexnkf.oslhfa, yexnke.Definition8.Instance);
		}

		/// <summary>
		/// Resolves a kind to the yexnjr that its registered definition exposes through fmropz. For
		/// an unregistered kind, the non-generic IDictionary indexer yields null, the cast passes
		/// null through, and the method returns null instead of throwing.
		/// </summary>
		public static yexnjr lpnbah(yexnii bje)
		{
			yexnjs definition = (yexnjs)yexnke.kindToDefinition[bje];
			// Only the unregistered case fails this test, since every registered value is a static
			// Instance created with new.
			if (definition != null)
			{
				return definition.fmropz;
			}
			return null;
		}

		/// <summary>
		/// Registered under yexnkf.oslhet. The private constructor leaves Instance as the only
		/// object of this class.
		/// </summary>
		internal class Definition1 : yexnjs
		{
			internal static readonly yexnjs Instance = new yexnke.Definition1();

			private Definition1()
			{
			}

			/// <summary>
			/// Builds the result in two steps. First a yexnck is built from three yexncg parts.
			/// Then the yexnjr is built from those parts, a value from parts.vmuiql applied to a
			/// yexndv.taluts result, and two further yexncg. All five yexncg get the same second
			/// argument, yexryu.qobowp(35).
			/// </summary>
			protected override yexnjr ysfemh()
			{
				yexnck parts = new yexnck(new yexncg(yexnkv.crgplb(yexryt.qobowp(138018), yexryu.qobowp(2588)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(137893), yexryu.qobowp(656)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(137772), yexryu.qobowp(1086)), yexryu.qobowp(35)));
				// parts is used twice, as the first constructor argument and as the receiver of
				// vmuiql, so both come from the same yexnck instance.
				return new yexnjr(parts, parts.vmuiql(yexndv.taluts(yexnkv.crgplb(yexryt.qobowp(137623), yexryu.qobowp(2589)))), new yexncg(yexnkv.crgplb(yexryt.qobowp(137375), yexryu.qobowp(2472)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(137222), yexryu.qobowp(2590)), yexryu.qobowp(35)));
			}
		}

		/// <summary>
		/// Registered under yexnkf.oslheu, the first Register call in the static constructor.
		/// </summary>
		internal class Definition2 : yexnjs
		{
			internal static readonly yexnjs Instance = new yexnke.Definition2();

			private Definition2()
			{
			}

			/// <summary>
			/// Same construction as Definition1; only the numeric lookup arguments differ.
			/// </summary>
			protected override yexnjr ysfemh()
			{
				yexnck parts = new yexnck(new yexncg(yexnkv.crgplb(yexryt.qobowp(137247), yexryu.qobowp(1842)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(139142), yexryu.qobowp(2591)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(139017), yexryu.qobowp(2592)), yexryu.qobowp(35)));
				return new yexnjr(parts, parts.vmuiql(yexndv.taluts(yexnkv.crgplb(yexryt.qobowp(138992), yexryu.qobowp(2593)))), new yexncg(yexnkv.crgplb(yexryt.qobowp(138744), yexryu.qobowp(2594)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(138595), yexryu.qobowp(281)), yexryu.qobowp(35)));
			}
		}

		/// <summary>
		/// Registered under yexnkf.oslhev; a singleton like the others.
		/// </summary>
		internal class Definition3 : yexnjs
		{
			internal static readonly yexnjs Instance = new yexnke.Definition3();

			private Definition3()
			{
			}

			protected override yexnjr ysfemh()
			{
				// Its third part reuses yexryu.qobowp(2596), which Definition13's second part also
				// uses, each paired with a different yexryt lookup.
				yexnck parts = new yexnck(new yexncg(yexnkv.crgplb(yexryt.qobowp(138616), yexryu.qobowp(2595)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(138378), yexryu.qobowp(2596)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(138260), yexryu.qobowp(2597)), yexryu.qobowp(35)));
				return new yexnjr(parts, parts.vmuiql(yexndv.taluts(yexnkv.crgplb(yexryt.qobowp(136102), yexryu.qobowp(2598)))), new yexncg(yexnkv.crgplb(yexryt.qobowp(135774), yexryu.qobowp(2599)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(135656), yexryu.qobowp(2600)), yexryu.qobowp(35)));
			}
		}

		/// <summary>
		/// Registered under yexnkv's name built from yexryt.qobowp(138078) and kind yexnkf.oslhew.
		/// </summary>
		internal class Definition4 : yexnjs
		{
			internal static readonly yexnjs Instance = new yexnke.Definition4();

			private Definition4()
			{
			}

			/// <summary>
			/// Follows the shared pattern: three parts, a vmuiql-derived value, then two trailing
			/// yexncg.
			/// </summary>
			protected override yexnjr ysfemh()
			{
				yexnck parts = new yexnck(new yexncg(yexnkv.crgplb(yexryt.qobowp(135649), yexryu.qobowp(2601)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(135539), yexryu.qobowp(461)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(135325), yexryu.qobowp(2602)), yexryu.qobowp(35)));
				return new yexnjr(parts, parts.vmuiql(yexndv.taluts(yexnkv.crgplb(yexryt.qobowp(135215), yexryu.qobowp(2603)))), new yexncg(yexnkv.crgplb(yexryt.qobowp(136903), yexryu.qobowp(2604)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(136785), yexryu.qobowp(2605)), yexryu.qobowp(35)));
			}
		}

		/// <summary>
		/// Registered under yexnkf.oslhex; reached through lpnbah only by that kind.
		/// </summary>
		internal class Definition5 : yexnjs
		{
			internal static readonly yexnjs Instance = new yexnke.Definition5();

			private Definition5()
			{
			}

			/// <summary>
			/// Same five-yexncg construction; no arguments depend on input, so every call builds
			/// the same shape.
			/// </summary>
			protected override yexnjr ysfemh()
			{
				yexnck parts = new yexnck(new yexncg(yexnkv.crgplb(yexryt.qobowp(136814), yexryu.qobowp(2606)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(136576), yexryu.qobowp(2607)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(136506), yexryu.qobowp(2608)), yexryu.qobowp(35)));
				return new yexnjr(parts, parts.vmuiql(yexndv.taluts(yexnkv.crgplb(yexryt.qobowp(136300), yexryu.qobowp(2609)))), new yexncg(yexnkv.crgplb(yexryt.qobowp(133940), yexryu.qobowp(2610)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(133742), yexryu.qobowp(2611)), yexryu.qobowp(35)));
			}
		}

		/// <summary>
		/// Registered under yexnkf.oslhey.
		/// </summary>
		internal class Definition6 : yexnjs
		{
			internal static readonly yexnjs Instance = new yexnke.Definition6();

			private Definition6()
			{
			}

			/// <summary>
			/// Identical layout to the other overrides, with its own lookup numbers.
			/// </summary>
			protected override yexnjr ysfemh()
			{
				yexnck parts = new yexnck(new yexncg(yexnkv.crgplb(yexryt.qobowp(133735), yexryu.qobowp(935)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(133529), yexryu.qobowp(612)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(133427), yexryu.qobowp(2480)), yexryu.qobowp(35)));
				return new yexnjr(parts, parts.vmuiql(yexndv.taluts(yexnkv.crgplb(yexryt.qobowp(133221), yexryu.qobowp(2612)))), new yexncg(yexnkv.crgplb(yexryt.qobowp(134861), yexryu.qobowp(2613)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(134759), yexryu.qobowp(2614)), yexryu.qobowp(35)));
			}
		}

		/// <summary>
		/// Registered under yexnkf.oslhez.
		/// </summary>
		internal class Definition7 : yexnjs
		{
			internal static readonly yexnjs Instance = new yexnke.Definition7();

			private Definition7()
			{
			}

			/// <summary>
			/// Same construction as Definition1, differing only in lookup numbers.
			/// </summary>
			protected override yexnjr ysfemh()
			{
				yexnck parts = new yexnck(new yexncg(yexnkv.crgplb(yexryt.qobowp(134780), yexryu.qobowp(2615)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(134590), yexryu.qobowp(2616)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(134392), yexryu.qobowp(2617)), yexryu.qobowp(35)));
				return new yexnjr(parts, parts.vmuiql(yexndv.taluts(yexnkv.crgplb(yexryt.qobowp(134202), yexryu.qobowp(2618)))), new yexncg(yexnkv.crgplb(yexryt.qobowp(131762), yexryu.qobowp(620)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(131468), yexryu.qobowp(2619)), yexryu.qobowp(35)));
			}
		}

		/// <summary>
		/// Registered under yexnkf.oslhfa, the last Register call.
		/// </summary>
		internal class Definition8 : yexnjs
		{
			internal static readonly yexnjs Instance = new yexnke.Definition8();

			private Definition8()
			{
			}

			/// <summary>
			/// Passes yexryu.qobowp(2213) into the name used for taluts; otherwise it matches the
			/// shared shape.
			/// </summary>
			protected override yexnjr ysfemh()
			{
				yexnck parts = new yexnck(new yexncg(yexnkv.crgplb(yexryt.qobowp(131461), yexryu.qobowp(2620)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(131271), yexryu.qobowp(2621)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(131073), yexryu.qobowp(1885)), yexryu.qobowp(35)));
				return new yexnjr(parts, parts.vmuiql(yexndv.taluts(yexnkv.crgplb(yexryt.qobowp(132931), yexryu.qobowp(2213)))), new yexncg(yexnkv.crgplb(yexryt.qobowp(132571), yexryu.qobowp(2622)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(132373), yexryu.qobowp(2623)), yexryu.qobowp(35)));
			}
		}

		/// <summary>
		/// Registered under yexnkf.oslhfb, the second Register call.
		/// </summary>
		internal class Definition9 : yexnjs
		{
			internal static readonly yexnjs Instance = new yexnke.Definition9();

			private Definition9()
			{
			}

			/// <summary>
			/// Same three-part, vmuiql, two-trailing layout as the other overrides.
			/// </summary>
			protected override yexnjr ysfemh()
			{
				yexnck parts = new yexnck(new yexncg(yexnkv.crgplb(yexryt.qobowp(132370), yexryu.qobowp(2624)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(132124), yexryu.qobowp(2625)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(146190), yexryu.qobowp(2626)), yexryu.qobowp(35)));
				return new yexnjr(parts, parts.vmuiql(yexndv.taluts(yexnkv.crgplb(yexryt.qobowp(146040), yexryu.qobowp(2627)))), new yexncg(yexnkv.crgplb(yexryt.qobowp(145488), yexryu.qobowp(2628)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(147266), yexryu.qobowp(2629)), yexryu.qobowp(35)));
			}
		}

		/// <summary>
		/// Registered under yexnkf.oslhfc.
		/// </summary>
		internal class Definition10 : yexnjs
		{
			internal static readonly yexnjs Instance = new yexnke.Definition10();

			private Definition10()
			{
			}

			/// <summary>
			/// Same construction as the others; parts feeds both the constructor and vmuiql.
			/// </summary>
			protected override yexnjr ysfemh()
			{
				yexnck parts = new yexnck(new yexncg(yexnkv.crgplb(yexryt.qobowp(147291), yexryu.qobowp(2630)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(147013), yexryu.qobowp(2631)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(146871), yexryu.qobowp(2632)), yexryu.qobowp(35)));
				return new yexnjr(parts, parts.vmuiql(yexndv.taluts(yexnkv.crgplb(yexryt.qobowp(146593), yexryu.qobowp(1134)))), new yexncg(yexnkv.crgplb(yexryt.qobowp(144025), yexryu.qobowp(2633)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(143755), yexryu.qobowp(2634)), yexryu.qobowp(35)));
			}
		}

		/// <summary>
		/// Registered under yexnkf.oslhfd.
		/// </summary>
		internal class Definition11 : yexnjs
		{
			internal static readonly yexnjs Instance = new yexnke.Definition11();

			private Definition11()
			{
			}

			/// <summary>
			/// Follows the shared pattern with its own lookup numbers.
			/// </summary>
			protected override yexnjr ysfemh()
			{
				yexnck parts = new yexnck(new yexncg(yexnkv.crgplb(yexryt.qobowp(143744), yexryu.qobowp(2635)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(143522), yexryu.qobowp(2636)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(145244), yexryu.qobowp(2637)), yexryu.qobowp(35)));
				return new yexnjr(parts, parts.vmuiql(yexndv.taluts(yexnkv.crgplb(yexryt.qobowp(145021), yexryu.qobowp(2638)))), new yexncg(yexnkv.crgplb(yexryt.qobowp(144437), yexryu.qobowp(2404)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(142039), yexryu.qobowp(2639)), yexryu.qobowp(35)));
			}
		}

		/// <summary>
		/// Registered under yexnkf.oslhfe.
		/// </summary>
		internal class Definition12 : yexnjs
		{
			internal static readonly yexnjs Instance = new yexnke.Definition12();

			private Definition12()
			{
			}

			/// <summary>
			/// Same five-yexncg construction as Definition1.
			/// </summary>
			protected override yexnjr ysfemh()
			{
				yexnck parts = new yexnck(new yexncg(yexnkv.crgplb(yexryt.qobowp(142060), yexryu.qobowp(2640)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(141710), yexryu.qobowp(1654)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(141480), yexryu.qobowp(2641)), yexryu.qobowp(35)));
				return new yexnjr(parts, parts.vmuiql(yexndv.taluts(yexnkv.crgplb(yexryt.qobowp(143178), yexryu.qobowp(2642)))), new yexncg(yexnkv.crgplb(yexryt.qobowp(142594), yexryu.qobowp(2643)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(142396), yexryu.qobowp(1576)), yexryu.qobowp(35)));
			}
		}

		/// <summary>
		/// Registered under yexnkf.oslhff.
		/// </summary>
		internal class Definition13 : yexnjs
		{
			internal static readonly yexnjs Instance = new yexnke.Definition13();

			private Definition13()
			{
			}

			/// <summary>
			/// Shares yexryu.qobowp(2596) with Definition3; the rest of the layout is the common
			/// one.
			/// </summary>
			protected override yexnjr ysfemh()
			{
				yexnck parts = new yexnck(new yexncg(yexnkv.crgplb(yexryt.qobowp(142389), yexryu.qobowp(889)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(139959), yexryu.qobowp(2644)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(139569), yexryu.qobowp(2596)), yexryu.qobowp(35)));
				return new yexnjr(parts, parts.vmuiql(yexndv.taluts(yexnkv.crgplb(yexryt.qobowp(141235), yexryu.qobowp(1947)))), new yexncg(yexnkv.crgplb(yexryt.qobowp(140363), yexryu.qobowp(687)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(187077), yexryu.qobowp(2645)), yexryu.qobowp(35)));
			}
		}

		/// <summary>
		/// Registered under yexnkf.oslhfg, the third Register call.
		/// </summary>
		internal class Definition14 : yexnjs
		{
			internal static readonly yexnjs Instance = new yexnke.Definition14();

			private Definition14()
			{
			}

			/// <summary>
			/// Last override in the class; built exactly like the others, with all five yexncg
			/// paired with yexryu.qobowp(35).
			/// </summary>
			protected override yexnjr ysfemh()
			{
				yexnck parts = new yexnck(new yexncg(yexnkv.crgplb(yexryt.qobowp(187074), yexryu.qobowp(2646)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(186716), yexryu.qobowp(2647)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(188382), yexryu.qobowp(2648)), yexryu.qobowp(35)));
				return new yexnjr(parts, parts.vmuiql(yexndv.taluts(yexnkv.crgplb(yexryt.qobowp(187992), yexryu.qobowp(2649)))), new yexncg(yexnkv.crgplb(yexryt.qobowp(185168), yexryu.qobowp(2650)), yexryu.qobowp(35)), new yexncg(yexnkv.crgplb(yexryt.qobowp(184786), yexryu.qobowp(2651)), yexryu.qobowp(35)));
			}
		}
	}
}

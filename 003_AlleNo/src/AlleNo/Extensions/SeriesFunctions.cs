/*
 * Each of the twelve public methods passes its double sequences, unchanged and in the same order,
 * to one static method on another class and returns that method's pympit result. Nothing is
 * checked, enumerated or stored here, so null inputs, unequal lengths and repeated enumeration are
 * left to the method called. The class keeps no state.
 */
using System.Collections.Generic;
using System.Collections;

namespace AlleNo.Extensions {
    internal static class SeriesFunctions {
		public static pympit Evaluate01(IEnumerable<double> first, IEnumerable<double> second) {
			return pympiq.lyopyz(first, second);
		}

		/// <summary>
		/// Calls the same pympiq.lyopyz as Evaluate01 with the same arguments, so the two methods
		/// give the same result.
		/// </summary>
		public static pympit Evaluate02(IEnumerable<double> first, IEnumerable<double> second) {
			return pympiq.lyopyz(first, second);
		}

		public static pympit Evaluate03(IEnumerable<double> first, IEnumerable<double> second) {
			return pympir.ewmqdx(first, second);
		}

		public static pympit Evaluate04(IEnumerable<double> first, IEnumerable<double> second) {
			return pympiq.lyopys(first, second);
		}

		public static pympit Evaluate05(IEnumerable<double> first, IEnumerable<double> second) {
			return pympiw.pxesmb(first, second);
		}

		public static pympit Evaluate06(IEnumerable<double> first, IEnumerable<double> second) {
			return pympiu.nugxpd(first, second);
		}

		public static pympit Evaluate07(IEnumerable<double> first, IEnumerable<double> second) {
			return pympiv.asqhyl(first, second);
		}

		public static pympit Evaluate08(IEnumerable<double> first, IEnumerable<double> second) {
			return pympis.xnnpnq(first, second);
		}

		public static pympit Evaluate09(IEnumerable<double> first, IEnumerable<double> second) {
			return pympis.xnnpng(first, second);
		}

		public static pympit Evaluate10(IEnumerable<double> first, IEnumerable<double> second) {
			return pympis.xnnpnk(first, second);
		}

		/// <summary>
		/// Only method taking a third sequence, which becomes the third argument to pympis.xnnpnd.
		/// </summary>
		public static pympit Evaluate11(IEnumerable<double> first, IEnumerable<double> second, IEnumerable<double> third) {
			return pympis.xnnpnd(first, second, third);
		}

		public static pympit Evaluate12(IEnumerable<double> first, IEnumerable<double> second) {
			return pympiz.kkgsjy(first, second);
		}
    } // class
} // namespace

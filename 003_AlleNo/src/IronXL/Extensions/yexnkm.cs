/*
 * Keeps a two-way lookup between display names and yexnki values, filled once by the static
 * constructor, and exposes a conversion of yexnii values to yexnjr.
 */
namespace IronXL.Extensions {
    using System.Collections;

    internal sealed class yexnkm {
        private static readonly IDictionary nameToValue;
        private static readonly IDictionary valueToName;

        private yexnkm() {
        }

        /// <summary>
        /// Adds the pair in both directions. Under the IDictionary contract, a repeated name or
        /// value throws ArgumentException, which would fail the type initializer.
        /// </summary>
        private static void Register(string name, yexnii value) {
            nameToValue.Add(name, value);
            valueToName.Add(value, name);
        }

        static yexnkm() {
            nameToValue = yexndh.zkh();
            valueToName = yexndh.zkh();
            Register("General", yexnki.chqlzq);
            Register("Left", yexnki.chqlyw);
            Register("Center", yexnki.chqlzl);
            Register("Right", yexnki.chqlze);
            Register("Fill", yexnki.chqlzs);
            Register("Centered Across Selection", yexnki.chqlyy);
            Register("Justify", yexnki.chqlzo);
            Register("VerticalAlignment.Top", yexnki.chqlzk);
            Register("Bottom", yexnki.chqlzr);
            Register("Equal", yexnki.chqlzm);
        }

        /// <summary>
        /// Reads neither dictionary; the result comes only from yexnkh.xrivex.
        /// </summary>
        public static yexnjr datchr(yexnii value) {
            return yexnkh.xrivex(value);
        }
    }
}

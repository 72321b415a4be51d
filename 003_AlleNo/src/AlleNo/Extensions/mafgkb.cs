/*
 * Runs key-matched or key-and-subKey-matched operations over the collection's elements. Each
 * matched element's fattcd is set to this instance's bgunvr before that element's own method is
 * called. The collection also enumerates the values held in bgunvl for both .NET and COM callers.
 * A nested comparer orders elements by fattbl, and a static encoding can be assigned only once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace AlleNo.Extensions
{
    internal sealed partial class mafgkb : IEnumerable<mafgjw>, IDisposable
    {
        public void plkxtn(string key)
        {
            // fattcd is assigned before neqlmi, so each call runs with the element already
            // carrying bgunvr; when plkxtj yields no match, nothing happens.
            foreach (var elem in plkxtj(key)) {
                elem.fattcd = bgunvr;
                elem.neqlmi();
            }
        }

        public void plkxto(string key, mafgjm option)
        {
            foreach (var elem in plkxtj(key)) {
                elem.fattcd = bgunvr;
                var argument = option;

                elem.neqlmj(argument);
            }
        }

        public void plkxtp(string key, string subKey)
        {
            // Same steps as plkxtn, except that matching uses both key and subKey through plkxtk.
            foreach (var elem in plkxtk(key, subKey)) {
                elem.fattcd = bgunvr;
                elem.neqlmi();
            }
        }

        public void plkxtq(string key, string subKey, string value)
        {
            foreach (var elem in plkxtk(key, subKey)) {
                elem.fattcd = bgunvr;
                var argument = value;

                elem.neqlml(argument);
            }
        }

        public void plkxtr(string key, string subKey, string value, mafgjm option)
        {
            foreach (var elem in plkxtk(key, subKey)) {
                elem.fattcd = bgunvr;
                var textArgument = value;
                var optionArgument = option;

                elem.neqlmm(textArgument, optionArgument);
            }
        }

        private sealed class wuuydf
        {
            /// <summary>
            /// If never set, this is StringComparison.CurrentCulture, the enum's zero value.
            /// </summary>
            public System.StringComparison rcboib;

            internal int chmrqe(mafgjw left, mafgjw right)
            {
                // Follows string.Compare: under OrdinalIgnoreCase, fattbl values "a" and "B" give
                // a negative result.
                return string.Compare(left.fattbl, right.fattbl, rcboib);
            }
        }

        /// <summary>
        /// Gets the shared encoding, or sets it once.
        /// </summary>
        public static System.Text.Encoding bkuaox
        {
            get { return bgunxc; }
            set
            {
                // bgunxd latches on the first set, so later sets, null included, are ignored:
                // setting UTF-8 and then ASCII leaves UTF-8.
                if (!bgunxd) {
                    bgunxc = value;
                    bgunxd = true;
                }
            }
        }

        /// <summary>
        /// Returns an enumerator for the collection.
        /// </summary>
        public IEnumerator<mafgjw> GetEnumerator()
        {
            foreach (mafgjw elem in bgunvl.Values) {
                yield return elem;
            }
        }

        /// <summary>
        /// Returns an enumerator for the collection.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Returns an enumerator for the collection.
        /// </summary>
        [DispId(-4)]
        public IEnumerator plkxts()
        {
            // DispId -4 marks the COM new-enum member, so late-bound COM clients enumerate the
            // same values as GetEnumerator.
            return GetEnumerator();
        }
    }
}

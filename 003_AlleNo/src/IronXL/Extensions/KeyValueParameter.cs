/*
 * Turns one text parameter into a name and a value. Parse rejects null or empty text and splits at
 * the first separator character. The trimmed text before it becomes Name, and the text after it
 * goes to hknzbb.yulvsg for Value.
 */
using System;

namespace IronXL.Extensions
{
    internal sealed class KeyValueParameter
    {
        private string name;
        private hknzbb value;
        /// <summary>
        /// Both setters reset this to null, so text kept here never outlives a change of name or
        /// value.
        /// </summary>
        private string cachedText;
        public string Name
        {
            set
            {
                name = value;
                cachedText = null;
            }
        }
        public hknzbb Value
        {
            get => value;
            set
            {
                this.value = value;
                cachedText = null;
            }
        }
        public static KeyValueParameter Parse(string aow)
        {
            var notNull = aow != null ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1);
            if (notNull == 0)
            {
                throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("pibpmq", 62327), hkocwy.eudxrm(1068)));
            }

            var notEmpty = aow.Length != 0 ? hkocwy.eudxrm(0) : hkocwy.eudxrm(1);
            if (notEmpty == 0)
            {
                throw new ArgumentException(hknzkg.nwhvvs(hkocxb.eudxrw("pibpmq", 60575), hkocwy.eudxrm(1069)));
            }

            var e = new KeyValueParameter();
            // IndexOf finds the first occurrence, so any later separator characters stay inside
            // the value text.
            var f = aow.IndexOf((char)hkocwy.eudxrm(61));
            if (f == -1)
            {
                throw new ArgumentException(hknzkg.nwhvvs(hkocxb.eudxrw("pibpmq", 59045), hkocwy.eudxrm(1070)));
            }

            e.Name = aow.Substring(hkocwy.eudxrm(1), f).Trim();
            e.Value = hknzbb.yulvsg(aow.Substring(f + hkocwy.eudxrm(0)));
            return e;
        }
        internal KeyValueParameter()
        {
        }
    }
}

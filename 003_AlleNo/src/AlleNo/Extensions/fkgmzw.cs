/*
 * Attribute holding a relation name, a key list for this side, a key list for the other side and a
 * settable flag. It is marked obsolete with a message saying it is ignored when applied. pgxxcx
 * and pgxxcy split the stored key strings again on each read.
 */
namespace AlleNo.Extensions
{
    using System;
    using System.Collections.Generic;

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    [Obsolete("This attribute is no longer in use and will be ignored if applied.")]
    internal sealed class fkgmzw : Attribute
    {
        private readonly string name;

        private readonly string thisKey;

        private readonly string otherKey;

        private bool isForeignKey;

        public fkgmzw(string name, string thisKey, string otherKey)
        {
            this.name = name;
            this.thisKey = thisKey;
            this.otherKey = otherKey;
        }

        public string Name => name;

        public string pgxxcu => thisKey;

        public string pgxxcv => otherKey;

        public bool pgxxcw
        {
            get
            {
                return isForeignKey;
            }
            set
            {
                isForeignKey = value;
            }
        }

        public IEnumerable<string> pgxxcx => SplitKeys(pgxxcu);

        public IEnumerable<string> pgxxcy => SplitKeys(pgxxcv);

        /// <summary>
        /// Removes every occurrence of one substring from fkgozf.fmodpk, then splits on separator
        /// characters placed by fkgozg.fmodpn. A null keys throws NullReferenceException, and an
        /// empty string yields a single empty entry.
        /// </summary>
        private static string[] SplitKeys(string keys)
        {
            string trimmed = keys.Replace(fkgozf.fmodpk(967694), string.Empty);
            char[] separators = new char[AlleNo.Extensions.fkgozg.fmodpn(0)];
            separators[AlleNo.Extensions.fkgozg.fmodpn(1)] = (char)AlleNo.Extensions.fkgozg.fmodpn(1795);
            return trimmed.Split(separators);
        }
    }
}

/*
 * Wraps another aetynu license and exposes the same properties from read-only fields copied once
 * in the constructor. The exception is ylwshv, which returns a fixed string from aetyps.alufbm,
 * while the source's own ylwshv is kept and returned by qoeuoj. The copy is shallow: the Assembly
 * reference is shared, and values the source returns later are not picked up. pkcihh is an
 * unrelated static lookup that maps an integer to a negative code.
 */
using System;
using System.Reflection;

namespace AlleNo.Extensions
{
    internal class aetylz : aetynu
    {
        /// <summary>
        /// Holds the same Assembly reference the source returned, not a copy of the assembly.
        /// </summary>
        private readonly System.Reflection.Assembly _assembly;

        private readonly System.DateTime _timestamp;

        private readonly string _productName;

        private readonly string _edition;

        private readonly string _sourceProductName;

        private readonly string _address;

        private readonly string _contact;

        private readonly string _key;

        private readonly string _owner;

        private readonly string _type;

        private readonly string _notice;

        private readonly string _code;

        private readonly string _extra;

        public System.Reflection.Assembly ylwsht
        {
            get
            {
                return this._assembly;
            }
        }

        public System.DateTime ylwshu
        {
            get
            {
                return this._timestamp;
            }
        }

        /// <summary>
        /// Returns _productName, which the constructor sets from a fixed string, so this value
        /// never comes from the wrapped license.
        /// </summary>
        public string ylwshv
        {
            get
            {
                return this._productName;
            }
        }

        public string ylwsie
        {
            get
            {
                return this._edition;
            }
        }

        /// <summary>
        /// Returns the wrapped license's own ylwshv, so callers that need the source's value read
        /// it here.
        /// </summary>
        public string qoeuoj
        {
            get
            {
                return this._sourceProductName;
            }
        }

        public string ylwsid
        {
            get
            {
                return this._address;
            }
        }

        public string ylwshw
        {
            get
            {
                return this._contact;
            }
        }

        public string ylwshx
        {
            get
            {
                return this._key;
            }
        }

        public string ylwshy
        {
            get
            {
                return this._owner;
            }
        }

        public string ylwshz
        {
            get
            {
                return this._type;
            }
        }

        public string ylwsia
        {
            get
            {
                return this._notice;
            }
        }

        public string ylwsib
        {
            get
            {
                return this._code;
            }
        }

        public string ylwsic
        {
            get
            {
                return this._extra;
            }
        }

        /// <summary>
        /// source must not be null. Each of its properties is read exactly once, in the order
        /// below, and all but ylwshv are stored under the same property on this object.
        /// </summary>
        public aetylz(aetynu source)
        {
            this._assembly = source.ylwsht;
            this._key = source.ylwshx;
            this._code = source.ylwsib;
            this._address = source.ylwsid;
            this._type = source.ylwshz;
            this._owner = source.ylwshy;
            this._notice = source.ylwsia;
            this._sourceProductName = source.ylwshv;
            this._extra = source.ylwsic;
            // The only field not taken from source; the source's ylwshv went into
            // _sourceProductName above.
            this._productName = aetyps.alufbm(4493);
            this._timestamp = source.ylwshu;
            this._edition = source.ylwsie;
            this._contact = source.ylwshw;
        }
        /// <summary>
        /// Maps value by its offset from 74. For example, 84 gives offset 10 and returns -18, and
        /// 74 gives offset 0 and returns -13. Any offset not listed, including negative ones from
        /// values below 74, returns -1.
        /// </summary>
        internal static int pkcihh(int value)
        {
            int result;
            switch (value - 74)
            {
                case 10:
                    result = -18;
                    break;
                case 2:
                    result = -17;
                    break;
                case 1:
                    result = -20;
                    break;
                case 4:
                    result = -22;
                    break;
                case 8:
                    result = -24;
                    break;
                case 0:
                    result = -13;
                    break;
                case 6:
                    result = -9;
                    break;
                default:
                    result = -1;
                    break;
            }
            return result;
        }
    }
}

/*
 * Wraps one entry object that may be an hknzqd, an hknzrm or an hknzrl, and exposes a shared set
 * of properties over it. The constructor tries all three casts, so only fields whose type matches
 * the object are non-null. Each property checks the hknzqd field first, then in most cases the
 * hknzrl field, and otherwise falls back to the hknzrm field. Callers can therefore read names,
 * sizes, encodings and streams without knowing the concrete entry type.
 */
namespace IronXL.Extensions
{
    using System;
    using System.IO;
    using System.Text;
    internal sealed class hknzrn
    {
        private hknzqd archiveEntry;
        private hknzrm packageEntry;
        private hknzrl streamEntry;

        /// <summary>
        /// Casting with 'as' yields null instead of throwing on a mismatch, so a null or unrelated
        /// entry leaves all three fields null.
        /// </summary>
        public hknzrn(object entry)
        {
            archiveEntry = entry as hknzqd;
            packageEntry = entry as hknzrm;
            streamEntry = entry as hknzrl;
        }

        public hknzqd iahsaz => archiveEntry;

        public hknzrm iahsba => packageEntry;

        /// <summary>
        /// An hknzqd returns its own name and an hknzrl has no name here and throws
        /// NotSupportedException; anything else returns the hknzrm name.
        /// </summary>
        public string Name
        {
            get
            {
                if (null != archiveEntry)
                {
                    return archiveEntry.Name;
                }

                if (null != streamEntry)
                {
                    throw new NotSupportedException();
                }

                return packageEntry.Name;
            }
        }

        /// <summary>
        /// Unlike Name, this value is available for all three kinds, with an hknzrl supplying its
        /// tgeqmp.
        /// </summary>
        public string iahsbb
        {
            get
            {
                if (null != archiveEntry)
                {
                    return archiveEntry.kdqwgt;
                }

                return null != streamEntry
                    ? streamEntry.tgeqmp
                    : packageEntry.uqbawt;
            }
        }

        public hknzrg iahsbc
        {
            get
            {
                if (null != archiveEntry)
                {
                    return archiveEntry.kdqwhv;
                }

                if (null != streamEntry)
                {
                    throw new NotSupportedException();
                }

                return packageEntry.uqbawx;
            }
        }

        /// <summary>
        /// For an hknzrm entry the result comes from hkocwy.eudxrm(1) rather than from the entry
        /// itself.
        /// </summary>
        public int iahsbd
        {
            get
            {
                if (null != archiveEntry)
                {
                    return archiveEntry.xvdsuv;
                }

                if (null != streamEntry)
                {
                    throw new NotSupportedException();
                }

                return hkocwy.eudxrm(1);
            }
        }

        public hknzpj iahsbe
        {
            get
            {
                if (null != archiveEntry)
                {
                    return archiveEntry.kdqwhs;
                }

                // An hknzrl entry has no such value and reads as null.
                return null != streamEntry
                    ? null
                    : packageEntry.uqbaxo;
            }
            // Assignment has no effect for an hknzrl entry, because only the hknzqd and hknzrm
            // branches store the value.
            set
            {
                if (null != archiveEntry)
                {
                    archiveEntry.kdqwhs = value;
                }
                else if (null != packageEntry)
                {
                    packageEntry.uqbaxo = value;
                }
            }
        }

        /// <summary>
        /// Only the hknzqd field is tested here and in the next property; every other entry reads
        /// from the hknzrm field.
        /// </summary>
        public long iahsbf => null != archiveEntry ? archiveEntry.xvdswa : packageEntry.rsacmr;

        public int iahsbg => null != archiveEntry ? archiveEntry.xvdswb : packageEntry.rsacms;

        public int iahsbh
        {
            get
            {
                if (null != archiveEntry)
                {
                    return archiveEntry.xvdsuw;
                }

                return null != streamEntry
                    ? streamEntry.qcnhte
                    : packageEntry.rsacmd;
            }
        }

        public hknzpn iahsbi => null != archiveEntry
?
                archiveEntry.xvdsuy
: packageEntry.rsacme;

        public hknzrg iahsbj => null != archiveEntry
?
                archiveEntry.xvdsvj
: packageEntry.rsacmj;

        /// <summary>
        /// Returns null when the entry is an hknzrl.
        /// </summary>
        public Encoding iahsbk
        {
            get
            {
                if (null != archiveEntry)
                {
                    return archiveEntry.xvdsvo;
                }

                return null != packageEntry ? packageEntry.rsacmo : null;
            }
        }

        /// <summary>
        /// Reads static members of hknzqd or hknzrm, so the result depends only on which kind the
        /// entry is, not on the entry instance.
        /// </summary>
        public Encoding iahsbl
        {
            get
            {
                if (null != archiveEntry)
                {
                    return hknzqd.xvdswm;
                }

                return null != packageEntry ? hknzrm.rsacmq : null;
            }
        }

        public hknzrh iahsbm
        {
            get
            {
                if (null != archiveEntry)
                {
                    return archiveEntry.xvdsvp;
                }

                // With neither hknzqd nor hknzrm present, the result of hkocwy.eudxrm(1) is cast
                // to hknzrh.
                return null != packageEntry
                    ? packageEntry.rsacmp
                    : (hknzrh)hkocwy.eudxrm(1);
            }
        }

        /// <summary>
        /// The stream comes from hknzqd or hknzrl, and the hknzrm field is not consulted.
        /// </summary>
        public Stream iahsbn => null != archiveEntry ? archiveEntry.xvdswi : streamEntry.qcnhtg;
    }
}

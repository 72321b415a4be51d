/*
 * Exposes the border record of an hkobwl owner through typed properties. Each getter reads one
 * field of that record. Each setter writes that field and then, if the new value is not
 * BorderStyle.None, not zero or true, also sets a matching flag on the owner. The record is read
 * from the owner once, in the constructor. Assigning None, zero or false afterwards writes the
 * field but never clears a flag that was already set.
 */
using NPOI.SS.UserModel;

namespace IronXL.Extensions
{
    // ReSharper disable ArrangeMethodOrOperatorBody
    // ReSharper disable once InconsistentNaming
    internal sealed class hkobuk : hkoawh
    {
        private readonly hkobwl owner;
        /// <summary>
        /// Border record captured from the owner at construction; every property reads and writes
        /// this instance.
        /// </summary>
        private readonly hkocfx borders;

        public hkobuk(hkobwl source)
        {
            owner = source;
            borders = source.ncvgek;
        }
        /// <summary>
        /// Returns the captured record itself, so changes made through it show up in these
        /// properties.
        /// </summary>
        public hkocfx hkmslp()
        {
            return borders;
        }
        public BorderStyle ocxmqp
        {
            get { return borders.xihsro; }
            set
            {
                borders.xihsro = value;
                // Only a real style marks the owner: setting Thin sets ncvget, while setting None
                // leaves ncvget as it was.
                if (value != BorderStyle.None) {
                    // The flag receives whether hkocwy.eudxrm(0) differs from zero, not a fixed
                    // true.
                    owner.ncvget = hkocwy.eudxrm(0) != 0;
                }
            }
        }
        public BorderStyle ocxmqq
        {
            get { return borders.xihsrp; }
            set
            {
                borders.xihsrp = value;
                // This side marks two owner flags at once, the same pair that ocxmqv marks.
                if (value != BorderStyle.None) {
                    owner.ncvgev = hkocwy.eudxrm(0) != 0;
                    owner.ncvgeu = hkocwy.eudxrm(0) != 0;
                }
            }
        }
        public BorderStyle ocxmqr
        {
            get { return borders.xihsrl; }
            set
            {
                borders.xihsrl = value;
                if (value != BorderStyle.None) {
                    owner.ncvgeq = hkocwy.eudxrm(0) != 0;
                }
            }
        }
        public BorderStyle ocxmqs
        {
            get { return borders.xihsrm; }
            set
            {
                borders.xihsrm = value;
                if (value != BorderStyle.None) {
                    owner.ncvger = hkocwy.eudxrm(0) != 0;
                }
            }
        }
        public BorderStyle ocxmqt
        {
            get { return borders.xihsrn; }
            set
            {
                borders.xihsrn = value;
                if (value != BorderStyle.None) {
                    owner.ncvges = hkocwy.eudxrm(0) != 0;
                }
            }
        }
        public short ocxmqu
        {
            get { return borders.xihsrt; }
            set
            {
                borders.xihsrt = value;
                // A zero value skips the flag update. This short property marks the same flag as
                // the style property ocxmqp.
                if (value != 0) {
                    owner.ncvget = hkocwy.eudxrm(0) != 0;
                }
            }
        }
        public short ocxmqv
        {
            get { return borders.xihsru; }
            set
            {
                borders.xihsru = value;
                if (value != 0) {
                    // Mirrors ocxmqq, so giving this side a style or a nonzero short marks both
                    // ncvgev and ncvgeu.
                    owner.ncvgev = hkocwy.eudxrm(0) != 0;
                    owner.ncvgeu = hkocwy.eudxrm(0) != 0;
                }
            }
        }
        public short ocxmqw
        {
            get { return borders.xihsrq; }
            set
            {
                borders.xihsrq = value;
                if (value != 0) {
                    owner.ncvgeq = hkocwy.eudxrm(0) != 0;
                }
            }
        }
        public short ocxmqx
        {
            get { return borders.xihsrr; }
            set
            {
                borders.xihsrr = value;
                if (value != 0) {
                    owner.ncvger = hkocwy.eudxrm(0) != 0;
                }
            }
        }
        public short ocxmqy
        {
            get { return borders.xihsrs; }
            set
            {
                borders.xihsrs = value;
                if (value != 0) {
                    owner.ncvges = hkocwy.eudxrm(0) != 0;
                }
            }
        }
        public bool nrdequ
        {
            get { return borders.xihsrw; }
            set
            {
                borders.xihsrw = value;
                // Only true reaches the owner, so the flag is set to true. ncvgeu is also marked
                // by ocxmqq and ocxmqv.
                if (value) {
                    owner.ncvgeu = value;
                }
            }
        }
        public bool nrdeqv
        {
            get { return borders.xihsrv; }
            set
            {
                borders.xihsrv = value;
                // Same rule as nrdequ, applied to ncvgev, which is also marked by ocxmqq and
                // ocxmqv.
                if (value) {
                    owner.ncvgev = value;
                }
            }
        }
    }
}

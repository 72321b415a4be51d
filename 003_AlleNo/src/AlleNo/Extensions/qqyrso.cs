/*
 * Holds 51 bytes inline in a stack-only ref struct, next to a public int and a public bool, and
 * exposes that storage from its first byte in three ways. fnogul wraps the storage in a
 * qqyrsu<byte>, fnogum gives a raw pointer to it, and fnogun passes fnogul to qqyrsr.kmtamj.
 */
using AlleNo.Extensions;
namespace AlleNo.Extensions {
    internal unsafe ref struct qqyrso {

        #region Fields
        public int jyshvm;

        public bool jyshvn;

        /// <summary>
        /// Equals the number of byte fields, element00 through element50, which is 51.
        /// </summary>
        public const int jyshvo = 51;

        /// <summary>
        /// The byte fields are declared in order, so the default sequential layout places them one
        /// after another from element00.
        /// </summary>
        private  byte element00;

        private  byte element01;

        private  byte element02;

        private  byte element03;

        private  byte element04;

        private  byte element05;

        private  byte element06;

        private  byte element07;

        private  byte element08;

        private  byte element09;

        private  byte element10;

        private  byte element11;

        private  byte element12;

        private  byte element13;

        private  byte element14;

        private  byte element15;

        private  byte element16;

        private  byte element17;

        private  byte element18;

        private  byte element19;

        private  byte element20;

        private  byte element21;

        private  byte element22;

        private  byte element23;

        private  byte element24;

        private  byte element25;

        private  byte element26;

        private  byte element27;

        private  byte element28;

        private  byte element29;

        private  byte element30;

        private  byte element31;

        private  byte element32;

        private  byte element33;

        private  byte element34;

        private  byte element35;

        private  byte element36;

        private  byte element37;

        private  byte element38;

        private  byte element39;

        private  byte element40;

        private  byte element41;

        private  byte element42;

        private  byte element43;

        private  byte element44;

        private  byte element45;

        private  byte element46;

        private  byte element47;

        private  byte element48;

        private  byte element49;

        private  byte element50;
        #endregion

        #region Properties n Indexers
        /// <summary>
        /// Builds a new wrapper on every call from element00's address, with a length taken from
        /// qqytdz.bvtfwh(294) rather than from jyshvo.
        /// </summary>
        public qqyrsu<byte> fnogul {
            get {
                return new qqyrsu<byte>(qqyrve.wdywqc<byte>(ref element00), qqytdz.bvtfwh(294));
            }
        }

        /// <summary>
        /// Because this is a ref struct, the pointer stays valid only while this instance is alive
        /// and unmoved.
        /// </summary>
        public byte* fnogum {
            get {
                return (byte*)qqyrve.wdywqc<byte>(ref element00);
            }
        }

        /// <summary>
        /// Recomputed on every read, since it calls kmtamj again on a freshly built fnogul.
        /// </summary>
        public int fnogun {
            get {
                return qqyrsr.kmtamj<byte>(fnogul, (byte)qqytdz.bvtfwh(1));
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Calls to this method are removed from builds that do not define DEBUG.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        public void ljhdiu() {
        }
        #endregion
    }
}

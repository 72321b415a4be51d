/*
 * Holds an algorithm value, a private key and optional attributes, and converts between them and a
 * sequence form. GetInstance returns an existing PrivateKeyInfo as is, or else passes its argument
 * through maffvc.xqkirj to the private constructor. That constructor reads the sequence elements
 * in a fixed order: a checked first element, the algorithm, the key bytes and optional attributes.
 * ysefad goes the other way. It builds an array from the fields, adds tagged attributes depending
 * on whether attributes is null, and returns a maffxk.
 */
using System;
using System.Collections;
using System.IO;

namespace AlleNo.Extensions {
    internal sealed class PrivateKeyInfo : maffus {
        private readonly maffux privateKey;

        private readonly maffya algorithm;

        private readonly maffve attributes;

        public static PrivateKeyInfo GetInstance(object obj) {
            PrivateKeyInfo info = obj as PrivateKeyInfo;
            // Each test maps a condition to maflmq.lhgaqa(0) or lhgaqa(1) and then branches on
            // zero, so which branch runs depends on what those calls return.
            int isInfo = info != null ? maflmq.lhgaqa(0) : maflmq.lhgaqa(1);
            if (isInfo != 0)
                return (PrivateKeyInfo)obj;
            int isNull = obj == null ? maflmq.lhgaqa(1) : maflmq.lhgaqa(0);
            if (isNull == 0)
                return (PrivateKeyInfo)obj;
            int hasValue = obj != null ? maflmq.lhgaqa(1) : maflmq.lhgaqa(0);
            if (hasValue == 0)
                return new PrivateKeyInfo(maffvc.xqkirj(obj));
            // Reached only when none of the three checks returned.
            throw new ArgumentException(maffyx.tirrdy(maflmp.lhgapx(176039), maflmq.lhgaqa(2559)));
        }

        /// <summary>
        /// Leaves attributes null, which ysefad tests before adding the tagged element.
        /// </summary>
        public PrivateKeyInfo(maffya algorithm, maffux privateKey) : this(algorithm, privateKey, null) {
        }

        public PrivateKeyInfo(maffya algorithm, maffux privateKey, maffve attributes) {
            this.privateKey = privateKey;
            this.algorithm = algorithm;
            this.attributes = attributes;
        }

        private PrivateKeyInfo(maffvc sequence) {
            maffuy keyData = default;
            // One enumerator walks the sequence, and each MoveNext moves one element on, so
            // reordering these reads would assign the wrong elements.
            IEnumerator enumerator = sequence.GetEnumerator();
            enumerator.MoveNext();
            int versionCheck = ((maffwh)enumerator.Current).apbyjp.lcmfvt != 0 ? maflmq.lhgaqa(1) : maflmq.lhgaqa(0);
            if (versionCheck == 0)
                throw new ArgumentException(maffyx.tirrdy(maflmp.lhgapx(175970), maflmq.lhgaqa(1808)));
            enumerator.MoveNext();
            algorithm = maffya.alegad(enumerator.Current);
            // An IOException from parsing the key bytes with maffux.prtkob is rethrown as
            // ArgumentException.
            try {
                enumerator.MoveNext();
                keyData = (maffuy)enumerator.Current;
                privateKey = maffux.prtkob(keyData.opnaqa());
            } catch (IOException) {
                throw new ArgumentException(maffyx.tirrdy(maflmp.lhgapx(175353), maflmq.lhgaqa(2948)));
            }

            // Whether a further element exists decides if attributes is read; otherwise it stays
            // null.
            int hasAttributes = enumerator.MoveNext() ? maflmq.lhgaqa(1) : maflmq.lhgaqa(0);
            if (hasAttributes == 0)
                attributes = maffve.ghexku((maffvh)enumerator.Current, maflmq.lhgaqa(1) != 0);
        }

        public maffya Algorithm {
            get {
                return algorithm;
            }
        }

        public maffux PrivateKey {
            get {
                return privateKey;
            }
        }

        public override maffux ysefad() {
            maffus[] items = new maffus[maflmq.lhgaqa(6)];
            items[maflmq.lhgaqa(1)] = new maffwh(maflmq.lhgaqa(1));
            items[maflmq.lhgaqa(0)] = algorithm;
            // The key is wrapped in a maffwl before going into the array.
            items[maflmq.lhgaqa(5)] = new maffwl((maffus)privateKey);
            maffut vector = new maffut(items);
            int skipAttributes = attributes != null ? maflmq.lhgaqa(1) : maflmq.lhgaqa(0);
            if (skipAttributes == 0) {
                maffus[] tagged = new maffus[maflmq.lhgaqa(0)];
                // The attributes are wrapped in a maffwu and appended to the vector through
                // gtoybg.
                tagged[maflmq.lhgaqa(1)] = new maffwu(maflmq.lhgaqa(1) != 0, maflmq.lhgaqa(1), (maffus)attributes);
                vector.gtoybg(tagged);
            }
            return new maffxk(vector);
        }
    }
}

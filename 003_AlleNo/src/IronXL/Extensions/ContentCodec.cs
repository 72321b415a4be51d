namespace IronXL.Extensions {
    using System;

    /// <summary>
    /// Provides methods to extract bytes from content data
    /// </summary>
    internal sealed class ContentCodec : hknzdb {
        private hknzdu source;

        /// <summary>
        /// Initializes a new instance of the <see cref="ContentCodec"/> class.
        /// </summary>
        /// <param name="source">The source to be extracted.</param>
        public ContentCodec(hknzdu source) {
            this.source = source;
        }

        /// <summary>
        /// Extracts byte array and its format from the source
        /// </summary>
        /// <returns>Extracted content.</returns>
        /// <exception cref="ArgumentException">When the content type is not supported.</exception>
        public hknzda Extract() {
            string format;
            byte[] data;
            string formatName;

            if (!source.jkcqhb) {
                format = hknzkg.nwhvvs(hkocxb.eudxrw("\xF13C\xE2CA\x7EA7\x303F\xDF58", 63559), hkocwy.eudxrm(566));
                data = hknzcq.ealfxz(source).ssnhpn();
            } else {
                // Extract content
                data = ExtractBytes(source, out formatName);

                format = formatName + hknzkg.nwhvvs(hkocxb.eudxrw("\xFC9F\xC296\xA6B2", 63030), hkocwy.eudxrm(565));
            }

            // return result
            return new hknzda(format, data);
        }

        /// <summary>
        /// Extracts the bytes from the source.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="formatName">Name of the format.</param>
        /// <returns>Extracted bytes.</returns>
        /// <exception cref="ArgumentException">When the content type is not supported.</exception>
        private byte[] ExtractBytes(hknzdu source, out string formatName) {
            var content = hknzdk.muulng(source);

            var type = content.qiqwrm.xohkbe;

            if (type.Equals(hknzju.nflfge)) {
                formatName = hknzkg.nwhvvs(hkocxb.eudxrw("\xF142\xE2C7\x7EAB\x3036\xDF7D", 57974), hkocwy.eudxrm(567));
            } else if (type.Equals(hknzjz.jpxirh) || type.Equals(hknzji.ldvnsr)) {
                formatName = hknzkg.nwhvvs(hkocxb.eudxrw("\xF13C\xE2E9\x7EB2\x3034\xDF59\x7618\xEB11", 61071), hkocwy.eudxrm(568));
            } else {
                throw new ArgumentException(hknzkg.nwhvvs(hkocxb.eudxrw("\xF12E\xE2C7\x7EB1\x3034\xDF45\x761F\xEB1B\u2B7A\x0016\x1170\u9260", 59659), hkocwy.eudxrm(569)) + source.GetType().FullName);
            }

            return content.qiqwrn.ssnhpl();
        }

        /// <summary>
        /// Computes an integer value for the specified key.
        /// </summary>
        /// <param name="key">The key value.</param>
        /// <returns>The computed value.</returns>
        internal static int ComputeKey(int key) {
            int value = key;
            switch (value - (~-(-hkocwy.eudxrm(570) >> hkocwy.eudxrm(2)) << hkocwy.eudxrm(0))) {
            case 0:
                return (-(hkocwy.eudxrm(571) << hkocwy.eudxrm(4)) << hkocwy.eudxrm(5)) - hkocwy.eudxrm(572) + hkocwy.eudxrm(573);
            case 12:
                return -(hkocwy.eudxrm(574) - hkocwy.eudxrm(575)) - hkocwy.eudxrm(576) >> hkocwy.eudxrm(22);
            case 10:
                return (~hkocwy.eudxrm(577) << hkocwy.eudxrm(4) >> hkocwy.eudxrm(3)) + hkocwy.eudxrm(578);
            case 15:
                return -~hkocwy.eudxrm(579) + hkocwy.eudxrm(580);
            case 11:
                return hkocwy.eudxrm(581) - hkocwy.eudxrm(582) ^ hkocwy.eudxrm(583);
            case 7:
                return -(-hkocwy.eudxrm(584) >> hkocwy.eudxrm(0)) - hkocwy.eudxrm(585);
            case 16:
                return ~(hkocwy.eudxrm(586) ^ hkocwy.eudxrm(587)) >> hkocwy.eudxrm(3);
            case 8:
                return -(hkocwy.eudxrm(588) ^ hkocwy.eudxrm(589));
            case 13:
                return -(hkocwy.eudxrm(590) + hkocwy.eudxrm(591) - hkocwy.eudxrm(592)) ^ hkocwy.eudxrm(593);
            default:
                return ~(hkocwy.eudxrm(594) + hkocwy.eudxrm(595));
            }
        }
    }
}

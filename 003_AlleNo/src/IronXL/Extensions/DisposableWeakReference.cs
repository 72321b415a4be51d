namespace IronXL.Extensions {
    using System;

    /// <summary>
    /// Holds tracking information about a disposable object.
    /// </summary>
    internal sealed class DisposableWeakReference {
        /// <summary>
        /// UID given to the disposable so it is easier to find and identify.
        /// </summary>
        private string uid;

        /// <summary>
        /// The call stack passed from the dervied object when constructed
        /// </summary>
        private string stackTrace;

        /// <summary>
        /// The exception associated with the object.
        /// </summary>
        private Exception error;

        /// <summary>
        /// Gets or sets the UID code.
        /// </summary>
        public string Uid {
            get { return uid; }
            set { uid = value; }
        }

        /// <summary>
        /// Gets or sets the stack trace for this object.
        /// </summary>
        public string StackTrace {
            get { return stackTrace; }
            set { stackTrace = value; }
        }

        /// <summary>
        /// Gets or sets the exception associated with the object.
        /// </summary>
        public Exception Error {
            get { return error; }
            set { error = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DisposableWeakReference"/> class.
        /// </summary>
        /// <param name="uid">UID.</param>
        /// <param name="exception">The exception associated with the object.</param>
        public DisposableWeakReference(string uid, Exception exception) {
            if (uid == null) {
                throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("\xF130\xE2B9\x7EEE\x3046\xDF98\x7628\xEB8E\u2B37\u0040\x1132\u921F\x90CC\uAA47\uCA54\x3151\u0109\u8143\u932A\uA37F\uC336\u1231\xD920\u8371\u9467\uA942\uC8C8\u2937\xE9F8\uE2E5\x60D4\x2150\x90F9\u90F8\x10DE\xDC61\u8270\u91FF\uA4A8\uC97E\x928E\u8330\x71AD\x41DA\x1052\x2045\u1024\uDA4F\x9028\uCA9D\u7221\x82CC\u8266\u307E\xD940\uE981\udba5\x9840", 61765), hkocwy.eudxrm(541)));
            }

            this.uid = uid;
            this.error = exception;
        }

        /// <summary>
        /// Computes an integer value for the specified seed.
        /// </summary>
        /// <param name="seed">The seed value.</param>
        /// <returns>The computed value.</returns>
        internal static int ComputeSeed(int seed) {
            int value = seed;
            switch (value - (hkocwy.eudxrm(542) ^ hkocwy.eudxrm(543))) {
            case 0:
                return hkocwy.eudxrm(544) - hkocwy.eudxrm(545);
            case 8:
                return hkocwy.eudxrm(546) + hkocwy.eudxrm(547) - hkocwy.eudxrm(548);
            case 1:
                return ~(hkocwy.eudxrm(549) - hkocwy.eudxrm(550));
            case 6:
                return (~hkocwy.eudxrm(551) ^ hkocwy.eudxrm(552)) - hkocwy.eudxrm(553) ^ hkocwy.eudxrm(554);
            case 9:
                return (hkocwy.eudxrm(555) ^ hkocwy.eudxrm(556)) - hkocwy.eudxrm(557) + hkocwy.eudxrm(558);
            case 7:
                return ~hkocwy.eudxrm(559) + hkocwy.eudxrm(560);
            default:
                return ~((hkocwy.eudxrm(561) ^ hkocwy.eudxrm(562)) - hkocwy.eudxrm(563)) - hkocwy.eudxrm(564);
            }
        }
    }
}

/*
 * Maps an ECDSA key size, or the byte length of a decoded key, to one of five sealed parameter-set
 * classes, and uses the selected set to check a signature over a block of data. Each parameter-set
 * class builds its curve, domain, parameter bytes and encoded string once, in its constructor, and
 * then exposes them through read-only properties. The verifier follows a fixed path: it
 * Base32-decodes the key, picks a parameter set from the decoded length, builds a public key on
 * that set's curve, hashes the data and passes the hash to the verifier object.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class pymnof
    {
        /// <summary>
        /// Tests each supported ECDsaKeySize in turn and returns a newly built parameter set for
        /// the first match, so every call allocates and rebuilds the curve objects. Any other enum
        /// value, including an undefined cast integer, throws ArgumentException.
        /// </summary>
        public static pymnoe badgai(Babel.Licensing.ECDsaKeySize keySize)
        {
            if (keySize == Babel.Licensing.ECDsaKeySize.KeySize112bit)
            {
                return new pymnog();
            }
            if (keySize == Babel.Licensing.ECDsaKeySize.KeySize192bit)
            {
                return new pymnoh();
            }
            if (keySize == Babel.Licensing.ECDsaKeySize.KeySize256bit)
            {
                return new pymnoi();
            }
            if (keySize == Babel.Licensing.ECDsaKeySize.KeySize384bit)
            {
                return new pymnoj();
            }
            if (keySize == Babel.Licensing.ECDsaKeySize.KeySize521bit)
            {
                return new pymnok();
            }
            throw new ArgumentException(pymoah.vflain(pymsgz.mckicg(108484), pymsha.mckicj(1143)));
        }

        /// <summary>
        /// Picks a parameter set from the key length alone. Bounds are inclusive and tested in
        /// order, so the first range that contains the length wins. A length that falls in no range
        /// throws ArgumentException, with the length formatted into the message. A null array fails
        /// at the Length read.
        /// </summary>
        public static pymnoe badgaj(byte[] data)
        {
            int num = data.Length;
            if (num >= pymsha.mckicj(289) && num <= pymsha.mckicj(306))
            {
                return new pymnog();
            }
            if (num >= pymsha.mckicj(34) && num <= pymsha.mckicj(47))
            {
                return new pymnoh();
            }
            if (num >= pymsha.mckicj(25) && num <= pymsha.mckicj(49))
            {
                return new pymnoi();
            }
            if (num >= pymsha.mckicj(409) && num <= pymsha.mckicj(425))
            {
                return new pymnoj();
            }
            if (num >= pymsha.mckicj(702) && num <= pymsha.mckicj(693))
            {
                return new pymnok();
            }
            throw new ArgumentException(string.Format(pymoah.vflain(pymsgz.mckicg(107642), pymsha.mckicj(1144)), num));
        }

        /// <summary>
        /// Works like badgaj but reads its inclusive bounds from a different table of lookup
        /// indices, so the same length can map to a different parameter set here.
        /// </summary>
        public static pymnoe badgak(byte[] data)
        {
            int num = data.Length;
            if (num >= pymsha.mckicj(13) && num <= pymsha.mckicj(35))
            {
                return new pymnog();
            }
            if (num >= pymsha.mckicj(870) && num <= pymsha.mckicj(303))
            {
                return new pymnoh();
            }
            if (num >= pymsha.mckicj(31) && num <= pymsha.mckicj(302))
            {
                return new pymnoi();
            }
            if (num >= pymsha.mckicj(34) && num <= pymsha.mckicj(47))
            {
                return new pymnoj();
            }
            if (num >= pymsha.mckicj(49) && num <= pymsha.mckicj(330))
            {
                return new pymnok();
            }
            throw new ArgumentException(string.Format(pymoah.vflain(pymsgz.mckicg(107543), pymsha.mckicj(1145)), num));
        }
    }

    /// <summary>
    /// Holds the 112-bit parameter set. Unlike the other four classes, it assembles its curve
    /// directly from separately decoded prime and coefficient values instead of loading a prepared
    /// parameter object.
    /// </summary>
    internal sealed class pymnog : pymnoe
    {
        private byte[] parameterBytes;
        private pymnru curve;
        private pymnvf domain;
        private string encodedValue;

        /// <summary>
        /// Fixed per class, so the reported size always matches the class that the factory chose.
        /// </summary>
        public Babel.Licensing.ECDsaKeySize tjltrq => Babel.Licensing.ECDsaKeySize.KeySize112bit;
        public byte[] tjltrr => parameterBytes;
        public pymnru tjltrs => curve;
        public pymnvf tjltrt => domain;
        public string tjltru => encodedValue;

        public pymnog()
        {
            // The parameter bytes come from a value built from a decoded string and passed through
            // pymnss.ywende. The other fields do not depend on them.
            parameterBytes = pymnss.ywende(new pymnrs(pymoah.vflain(pymsgz.mckicg(107687), pymsha.mckicj(1146))));
            pymnrs prime = new pymnrs(pymoah.vflain(pymsgz.mckicg(107126), pymsha.mckicj(853)), pymsha.mckicj(36));
            pymnrs coefficientA = new pymnrs(pymoah.vflain(pymsgz.mckicg(107371), pymsha.mckicj(1150)), pymsha.mckicj(36));
            pymnrs coefficientB = new pymnrs(pymoah.vflain(pymsgz.mckicg(107280), pymsha.mckicj(887)), pymsha.mckicj(36));
            curve = new pymnrw(prime, coefficientA, coefficientB);
            // The generator is decoded as a point on the curve just built, so the curve must be
            // assigned before this line runs.
            pymnsb generator = curve.xenpqi(pymnth.pwiwrl(pymoah.vflain(pymsgz.mckicg(107200), pymsha.mckicj(1149))));
            pymnrs order = new pymnrs(pymoah.vflain(pymsgz.mckicg(107035), pymsha.mckicj(1148)), pymsha.mckicj(36));
            // This three-argument domain form takes curve, generator and order. The other classes
            // use a four-argument form filled from the loaded parameters.
            domain = new pymnvf(curve, generator, order);
            encodedValue = pymoah.vflain(pymsgz.mckicg(107952), pymsha.mckicj(1147));
        }
    }

    internal sealed class pymnoh : pymnoe
    {
        private byte[] parameterBytes;
        private pymnru curve;
        private pymnvf domain;
        private string encodedValue;

        public Babel.Licensing.ECDsaKeySize tjltrq => Babel.Licensing.ECDsaKeySize.KeySize192bit;
        public byte[] tjltrr => parameterBytes;
        public pymnru tjltrs => curve;
        public pymnvf tjltrt => domain;
        public string tjltru => encodedValue;

        public pymnoh()
        {
            parameterBytes = pymnss.ywende(new pymnrs(pymoah.vflain(pymsgz.mckicg(107461), pymsha.mckicj(1151))));
            // Loads the named parameter object once and takes curve and domain components from it,
            // so both fields refer to the same curve instance.
            pymnzd parameters = pymnzt.mtgcll(pymoah.vflain(pymsgz.mckicg(106718), pymsha.mckicj(1152)));
            curve = parameters.xgfcoq;
            domain = new pymnvf(parameters.xgfcoq, parameters.xgfcor, parameters.xgfcos, parameters.xgfcot);
            encodedValue = pymoah.vflain(pymsgz.mckicg(106682), pymsha.mckicj(991));
        }
    }

    internal sealed class pymnoi : pymnoe
    {
        private byte[] parameterBytes;
        private pymnru curve;
        private pymnvf domain;
        private string encodedValue;

        public Babel.Licensing.ECDsaKeySize tjltrq => Babel.Licensing.ECDsaKeySize.KeySize256bit;
        public byte[] tjltrr => parameterBytes;
        public pymnru tjltrs => curve;
        public pymnvf tjltrt => domain;
        public string tjltru => encodedValue;

        public pymnoi()
        {
            parameterBytes = pymnss.ywende(new pymnrs(pymoah.vflain(pymsgz.mckicg(106816), pymsha.mckicj(1153))));
            // Same pattern as the 192-bit set. Only the decoded strings and lookup indices differ.
            pymnzd parameters = pymnzt.mtgcll(pymoah.vflain(pymsgz.mckicg(110266), pymsha.mckicj(1155)));
            curve = parameters.xgfcoq;
            domain = new pymnvf(parameters.xgfcoq, parameters.xgfcor, parameters.xgfcos, parameters.xgfcot);
            encodedValue = pymoah.vflain(pymsgz.mckicg(110169), pymsha.mckicj(1154));
        }
    }

    internal sealed class pymnoj : pymnoe
    {
        private byte[] parameterBytes;
        private pymnru curve;
        private pymnvf domain;
        private string encodedValue;

        public Babel.Licensing.ECDsaKeySize tjltrq => Babel.Licensing.ECDsaKeySize.KeySize384bit;
        public byte[] tjltrr => parameterBytes;
        public pymnru tjltrs => curve;
        public pymnvf tjltrt => domain;
        public string tjltru => encodedValue;

        public pymnoj()
        {
            // This set and the 521-bit set pass an extra lookup argument when building the
            // parameter-byte value. The 112-bit set passes the same argument for its prime,
            // coefficients and order.
            parameterBytes = pymnss.ywende(new pymnrs(pymoah.vflain(pymsgz.mckicg(110246), pymsha.mckicj(1156)), pymsha.mckicj(36)));
            pymnzd parameters = pymnzt.mtgcll(pymoah.vflain(pymsgz.mckicg(109588), pymsha.mckicj(1157)));
            curve = parameters.xgfcoq;
            domain = new pymnvf(parameters.xgfcoq, parameters.xgfcor, parameters.xgfcos, parameters.xgfcot);
            encodedValue = pymoah.vflain(pymsgz.mckicg(109808), pymsha.mckicj(1158));
        }
    }

    internal sealed class pymnok : pymnoe
    {
        private byte[] parameterBytes;
        private pymnru curve;
        private pymnvf domain;
        private string encodedValue;

        public Babel.Licensing.ECDsaKeySize tjltrq => Babel.Licensing.ECDsaKeySize.KeySize521bit;
        public byte[] tjltrr => parameterBytes;
        public pymnru tjltrs => curve;
        public pymnvf tjltrt => domain;
        public string tjltru => encodedValue;

        public pymnok()
        {
            parameterBytes = pymnss.ywende(new pymnrs(pymoah.vflain(pymsgz.mckicg(109839), pymsha.mckicj(819)), pymsha.mckicj(36)));
            // Each construction loads the parameters fresh. Nothing here caches them across
            // instances.
            pymnzd parameters = pymnzt.mtgcll(pymoah.vflain(pymsgz.mckicg(112153), pymsha.mckicj(1159)));
            curve = parameters.xgfcoq;
            domain = new pymnvf(parameters.xgfcoq, parameters.xgfcor, parameters.xgfcos, parameters.xgfcot);
            encodedValue = pymoah.vflain(pymsgz.mckicg(108895), pymsha.mckicj(943));
        }
    }

    internal sealed class pymnol
    {
        /// <summary>
        /// Returns the verifier's result as a bool. A malformed key, or a decoded length that
        /// matches no range, throws instead of returning false.
        /// </summary>
        public bool ibdkft(string encodedKey, byte[] data, byte[] signature)
        {
            // One encoder instance decodes both the key and the parameter set's encoded string.
            Babel.Licensing.Base32Encoding @base = new Babel.Licensing.Base32Encoding();
            byte[] keyBytes = @base.Decode(encodedKey);
            // The decoded length decides the curve, so a key of the wrong size selects a different
            // parameter set or throws.
            pymnoe parameterSet = pymnof.badgaj(keyBytes);
            // The raw key bytes are decoded as a point on the selected curve and then paired with
            // that set's domain to form the public key.
            pymnvj publicKey = new pymnvj(parameterSet.tjltrs.xenpqi(keyBytes), parameterSet.tjltrt);
            pymnuv verifier = new pymnuv();
            verifier.willur(pymsha.mckicj(1) != 0, publicKey);
            pymnvx digest = new pymnvx();
            // Feeds the whole data array into the digest, starting from a looked-up offset and
            // running for data.Length bytes.
            digest.uyrkag(data, pymsha.mckicj(1), data.Length);
            byte[] hash = new byte[pymsha.mckicj(10)];
            // Finishes the digest into a buffer whose size comes from a lookup. The signature is
            // checked against this hash, not against the raw data.
            digest.uyrkah(hash, pymsha.mckicj(1));
            // The second argument comes from the parameter set's own encoded string, not from the
            // caller. Only the third argument is built from the supplied signature bytes.
            return verifier.willut(hash, new pymnrs(@base.Decode(parameterSet.tjltru)), new pymnrs(signature));
        }
    }
}

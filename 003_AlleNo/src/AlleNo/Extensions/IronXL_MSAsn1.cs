/*
 * Reads and writes two small ASN.1 structures: one holds a salt and an iteration count, and the
 * other holds two mafkjc values. The tag-less Encode and Decode overloads use mafjnb.mffavj as the
 * default tag. Encode frames the fields between hxezak and hxezal calls that use the same tag, and
 * writes them in the order that decoding reads them back. Decode either builds a mafkmg over a
 * whole buffer with a rule set or continues from a reader the caller supplies, and turns
 * AsnContentException into CryptographicException.
 */
namespace AlleNo.Extensions
{
    internal struct PbeParameterAsn
    {
        /// <summary>
        /// DecodeCore builds this either from rebind at the offset where the encoded bytes were
        /// found, or from the read span itself.
        /// </summary>
        internal mafkac<byte> Salt;
        internal int IterationCount;
        internal void Encode(mafjnp writer)
        {
            Encode(writer, mafjnb.mffavj);
        }
        internal void Encode(mafjnp writer, mafjnb tag)
        {
            // The same tag opens and closes the frame, and Salt must be written before
            // IterationCount because DecodeCore reads them in that order.
            writer.hxezak(new System.Nullable<mafjnb>(tag));
            writer.hxezab(Salt.qgqfbh, default(System.Nullable<mafjnb>));
            writer.hxeyzh(IterationCount, default(System.Nullable<mafjnb>));
            writer.hxezal(new System.Nullable<mafjnb>(tag));
        }
        internal static PbeParameterAsn Decode(mafkac<byte> encoded, mafjnl ruleSet)
        {
            return Decode(mafjnb.mffavj, encoded, ruleSet);
        }
        internal static PbeParameterAsn Decode(mafjnb expectedTag, mafkac<byte> encoded, mafjnl ruleSet)
        {
            try
            {
                // encoded is both the reader's source and the rebind buffer, so a salt read as a
                // span can be located inside it.
                mafkmg reader = new mafkmg(encoded.qgqfbh, ruleSet);
                PbeParameterAsn decoded;
                DecodeCore(ref reader, expectedTag, encoded, out decoded);
                reader.qmsdlg();
                return decoded;
            }
            catch (System.Formats.Asn1.AsnContentException e)
            {
                // Only AsnContentException is translated, and it is kept as the inner exception;
                // any other exception passes through unchanged.
                throw new System.Security.Cryptography.CryptographicException(mafkib.dugdit, e);
            }
        }
        /// <summary>
        /// rebind should be the buffer the caller's reader was built over, or the offset lookup in
        /// DecodeCore fails and the salt is taken from the read span instead.
        /// </summary>
        internal static void Decode(ref mafkmg reader, mafkac<byte> rebind, out PbeParameterAsn decoded)
        {
            Decode(ref reader, mafjnb.mffavj, rebind, out decoded);
        }
        internal static void Decode(ref mafkmg reader, mafjnb expectedTag, mafkac<byte> rebind, out PbeParameterAsn decoded)
        {
            try
            {
                DecodeCore(ref reader, expectedTag, rebind, out decoded);
            }
            catch (System.Formats.Asn1.AsnContentException e)
            {
                throw new System.Security.Cryptography.CryptographicException(mafkib.dugdit, e);
            }
        }
        private static void DecodeCore(ref mafkmg reader, mafjnb expectedTag, mafkac<byte> rebind, out PbeParameterAsn decoded)
        {
            // The out value is defaulted first so that its fields can be filled one at a time
            // through the out arguments below.
            decoded = default(PbeParameterAsn);
            mafkmg sequenceReader = reader.qmsdlv(new System.Nullable<mafjnb>(expectedTag));
            mafkad<byte> rebindSpan = rebind.qgqfbh;
            mafkad<byte> tmpSpan;
            int offset;
            // When qmsdls yields the salt as a span, qxssxj looks for it inside rebind; for
            // example, if it is found at offset 12, Salt becomes rebind.uopsbr(12,
            // tmpSpan.uibvuy), and otherwise wmhjof builds it from tmpSpan alone.
            if (sequenceReader.qmsdls(out tmpSpan, default(System.Nullable<mafjnb>)))
            {
                if (mafkab.qxssxj<byte>(rebindSpan, tmpSpan, out offset))
                {
                    decoded.Salt = rebind.uopsbr(offset, tmpSpan.uibvuy);
                }
                else
                {
                    decoded.Salt = tmpSpan.wmhjof();
                }
            }
            else
            {
                // Fallback when no span is returned: qmsdlt supplies the salt value.
                decoded.Salt = sequenceReader.qmsdlt(default(System.Nullable<mafjnb>));
            }
            // When qmsdln reports false, qmsdlg is called on sequenceReader here and again in the
            // final call below.
            if (!sequenceReader.qmsdln(out decoded.IterationCount, default(System.Nullable<mafjnb>)))
            {
                sequenceReader.qmsdlg();
            }
            sequenceReader.qmsdlg();
        }
    }
    internal partial struct Pbes2ParamsAsn
    {
        /// <summary>
        /// Encode writes this before EncryptionScheme, and each value encodes itself through
        /// gxhbow.
        /// </summary>
        internal mafkjc KeyDerivationFunc;
        internal mafkjc EncryptionScheme;
        internal void Encode(mafjnp writer)
        {
            Encode(writer, mafjnb.mffavj);
        }
        internal void Encode(mafjnp writer, mafjnb tag)
        {
            writer.hxezak(new System.Nullable<mafjnb>(tag));
            KeyDerivationFunc.gxhbow(writer);
            EncryptionScheme.gxhbow(writer);
            writer.hxezal(new System.Nullable<mafjnb>(tag));
        }
        /// <summary>
        /// Whole-buffer decoding goes through ylteeq, while the reader-based overload below goes
        /// through ylteet.
        /// </summary>
        internal static Pbes2ParamsAsn Decode(mafkac<byte> encoded, mafjnl ruleSet)
        {
            return ylteeq(mafjnb.mffavj, encoded, ruleSet);
        }
        internal static void Decode(ref mafkmg reader, mafkac<byte> rebind, out Pbes2ParamsAsn decoded)
        {
            Decode(ref reader, mafjnb.mffavj, rebind, out decoded);
        }
        internal static void Decode(ref mafkmg reader, mafjnb expectedTag, mafkac<byte> rebind, out Pbes2ParamsAsn decoded)
        {
            try
            {
                ylteet(ref reader, expectedTag, rebind, out decoded);
            }
            catch (System.Formats.Asn1.AsnContentException e)
            {
                throw new System.Security.Cryptography.CryptographicException(mafkib.dugdit, e);
            }
        }
    }
}

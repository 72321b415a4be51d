/*
 * Decodes a structure holding a salt, an iteration count, an optional key length and a mafkjc
 * value, along with the two-way choice the salt comes from. Pbkdf2ParamsAsn.DecodeCore reads the
 * fields in order from a nested reader and hands the salt to Pbkdf2SaltChoiceAsn. It peeks tags
 * with qmsdlh to tell whether the optional trailing fields are present. Pbkdf2SaltChoiceAsn keeps
 * one of its two nullable fields set: Encode throws when zero or two are set, and Decode fills one
 * according to the peeked tag.
 */
namespace AlleNo.Extensions
{
    internal partial struct Pbkdf2ParamsAsn
    {
        internal Pbkdf2SaltChoiceAsn Salt;
        internal int IterationCount;
        /// <summary>
        /// Stays null unless a value tagged mafjnb.mffavb follows the iteration count and qmsdln
        /// succeeds in reading it.
        /// </summary>
        internal System.Nullable<int> KeyLength;
        /// <summary>
        /// Always assigned on decode: it is read from the input when its tag is present, and
        /// otherwise from onjwys.
        /// </summary>
        internal mafkjc Prf;
        internal void Encode(mafjnp writer)
        {
            // Encoding goes through fmuyug with mffavj as the default tag.
            fmuyug(writer, mafjnb.mffavj);
        }
        internal static Pbkdf2ParamsAsn Decode(mafkac<byte> encoded, mafjnl ruleSet)
        {
            return Decode(mafjnb.mffavj, encoded, ruleSet);
        }
        internal static Pbkdf2ParamsAsn Decode(mafjnb expectedTag, mafkac<byte> encoded, mafjnl ruleSet)
        {
            try
            {
                // encoded is both the reader's source and rebind, so the salt choice can locate
                // its bytes inside it.
                mafkmg reader = new mafkmg(encoded.qgqfbh, ruleSet);
                Pbkdf2ParamsAsn decoded;
                DecodeCore(ref reader, expectedTag, encoded, out decoded);
                reader.qmsdlg();
                return decoded;
            }
            catch (System.Formats.Asn1.AsnContentException e)
            {
                throw new System.Security.Cryptography.CryptographicException(mafkib.dugdit, e);
            }
        }
        internal static void Decode(ref mafkmg reader, mafkac<byte> rebind, out Pbkdf2ParamsAsn decoded)
        {
            Decode(ref reader, mafjnb.mffavj, rebind, out decoded);
        }
        internal static void Decode(ref mafkmg reader, mafjnb expectedTag, mafkac<byte> rebind, out Pbkdf2ParamsAsn decoded)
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
        private static void DecodeCore(ref mafkmg reader, mafjnb expectedTag, mafkac<byte> rebind, out Pbkdf2ParamsAsn decoded)
        {
            // The out value is defaulted first so that Salt, IterationCount and Prf can be filled
            // through out arguments and KeyLength starts as null.
            decoded = default(Pbkdf2ParamsAsn);
            mafkmg sequenceReader = reader.qmsdlv(new System.Nullable<mafjnb>(expectedTag));
            // No tag is passed for the salt, because Pbkdf2SaltChoiceAsn picks its alternative
            // from whichever tag comes next.
            Pbkdf2SaltChoiceAsn.Decode(ref sequenceReader, rebind, out decoded.Salt);
            if (!sequenceReader.qmsdln(out decoded.IterationCount, default(System.Nullable<mafjnb>)))
            {
                sequenceReader.qmsdlg();
            }
            // gthltl is checked before peeking, so a sequence that ends after the iteration count
            // leaves KeyLength null and uses the default Prf.
            if (sequenceReader.gthltl)
            {
                mafjnb tag = sequenceReader.qmsdlh();
                // A different tag is only peeked and not consumed here, so it is left for the Prf
                // check below.
                if (tag.syihzd(mafjnb.mffavb))
                {
                    int keyLength;
                    if (sequenceReader.qmsdln(out keyLength, default(System.Nullable<mafjnb>)))
                    {
                        decoded.KeyLength = new System.Nullable<int>(keyLength);
                    }
                    else
                    {
                        sequenceReader.qmsdlg();
                    }
                }
            }
            // Because of the &&, qmsdlh is never called once gthltl is false.
            if (sequenceReader.gthltl && sequenceReader.qmsdlh().syihzd(mafjnb.mffavj))
            {
                mafkjc.gxhbpa(ref sequenceReader, rebind, out decoded.Prf);
            }
            else
            {
                // Without a Prf in the input, a separate DER reader over onjwys supplies it, and
                // sequenceReader is not advanced.
                mafkmg defaultReader = new mafkmg(onjwys, mafjnl.DER);
                mafkjc.gxhbpa(ref defaultReader, rebind, out decoded.Prf);
            }
            sequenceReader.qmsdlg();
        }
    }
    internal struct Pbkdf2SaltChoiceAsn
    {
        /// <summary>
        /// Only one of Specified and OtherSource may hold a value, and Encode throws otherwise.
        /// </summary>
        internal System.Nullable<mafkac<byte>> Specified;
        internal System.Nullable<mafkjc> OtherSource;
        internal void Encode(mafjnp writer)
        {
            // wroteValue tracks whether an alternative has been written: with both set, the second
            // check throws after Specified has already gone to writer, and with neither set, the
            // last check throws.
            bool wroteValue = false;
            if (Specified.HasValue)
            {
                if (wroteValue)
                {
                    throw new System.Security.Cryptography.CryptographicException();
                }
                writer.hxezab(Specified.Value.qgqfbh, default(System.Nullable<mafjnb>));
                wroteValue = true;
            }
            if (OtherSource.HasValue)
            {
                if (wroteValue)
                {
                    throw new System.Security.Cryptography.CryptographicException();
                }
                OtherSource.Value.gxhbow(writer);
                wroteValue = true;
            }
            if (!wroteValue)
            {
                throw new System.Security.Cryptography.CryptographicException();
            }
        }
        /// <summary>
        /// Takes no expected tag, because the choice is resolved from the tag that comes next in
        /// reader.
        /// </summary>
        internal static void Decode(ref mafkmg reader, mafkac<byte> rebind, out Pbkdf2SaltChoiceAsn decoded)
        {
            try
            {
                DecodeCore(ref reader, rebind, out decoded);
            }
            catch (System.Formats.Asn1.AsnContentException e)
            {
                throw new System.Security.Cryptography.CryptographicException(mafkib.dugdit, e);
            }
        }
        private static void DecodeCore(ref mafkmg reader, mafkac<byte> rebind, out Pbkdf2SaltChoiceAsn decoded)
        {
            decoded = default(Pbkdf2SaltChoiceAsn);
            // The tag is only peeked here, and the chosen branch reads the value itself.
            mafjnb tag = reader.qmsdlh();
            mafkad<byte> rebindSpan = rebind.qgqfbh;
            // mffave selects Specified, which is read the same way as PbeParameterAsn's salt: from
            // rebind when qxssxj locates the span, otherwise from tmpSpan or from qmsdlt.
            if (tag.syihzd(mafjnb.mffave))
            {
                mafkad<byte> tmpSpan;
                int offset;
                if (reader.qmsdls(out tmpSpan, default(System.Nullable<mafjnb>)))
                {
                    if (mafkab.qxssxj<byte>(rebindSpan, tmpSpan, out offset))
                    {
                        decoded.Specified = new System.Nullable<mafkac<byte>>(rebind.uopsbr(offset, tmpSpan.uibvuy));
                    }
                    else
                    {
                        decoded.Specified = new System.Nullable<mafkac<byte>>(tmpSpan.wmhjof());
                    }
                    return;
                }
                decoded.Specified = new System.Nullable<mafkac<byte>>(reader.qmsdlt(default(System.Nullable<mafjnb>)));
                return;
            }
            // mffavj selects OtherSource, which gxhbpa decodes from the same reader.
            if (tag.syihzd(mafjnb.mffavj))
            {
                mafkjc otherSource;
                mafkjc.gxhbpa(ref reader, rebind, out otherSource);
                decoded.OtherSource = new System.Nullable<mafkjc>(otherSource);
                return;
            }
            // Any other tag ends decoding here; this exception is raised with no arguments and
            // reaches the caller unwrapped, because Decode translates only AsnContentException.
            throw new System.Security.Cryptography.CryptographicException();
        }
    }
}

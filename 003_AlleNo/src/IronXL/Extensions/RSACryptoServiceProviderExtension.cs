/*
 * Holds an RSA key pair as BouncyCastle parameters and converts it between .NET RSA objects,
 * base64 or DER key bytes, PEM text, key files and the length-prefixed binary or XML form used by
 * ISerializable. Each import path replaces the shared _KeyPair and resets _KeySize, while signing,
 * ToRsa and most exports read _KeyPair and throw InvalidOperationException when the half they need
 * is missing. A key built from a size alone holds no pair until GenerateKeyPair runs.
 * Serialization writes only the public half, so a serialize-then-deserialize round trip drops the
 * private key.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Xml;

namespace IronXL.Extensions
{
    internal sealed class RsaKey : IRsaKey, ISerializable, ISignatureKey, IKey, IKeyExport
    {
        /// <summary>
        /// Bit length of the modulus. It is taken from the modulus on byte or KeyPair import, or
        /// from rsa.KeySize in ImportRsa, and it is the size GenerateKeyPair asks for.
        /// </summary>
        private int _KeySize;
        /// <summary>
        /// Null until a key is generated or imported. For a public-only key, PrivateKey inside it
        /// is null.
        /// </summary>
        private KeyPair _KeyPair;
        /// <summary>
        /// When false, the binary form writes a zero length and the XML form writes no element.
        /// </summary>
        private bool _SerializePublicKey;

        public bool IsAsymmetric
        {
            get { return true; }
        }

        /// <summary>
        /// 密钥强度(比特长度)。
        /// </summary>
        public int RsaKeySize
        {
            get
            {
                return _KeySize;
            }
            set
            {
                if (value < 0) { throw new ArgumentOutOfRangeException(nameof(value), "值必须大于且等于512 | Value must greater than or equal to 512."); }
                // The new size only affects the next GenerateKeyPair call and leaves any key
                // already held unchanged.
                _KeySize = value;
            }
        }

        /// <summary>
        /// 序列化时是否写入公钥。
        /// </summary>
        public bool SerializePublicKey
        {
            get
            {
                return _SerializePublicKey;
            }
            set
            {
                _SerializePublicKey = value;
            }
        }

        /// <summary>
        /// 获取是否包含公钥。
        /// </summary>
        public bool HasPublicKey
        {
            get
            {
                // With no pair yet this reports false instead of throwing.
                return _KeyPair == null ? default(bool) : _KeyPair.PublicKey != null;
            }
        }

        /// <summary>
        /// 获取是否包含私钥。
        /// </summary>
        public bool HasPrivateKey
        {
            get
            {
                return _KeyPair == null ? default(bool) : _KeyPair.PrivateKey != null;
            }
        }

        /// <summary>
        /// 密钥的DER编码字节流(用于兼容其他语言)。
        /// </summary>
        public byte[] Key
        {
            get
            {
                // Returns the PKCS#1 private key bytes when a private half exists, otherwise
                // SubjectPublicKeyInfo DER.
                return ExportKey();
            }
            set
            {
                if (value == null) { throw new ArgumentNullException(nameof(value), "必须包含密钥字节流。 | Require the key bytes."); }
                try
                {
                    ImportKey(value);
                }
                catch (Exception)
                {
                    // Every parse failure is rethrown as ArgumentException, and the original
                    // exception is not attached.
                    throw new ArgumentException("密钥无效。 | Invalid key.");
                }
            }
        }

        /// <summary>
        /// RSA密钥。
        /// </summary>
        public RSA Rsa
        {
            get
            {
                // Each read builds a new RSA object from the current parameters.
                return ToRsa();
            }
            set
            {
                if (value == null) { throw new ArgumentNullException(nameof(value), "必须包含RSA密钥。 | Require the RSA key."); }
                ImportRsa(value);
            }
        }
   public static RsaKey FromBase64Key(string key)
   {
    RsaKey rk = new RsaKey();
    // ImportKey replaces the pair and the size that the default constructor set up.
    rk.ImportKey(key);
    return rk;
   }
   public static RsaKey FromPublicKeyBlob(byte[] blob)
   {
    if (blob == null) throw new ArgumentNullException("blob", "Require key bytes.");
    PublicKeyBlob kp = new PublicKeyBlob(blob);
    // Sign value 1 reads the blob's modulus and exponent as positive big-endian magnitudes.
    return new RsaKey(new KeyPair(new RsaKeyParameters(false, new BigInteger(1, kp.Modulus), new BigInteger(1, kp.Exponent))));
   }
   public static RsaKey FromKeyFile(byte[] keyFile, string password = null)
   {
    if (keyFile == null) throw new ArgumentNullException("keyFile", "Require key bytes.");
    return new RsaKey(KeyFileReader.Read(keyFile, password).GetKeyPair());
   }
   public RsaKey(RSA rsa)
   {
    ImportRsa(rsa);
   }
   public RsaKey(RSA rsa, bool serializePublicKey)
   {
    ImportRsa(rsa);
    // The single-argument RSA constructor leaves SerializePublicKey false, so this overload is the
    // one that can turn public-key serialization on.
    SerializePublicKey = serializePublicKey;
   }
   public RsaKey(int KeySize)
   {
    if (KeySize < 0) throw new ArgumentOutOfRangeException("KeySize", "值必须大于且等于512(Value must greater than or equal to 512.)");
    // No key exists yet, so GenerateKeyPair must run before Sign, export or ToRsa.
    _KeySize = KeySize;
    SerializePublicKey = true;
   }
   public RsaKey()
    : this(NumberTable.Get(1007))
   {
   }
   internal RsaKey(KeyPair rkp)
   {
    if (rkp == null) throw new ArgumentNullException(nameof(rkp));
    _KeyPair = rkp;
    // Size comes from the modulus bit length, for example 2048 for a 2048-bit modulus.
    _KeySize = rkp.GetKeySize();
   }
   #region RSA
   public string Xml
   {
    get { return "RSA key pair."; }
   }
   public void GenerateKeyPair()
   {
    RsaKeyGenerationParameters parameters;
    RsaKeyPairGenerator generator = new RsaKeyPairGenerator();

    // The public exponent and prime certainty are read from NumberTable, and _KeySize sets the
    // modulus size.
    parameters = new RsaKeyGenerationParameters(BigInteger.ValueOf(NumberTable.Get(4)), new SecureRandom(), _KeySize, NumberTable.Get(443));
    generator.Init(parameters);

    // Replaces any pair already held. _KeySize is kept because it already drove the generation.
    _KeyPair = new KeyPair(generator.GenerateKeyPair());
   }
   public byte[] Sign(byte[] data)
   {
    if (data == null) throw new ArgumentNullException("data", "Required encrypted data.");
    if (_KeyPair == null || _KeyPair.PrivateKey == null) throw new InvalidOperationException("Require the private key.");
    var signer = new RsaDigestSigner(new HashDigest());
    // The signer digests the data with HashDigest and then applies the private-key operation.
    signer.Init(true, _KeyPair.PrivateKey);
    signer.BlockUpdate(data, 0, data.Length);
    return signer.GenerateSignature();
   }
   public bool Verify(byte[] value, byte[] signData)
   {
    if (value == null) throw new ArgumentNullException("value", "Required original data.");
    if (signData == null) throw new ArgumentNullException("signData", "Required signed data.");
    if (_KeyPair == null || _KeyPair.PublicKey == null) throw new InvalidOperationException("Require the public key.");
    var signer = new RsaDigestSigner(new HashDigest());
    signer.Init(false, _KeyPair.PublicKey);
    signer.BlockUpdate(value, 0, value.Length);
    // A mismatch returns false instead of throwing.
    return signer.VerifySignature(signData);
   }
   #endregion RSA
   #region ISerializable
   void ISerializable.GetObjectData(object info)
   {
    // Dispatches on the runtime type. An object that is neither writer is silently ignored.
    BinaryWriter bw = info as BinaryWriter;
    if (bw != null)
    {
     this.GetObjectData(bw);
    }
    else
    {
     XmlWriter xw = info as XmlWriter;
     if (xw != null) this.GetObjectData(xw);
    }
   }
   /// <summary>
   /// 将RSA公钥以字节流写入BinaryWriter。
   /// </summary>
   /// <param name="bw"></param>
   private void GetObjectData(BinaryWriter bw)
   {
    if (SerializePublicKey)
    {
     byte[] key = ExportKeyBytes(true);
     // Writes an Int32 length prefix followed by the bytes, the same order
     // SetObjectData(BinaryReader) reads them.
     bw.Write(key.Length);
     bw.Write(key);
    }
    else
    {
     // A zero length tells the reader to return and leave its key unchanged.
     bw.Write(0);
    }
   }
   /// <summary>
   /// 将RSA公钥写入XmlWriter。
   /// </summary>
   /// <param name="xw"></param>
   private void GetObjectData(XmlWriter xw)
   {
    if (SerializePublicKey)
    {
     byte[] key = ExportKeyBytes(true);
     // The element holds base64 SubjectPublicKeyInfo, which SetObjectData(XmlReader) feeds to
     // ImportPublicKey.
     xw.WriteElementString("Key", Convert.ToBase64String(key));
    }
   }
   void ISerializable.SetObjectData(object info)
   {
    XmlReader xr = info as XmlReader;
    if (xr != null)
    {
     this.SetObjectData(xr);
    }
    else
    {
     BinaryReader br = info as BinaryReader;
     if (br != null) this.SetObjectData(br);
    }
   }
   public void WriteKeyToFile(string file, bool publicOnly)
   {
    if (file == null)
     throw new ArgumentNullException("file");
    if (file.Length == 0)
     throw new ArgumentException("file", "file路径不能为空(File can not be empty.)");
    StreamWriter sw = new StreamWriter(file);
    try
    {
     WriteKeyToTextWriter(sw, publicOnly);
    }
    finally
    {
     // Disposing flushes and closes the file even when writing throws.
     if (sw != null)
      ((IDisposable)sw).Dispose();
    }
   }

   public void WriteKeyToStream(System.IO.Stream xml, bool publicOnly)
   {
    if (xml == null)
     throw new ArgumentNullException("xml");
    // Disposing the StreamWriter also closes the caller's stream.
    using (StreamWriter sw = new StreamWriter(xml))
    {
     WriteKeyToTextWriter(sw, publicOnly);
    }
   }
   /// <summary>
   /// 将密钥写入TextWriter。
   /// </summary>
   /// <param name="writer">TextWriter。</param>
   /// <param name="publicOnly">仅公钥。</param>
   private void WriteKeyToTextWriter(TextWriter writer, bool publicOnly)
   {
    PemWriter pw = new PemWriter(writer);
    // Writes the private key as PEM when publicOnly is false, otherwise the public key.
    if (!publicOnly)
     pw.WriteObject(new MiscPemGenerator(_KeyPair.PrivateKey));
    else
     pw.WriteObject(new MiscPemGenerator(_KeyPair.PublicKey));
   }

   public string ExportKey(bool publicOnly)
   {
    // With publicOnly false this yields PKCS#1 private key bytes, which ImportKey accepts back.
    return Convert.ToBase64String(ExportKeyBytes(publicOnly));
   }
   public void ImportKey(string key)
   {
    if (key == null) throw new ArgumentNullException(StringDecoder.Decode(StringTable.Get(93311), NumberTable.Get(1275)));
    try
    {
     byte[] bytes = Convert.FromBase64String(key);
     ImportKey(bytes);
    }
    catch (Exception)
    {
     // Both bad base64 and an unparseable key end up as the same InvalidOperationException.
     throw new InvalidOperationException(StringDecoder.Decode(StringTable.Get(93192), NumberTable.Get(1276)));
    }
   }
   public void ImportRsa(RSA rsa)
   {
    if (rsa == null) throw new ArgumentNullException(StringDecoder.Decode(StringTable.Get(93243), NumberTable.Get(1277)));
    try
    {
     // Extracting the full pair fails with CryptographicException when rsa exposes no private
     // parameters. The fallback then keeps only the public half.
     _KeyPair = new KeyPair(DotNetUtilities.GetRsaKeyPair(rsa));
    }
    catch (CryptographicException)
    {
     _KeyPair = new KeyPair(DotNetUtilities.GetRsaPublicKey(rsa));
    }
    // Size is taken from the .NET object here instead of from the modulus.
    _KeySize = rsa.KeySize;
   }
   public RSA ToRsa()
   {
    EnsureKey();
    // The private half is preferred so that the resulting RSA object can also sign.
    if (_KeyPair.PrivateKey != null)
     return DotNetUtilities.ToRsa(_KeyPair.PrivateKey);
    return DotNetUtilities.ToRsa(_KeyPair.PublicKey);
   }
   public static RsaKey FromKeyFile(string keyFile, string password = null)
   {
    if (keyFile == null) throw new ArgumentNullException(StringDecoder.Decode(StringTable.Get(91085), NumberTable.Get(1278)));
    return new RsaKey(KeyFileReader.Read(keyFile, password).GetKeyPair());
   }
   public static RsaKey TryFromKeyFile(string keyFile)
   {
    if (keyFile == null) throw new ArgumentNullException(StringDecoder.Decode(StringTable.Get(91099), NumberTable.Get(1012)));
    KeyFileReader reader = KeyFileReader.Read(keyFile, null, null);
    // An unreadable file gives null here instead of an exception.
    if (reader == null)
     return null;
    return new RsaKey(reader.GetKeyPair());
   }
   private void ImportKey(byte[] key)
   {
    try
    {
     // The private form is tried first. Any failure falls through to the public parse, and an
     // exception from that parse reaches the caller.
     ImportPrivateKey(key);
    }
    catch (Exception)
    {
     ImportPublicKey(key);
    }
   }
   private void ImportPublicKey(byte[] key)
   {
    RsaKeyParameters publicKey = (RsaKeyParameters)PublicKeyFactory.CreateKey(key);
    _KeyPair = new KeyPair(publicKey);
    _KeySize = _KeyPair.GetKeySize();
   }
   private void ImportPrivateKey(byte[] key)
   {
    // Expects a DER sequence laid out as a PKCS#1 RSAPrivateKey, with its element count checked
    // against a table value.
    Asn1Sequence sequence = (Asn1Sequence)Asn1Object.FromByteArray(key);
    if (sequence.Count != NumberTable.Get(29))
     throw new InvalidOperationException(StringDecoder.Decode(StringTable.Get(91135), NumberTable.Get(1279)));
    RsaPrivateKeyStructure structure = new RsaPrivateKeyStructure(sequence);
    // The public half is rebuilt from the modulus and public exponent stored in the private
    // structure.
    AsymmetricKeyParameter publicKey = new RsaKeyParameters(false, structure.Modulus, structure.PublicExponent);
    AsymmetricKeyParameter privateKey = new RsaPrivateCrtKeyParameters(structure.Modulus, structure.PublicExponent, structure.PrivateExponent, structure.Prime1, structure.Prime2, structure.Exponent1, structure.Exponent2, structure.Coefficient);
    _KeyPair = new KeyPair(new AsymmetricCipherKeyPair(publicKey, privateKey));
    _KeySize = _KeyPair.GetKeySize();
   }
   private void EnsureKey()
   {
    // Only the public half is checked. Callers that need the private half test it themselves.
    if (_KeyPair == null || _KeyPair.PublicKey == null)
     throw new InvalidOperationException(StringDecoder.Decode(StringTable.Get(91041), NumberTable.Get(1282)));
   }
   private byte[] ExportKeyBytes(bool publicOnly)
   {
    EnsureKey();
    if (publicOnly)
     return SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(_KeyPair.PublicKey).GetDerEncoded();
    if (_KeyPair.PrivateKey == null)
     throw new InvalidOperationException(StringDecoder.Decode(StringTable.Get(90947), NumberTable.Get(1283)));
    // A PrivateKeyInfo is built, but only its inner octets are returned, giving the PKCS#1 form
    // that ImportPrivateKey parses.
    return PrivateKeyInfoFactory.CreatePrivateKeyInfo(_KeyPair.PrivateKey).PrivateKeyData.GetOctets();
   }
   private byte[] ExportKey()
   {
    EnsureKey();
    if (_KeyPair.PrivateKey == null)
     return SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(_KeyPair.PublicKey).GetDerEncoded();
    return PrivateKeyInfoFactory.CreatePrivateKeyInfo(_KeyPair.PrivateKey).PrivateKeyData.GetOctets();
   }
   private void SetObjectData(XmlReader xr)
   {
    while (xr.Read())
    {
     // Every Key element is imported, so with several elements the last one wins.
     if (xr.NodeType == System.Xml.XmlNodeType.Element && xr.Name == "Key")
     {
      byte[] info = Convert.FromBase64String(xr.ReadElementContentAsString());
      ImportPublicKey(info);
     }
    }
   }
   private void SetObjectData(BinaryReader br)
   {
    int keyLength;
    byte[] key;
    // Reads the Int32 prefix written by GetObjectData(BinaryWriter). A zero or negative value
    // returns early without touching the key.
    keyLength = br.ReadInt32();
    if (keyLength > 0)
    {
     key = br.ReadBytes(keyLength);
    }
    else
    {
     return;
    }
    ImportPublicKey(key);
   }
   #endregion ISerializable

   /// <summary>
   /// Pairs the public and private parameters. PrivateKey stays null when only the public key is
   /// known.
   /// </summary>
   internal sealed class KeyPair
   {
    public RsaKeyParameters PublicKey;
    public RsaPrivateCrtKeyParameters PrivateKey;

    public KeyPair(AsymmetricCipherKeyPair pair)
    {
     PublicKey = (RsaKeyParameters)pair.Public;
     // The cast requires pair.Private to be CRT parameters, or null for a public-only pair.
     PrivateKey = (RsaPrivateCrtKeyParameters)pair.Private;
    }

    public KeyPair(RsaPrivateCrtKeyParameters privateKey)
    {
     // The public half is derived from the private key's modulus and public exponent.
     PublicKey = new RsaKeyParameters(false, privateKey.Modulus, privateKey.PublicExponent);
     PrivateKey = privateKey;
    }

    public KeyPair(RsaKeyParameters publicKey)
    {
     PublicKey = publicKey;
    }

    public int GetKeySize()
    {
     BigInteger modulus = null;
     // Both halves share one modulus. The private one is read first only because it is checked
     // first.
     if (PrivateKey != null)
      modulus = PrivateKey.Modulus;
     else if (PublicKey != null)
      modulus = PublicKey.Modulus;
     // BitLength gives the key size, for example 1024 for a 1024-bit modulus.
     return modulus.BitLength;
    }
   }
  }
}

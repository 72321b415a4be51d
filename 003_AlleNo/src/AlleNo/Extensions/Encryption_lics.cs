/*
 * Parses and rebuilds license header text, and wraps a block cipher for byte and string
 * encryption. LicenseHeader.Parse splits text at a separator character into a trimmed name and a
 * remainder, which it hands to LicenseFields.Parse. That method splits on the same character code,
 * takes the first part as the name and reads the other parts as key/value pairs into Value,
 * Detail, Extra and two flags. LicenseFields.Text rebuilds a string from those members and caches
 * it until a setter clears the cache. SymmetricCipher turns strings into UTF-8 bytes, runs them
 * through nmdnma or Process, and returns raw bytes, Base64 or an IEncoding result.
 */
using System;
using System.Text;
using Babel.Licensing;

namespace AlleNo.Extensions
{
	internal sealed class LicenseHeader
	{
		private string nameText;

		private LicenseFields fields;

		private string cachedText;

		/// <summary>
		/// Write-only; like the Fields setter, it clears cachedText on every assignment.
		/// </summary>
		public string Name {
			set {
				nameText = value;
				cachedText = null;
			}
		}

		public LicenseFields Fields {
			get {
				return fields;
			}
			set {
				fields = value;
				cachedText = null;
			}
		}

		/// <summary>
		/// Throws ArgumentNullException on null, and ArgumentException on empty text or when the
		/// separator character is absent. Exceptions from LicenseFields.Parse propagate unchanged.
		/// </summary>
		public static LicenseHeader Parse(string text)
		{
			if (text == null) {
				throw new ArgumentNullException(fkgjxv.ueyice(fkgozf.fmodpk(79418), fkgozg.fmodpn(1866)));
			}
			if (text.Length == 0) {
				throw new ArgumentException(fkgjxv.ueyice(fkgozf.fmodpk(79482), fkgozg.fmodpn(1932)));
			}
			LicenseHeader header = new LicenseHeader();
			int separatorIndex = text.IndexOf((char)fkgozg.fmodpn(1795));
			if (separatorIndex == -1) {
				throw new ArgumentException(fkgjxv.ueyice(fkgozf.fmodpk(79355), fkgozg.fmodpn(1933)));
			}
			// The name is the Substring bounded by separatorIndex, trimmed; the text from the
			// separator offset onward becomes the fields.
			header.Name = text.Substring(fkgozg.fmodpn(1), separatorIndex).Trim();
			header.Fields = LicenseFields.Parse(text.Substring(separatorIndex + fkgozg.fmodpn(0)));
			return header;
		}

		/// <summary>
		/// Internal, so code outside the assembly gets instances only through Parse.
		/// </summary>
		internal LicenseHeader()
		{
		}
	}

	internal sealed class LicenseFields
	{
		private string nameText;

		private string detailText;

		private string valueText;

		private string extraText;

		/// <summary>
		/// Holds the last string built by Text; null means it must be rebuilt.
		/// </summary>
		private string cachedText;

		private bool firstFlag;

		private bool secondFlag;

		public string Name {
			get {
				return nameText;
			}
			set {
				nameText = value;
				cachedText = null;
			}
		}

		public string Detail {
			get {
				return detailText;
			}
			set {
				detailText = value;
				cachedText = null;
			}
		}

		public string Value {
			get {
				return valueText;
			}
			set {
				valueText = value;
				cachedText = null;
			}
		}

		public string Extra {
			get {
				return extraText;
			}
			set {
				extraText = value;
				cachedText = null;
			}
		}

		public bool FirstFlag {
			set {
				firstFlag = value;
				cachedText = null;
			}
		}

		public bool SecondFlag {
			set {
				secondFlag = value;
				cachedText = null;
			}
		}

		/// <summary>
		/// On a cache miss, appends the name and then each optional part behind the same leading
		/// string plus a part-specific label, followed by the flag markers. Value is skipped when
		/// null or empty, while Detail and Extra are written whenever non-null, with a fixed
		/// replacement when empty. With only the name set, the result is just the name; a null name
		/// contributes nothing, giving an empty string that is still cached.
		/// </summary>
		public string Text {
			get {
				if (cachedText != null) {
					return cachedText;
				}
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append(nameText);
				if (!string.IsNullOrEmpty(valueText)) {
					stringBuilder.Append(fkgjxv.ueyice(fkgozf.fmodpk(78189), fkgozg.fmodpn(1915)));
					stringBuilder.Append(fkgjxv.ueyice(fkgozf.fmodpk(78162), fkgozg.fmodpn(1914)));
					stringBuilder.Append(valueText);
				}
				if (detailText != null) {
					stringBuilder.Append(fkgjxv.ueyice(fkgozf.fmodpk(78189), fkgozg.fmodpn(1915)));
					stringBuilder.Append(fkgjxv.ueyice(fkgozf.fmodpk(78194), fkgozg.fmodpn(1916)));
					stringBuilder.Append(detailText.Length == 0 ? fkgjxv.ueyice(fkgozf.fmodpk(77965), fkgozg.fmodpn(678)) : detailText);
				}
				if (extraText != null) {
					stringBuilder.Append(fkgjxv.ueyice(fkgozf.fmodpk(78189), fkgozg.fmodpn(1915)));
					stringBuilder.Append(fkgjxv.ueyice(fkgozf.fmodpk(77987), fkgozg.fmodpn(1917)));
					stringBuilder.Append(extraText.Length == 0 ? fkgjxv.ueyice(fkgozf.fmodpk(78033), fkgozg.fmodpn(1918)) : extraText);
				}
				if (firstFlag) {
					stringBuilder.Append(fkgjxv.ueyice(fkgozf.fmodpk(78044), fkgozg.fmodpn(1919)));
				}
				if (secondFlag) {
					stringBuilder.Append(fkgjxv.ueyice(fkgozf.fmodpk(77845), fkgozg.fmodpn(1920)));
				}
				string text = stringBuilder.ToString();
				cachedText = text;
				return text;
			}
		}

		internal LicenseFields()
		{
		}

		/// <summary>
		/// Both public constructors reject a null name, but the second accepts a null value, which
		/// Text then leaves out.
		/// </summary>
		public LicenseFields(string name)
		{
			if (name == null) {
				throw new ArgumentNullException(fkgjxv.ueyice(fkgozf.fmodpk(79392), fkgozg.fmodpn(1930)));
			}
			nameText = name;
		}

		public LicenseFields(string name, string value)
		{
			if (name == null) {
				throw new ArgumentNullException(fkgjxv.ueyice(fkgozf.fmodpk(79407), fkgozg.fmodpn(1931)));
			}
			nameText = name;
			valueText = value;
		}

		/// <summary>
		/// Throws on null or empty text. Each part is trimmed; the part at index 0 becomes the
		/// name. Every other part must split on the pair character into exactly fkgozg.fmodpn(5)
		/// pieces, or ArgumentException is thrown.
		/// </summary>
		public static LicenseFields Parse(string text)
		{
			if (text == null) {
				throw new ArgumentNullException(fkgjxv.ueyice(fkgozf.fmodpk(77928), fkgozg.fmodpn(1921)));
			}
			if (text.Length == 0) {
				throw new ArgumentException(fkgjxv.ueyice(fkgozf.fmodpk(79747), fkgozg.fmodpn(1922)));
			}
			LicenseFields fields = new LicenseFields();
			char[] separators = new char[fkgozg.fmodpn(0)];
			separators[fkgozg.fmodpn(1)] = (char)fkgozg.fmodpn(1795);
			string[] parts = text.Split(separators);
			for (int index = fkgozg.fmodpn(1); index < parts.Length; index += fkgozg.fmodpn(0)) {
				string part = parts[index].Trim();
				if (index == 0) {
					fields.Name = part;
					continue;
				}
				char[] pairSeparators = new char[fkgozg.fmodpn(0)];
				pairSeparators[fkgozg.fmodpn(1)] = (char)fkgozg.fmodpn(371);
				string[] pair = part.Split(pairSeparators);
				if (pair.Length != fkgozg.fmodpn(5)) {
					throw new ArgumentException(fkgjxv.ueyice(fkgozf.fmodpk(79853), fkgozg.fmodpn(1923)));
				}
				// The key is lowercased invariantly, so key matching ignores case; the values
				// themselves are kept as split.
				string key = pair[fkgozg.fmodpn(1)].ToLowerInvariant();
				if (key == fkgjxv.ueyice(fkgozf.fmodpk(79668), fkgozg.fmodpn(1924))) {
					fields.Value = pair[fkgozg.fmodpn(0)];
				} else if (key == fkgjxv.ueyice(fkgozf.fmodpk(79690), fkgozg.fmodpn(1925)) || key == fkgjxv.ueyice(fkgozf.fmodpk(79712), fkgozg.fmodpn(1926))) {
					fields.Detail = pair[fkgozg.fmodpn(0)];
				} else if (key == fkgjxv.ueyice(fkgozf.fmodpk(79739), fkgozg.fmodpn(1585))) {
					fields.Extra = pair[fkgozg.fmodpn(0)];
				} else if (key == fkgjxv.ueyice(fkgozf.fmodpk(79524), fkgozg.fmodpn(1927))) {
					string flagText = pair[fkgozg.fmodpn(0)];
					// The flag is true only when the value equals a fixed string under the
					// comparison selected by fkgozg.fmodpn(4); any other value sets it false.
					fields.FirstFlag = fkgjxv.ueyice(fkgozf.fmodpk(79597), fkgozg.fmodpn(1928)).Equals(flagText, (StringComparison)fkgozg.fmodpn(4));
				} else if (key == fkgjxv.ueyice(fkgozf.fmodpk(79563), fkgozg.fmodpn(93))) {
					string flagText = pair[fkgozg.fmodpn(0)];
					fields.SecondFlag = fkgjxv.ueyice(fkgozf.fmodpk(79607), fkgozg.fmodpn(1929)).Equals(flagText, (StringComparison)fkgozg.fmodpn(4));
				}
			}
			return fields;
		}

		/// <summary>
		/// Delegates to Text, so it shares the same cache.
		/// </summary>
		public override string ToString()
		{
			return Text;
		}
	}

	internal sealed partial class SymmetricCipher
	{
		private readonly Encoding textEncoding;

		/// <summary>
		/// Created once per instance and shared by every Process call.
		/// </summary>
		private readonly fkgjro engine;

		private fkgjsy cipher;

		private fkgjsx padding;

		public SymmetricCipher()
		{
			engine = new fkgjtd();
			padding = new fkgjsz();
			textEncoding = Encoding.UTF8;
		}

		/// <summary>
		/// Encrypt methods pass the flag fkgozg.fmodpn(0) != 0, and decrypt methods pass
		/// fkgozg.fmodpn(1) != 0.
		/// </summary>
		public string EncryptString(string text, byte[] key)
		{
			return Convert.ToBase64String(nmdnma(fkgozg.fmodpn(0) != 0, textEncoding.GetBytes(text), key));
		}

		/// <summary>
		/// Same as the Base64 overload, but the caller's IEncoding produces the output text.
		/// </summary>
		public string EncryptString(string text, byte[] key, IEncoding encoding)
		{
			byte[] data = textEncoding.GetBytes(text);
			byte[] encrypted = nmdnma(fkgozg.fmodpn(0) != 0, data, key);
			return encoding.Encode(encrypted);
		}

		public byte[] EncryptBytes(byte[] data, byte[] key)
		{
			return nmdnma(fkgozg.fmodpn(0) != 0, data, key);
		}

		/// <summary>
		/// Reverses EncryptString: Convert.FromBase64String throws FormatException on invalid
		/// input, and the result is decoded as UTF-8 over the range given by fkgozg.fmodpn(1) and
		/// decrypted.Length.
		/// </summary>
		public string DecryptString(string text, byte[] key)
		{
			byte[] decrypted = nmdnma(fkgozg.fmodpn(1) != 0, Convert.FromBase64String(text), key);
			return textEncoding.GetString(decrypted, fkgozg.fmodpn(1), decrypted.Length);
		}

		public string DecryptString(string text, byte[] key, IEncoding encoding)
		{
			byte[] data = encoding.Decode(text);
			byte[] decrypted = nmdnma(fkgozg.fmodpn(1) != 0, data, key);
			return textEncoding.GetString(decrypted, fkgozg.fmodpn(1), decrypted.Length);
		}

		public byte[] DecryptBytes(byte[] data, byte[] key)
		{
			return nmdnma(fkgozg.fmodpn(1) != 0, data, key);
		}

		/// <summary>
		/// Overloads that take an iv go through Process rather than nmdnma.
		/// </summary>
		public byte[] EncryptBytes(byte[] data, byte[] key, byte[] iv)
		{
			return Process(fkgozg.fmodpn(0) != 0, data, key, iv);
		}

		public byte[] DecryptBytes(byte[] data, byte[] key, byte[] iv)
		{
			return Process(fkgozg.fmodpn(1) != 0, data, key, iv);
		}

		/// <summary>
		/// Builds a fresh fkgjta around the shared engine, then wraps it in fkgjsy, with padding
		/// only when padding is non-null. The cipher is initialised with the direction and the
		/// key/iv parameters before processing the whole input in one call. The new cipher is
		/// stored in the field, which keeps whichever call ran last.
		/// </summary>
		private byte[] Process(bool forEncryption, byte[] data, byte[] key, byte[] iv)
		{
			byte[] result;
			try {
				fkgjta blockCipher = new fkgjta(engine);
				cipher = padding == null ? new fkgjsy(blockCipher) : new fkgjsy(blockCipher, padding);
				fkgjsn parameters = new fkgjsn(new fkgjsm(key), iv);
				cipher.sfvuul(forEncryption, parameters);
				result = cipher.sfvuuv(data);
			} catch (fkgjrl exception) {
				throw new InvalidOperationException(exception.Message);
			}
			return result;
		}
	}
}

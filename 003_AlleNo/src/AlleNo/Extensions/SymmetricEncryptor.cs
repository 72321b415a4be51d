/*
 * Encrypts and decrypts strings and byte arrays with a maffuf engine wrapped in a maffub cipher.
 * String overloads turn text into UTF-8 bytes. Ciphertext travels either as Base64 or through a
 * supplied text encoding, and every overload ends in Process.
 */
using System;
using System.Text;

namespace AlleNo.Extensions
{
	internal sealed class SymmetricEncryptor
	{
		private readonly Encoding encoding;
		private readonly maffss engine;
		private maffub cipher;
		private maffua padding;

		public SymmetricEncryptor()
		{
			engine = new maffuf();
			encoding = Encoding.UTF8;
			padding = new maffuc();
		}

		// Convenience

		public string Encrypt(string text, byte[] key)
		{
			return Convert.ToBase64String(Process(true, encoding.GetBytes(text), key));
		}

		public string Encrypt(string text, byte[] key, Babel.Licensing.IEncoding textEncoding)
		{
			byte[] source = encoding.GetBytes(text);
			byte[] encrypted = Process(true, source, key);
			return textEncoding.Encode(encrypted);
		}

		public byte[] Encrypt(byte[] data, byte[] key)
		{
			return Process(true, data, key);
		}

		public string Decrypt(string text, byte[] key)
		{
			// The input must be Base64, as produced by Encrypt(string, key);
			// Convert.FromBase64String throws FormatException otherwise.
			byte[] decrypted = Process(false, Convert.FromBase64String(text), key);
			return encoding.GetString(decrypted, 0, decrypted.Length);
		}

		public string Decrypt(string text, byte[] key, Babel.Licensing.IEncoding textEncoding)
		{
			// The same encoding object used for Encrypt must be passed here.
			byte[] source = textEncoding.Decode(text);
			byte[] decrypted = Process(false, source, key);
			return encoding.GetString(decrypted, 0, decrypted.Length);
		}

		public byte[] Decrypt(byte[] data, byte[] key)
		{
			return Process(false, data, key);
		}

		// Actual

		private byte[] Process(bool forEncryption, byte[] data, byte[] key)
		{
			try
			{
				// padding is set in the constructor and never cleared in this class, so the padded
				// cipher is built. A fresh cipher is created on every call.
				cipher = padding == null ? new maffub(engine) : new maffub(engine, padding);
				// The direction and the key, wrapped anew in mafftq, are both set before data is
				// processed.
				cipher.vtmlnq(forEncryption, new mafftq(key));
				byte[] result = cipher.vtmloa(data);
				return result;
			}
			catch (maffsp exception)
			{
				// Callers see only InvalidOperationException carrying the maffsp message.
				throw new System.InvalidOperationException(exception.Message);
			}
		}
	}
}

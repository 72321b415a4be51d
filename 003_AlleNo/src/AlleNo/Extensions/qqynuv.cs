/*
 * Encrypts and decrypts text or bytes with a padded block cipher. String methods encode text as
 * UTF-8, run it through Process, and wrap the result as Base64 or with a supplied IEncoding, while
 * the decrypt methods reverse those steps.
 */
using System;
using System.Text;

namespace AlleNo.Extensions
{
	internal sealed partial class qqynuv
	{
		private readonly Encoding textEncoding;
		private readonly qqynyg cipherEngine;
		/// <summary>
		/// Replaced with a new instance on each Process call.
		/// </summary>
		private qqynzq bufferedCipher;
		private qqynzp padding;
		public qqynuv()
		{
			cipherEngine = new qqynzv();
			padding = new qqynzr();
			textEncoding = Encoding.UTF8;
		}
		public string ooxwyf(string text, byte[] key)
		{
			return System.Convert.ToBase64String(Process(true, textEncoding.GetBytes(text), key));
		}
		public string ooxwyg(string text, byte[] key, Babel.Licensing.IEncoding encoding)
		{
			byte[] plain = textEncoding.GetBytes(text);
			byte[] encrypted = Process(true, plain, key);
			return encoding.Encode(encrypted);
		}
		public byte[] ooxwyh(byte[] data, byte[] key)
		{
			return Process(true, data, key);
		}
		public string ooxwyi(string text, byte[] key)
		{
			// Expects Base64 such as ooxwyf produces, and reads the decrypted bytes back as UTF-8.
			byte[] a = Process(false, System.Convert.FromBase64String(text), key);
			return textEncoding.GetString(a, 0, a.Length);
		}
		public string ooxwyj(string text, byte[] key, Babel.Licensing.IEncoding encoding)
		{
			byte[] encrypted = encoding.Decode(text);
			byte[] plain = Process(false, encrypted, key);
			return textEncoding.GetString(plain, 0, plain.Length);
		}
		public byte[] ooxwyk(byte[] data, byte[] key)
		{
			return Process(false, data, key);
		}
		public byte[] ooxwyl(byte[] data, byte[] key, byte[] iv)
		{
			// Passes the caller's iv to ooxwyo instead of going through Process.
			return ooxwyo(true, data, key, iv);
		}
		public byte[] ooxwym(byte[] data, byte[] key, byte[] iv)
		{
			return ooxwyo(false, data, key, iv);
		}
		private byte[] Process(bool forEncryption, byte[] input, byte[] key)
		{
			byte[] result = default;
			try
			{
				// The constructor sets padding, so a padded cipher is built unless the field is
				// cleared.
				bufferedCipher = (padding == null) ? new qqynzq(cipherEngine) : new qqynzq(cipherEngine, padding);
				bufferedCipher.gxxjxh(forEncryption, new qqynze(key));
				result = bufferedCipher.gxxjxw(input);
			}
			catch (qqynyd innerException)
			{
				// Keeps only the message and does not attach the original exception.
				throw new InvalidOperationException(innerException.Message);
			}
			return result;
		}
	}
}

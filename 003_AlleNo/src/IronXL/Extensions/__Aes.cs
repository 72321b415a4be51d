/*
 * Encrypts and decrypts bytes or UTF-8 text with the engine yexngd, wrapped in yexnfz with yexnga
 * padding, and provides a Random subclass that draws all of its values from yexnei. Every Encrypt
 * and Decrypt overload passes through Process, which builds a yexnfz, initialises it with the
 * direction and the key, and transforms the whole input in one call. The string overloads add
 * UTF-8 conversion and use either Base64 or a supplied yexnaw encoder for the text form.
 */
using System;
using System.Text;
namespace IronXL.Extensions {
	internal sealed class SymmetricEncryptor {
		private readonly Encoding encoding;
		private readonly yexneq engine;
		private yexnfz cipher;
		private yexnfy padding;
		public SymmetricEncryptor () {
			engine = new yexngd ();
			encoding = Encoding.UTF8;
			padding = new yexnga ();
		}
		
		public string Encrypt (string plainText, byte[] key) {
			return Convert.ToBase64String (Process (true, encoding.GetBytes (plainText), key));
		}
		
		public string Encrypt (string plainText, byte[] key, yexnaw encoder) {
			byte[] input = encoding.GetBytes (plainText);
			byte[] output = Process (true, input, key);
			return encoder.qwicjd (output);
		}
		
		public byte[] Encrypt (byte[] data, byte[] key) {
			return Process (true, data, key);
		}
		
		/// <summary>
		/// Expects the Base64 text made by the plain string Encrypt; the encoder overload below
		/// needs text from the matching encoder Encrypt.
		/// </summary>
		public string Decrypt (string cipherText, byte[] key) {
			byte[] output = Process (false, Convert.FromBase64String (cipherText), key);
			return encoding.GetString (output, 0, output.Length);
		}
		
		public string Decrypt (string cipherText, byte[] key, yexnaw encoder) {
			byte[] input = encoder.qwicjc (cipherText);
			byte[] output = Process (false, input, key);
			return encoding.GetString (output, 0, output.Length);
		}
		
		public byte[] Decrypt (byte[] data, byte[] key) {
			return Process (false, data, key);
		}
		
		private byte[] Process (bool forEncryption, byte[] data, byte[] key) {
			byte[] result = null;
			try {
				// The constructor always sets padding, so the padded form is the one built. A
				// yexnen failure is rethrown as InvalidOperationException with the same message.
				cipher = padding == null ? new yexnfz (engine) : new yexnfz (engine, padding);
				cipher.thwbcd (forEncryption, new yexnfo (key));
				result = cipher.thwbcj (data);
			} catch (yexnen exception) {
				throw new InvalidOperationException (exception.Message);
			}
			return result;
		}
	}
	internal sealed class CryptoRandom : Random {
		private yexnei generator = new yexnei ();
		private byte[] buffer = new byte[4];
		public CryptoRandom () {
		}
		
		public override int Next () {
			generator.NextBytes (buffer);
			// Clearing the sign bit keeps the result within 0..int.MaxValue.
			return BitConverter.ToInt32 (buffer, 0) & int.MaxValue;
		}
		
		public override int Next (int maxValue) {
			if (maxValue < 0) {
				throw new ArgumentOutOfRangeException ("");
			}
			// A maxValue of 0 returns 0 through the equal-bounds case.
			return Next (0, maxValue);
		}
		
		public override int Next (int minValue, int maxValue) {
			if (minValue == maxValue) {
				return minValue;
			}
			if (minValue > maxValue) {
				throw new ArgumentOutOfRangeException ("");
			}
			// Rejection sampling removes modulo bias. Example: for range 3, 2^32 % 3 = 1, so the
			// bound is 4294967295; only that single value is redrawn, and sample % 3 is then
			// uniform over 0..2.
			long range = (long)maxValue - minValue;
			long limit = 1 + (long)uint.MaxValue;
			uint sample;
			long bound;
			while (true) {
				generator.NextBytes (buffer);
				sample = BitConverter.ToUInt32 (buffer, 0);
				bound = limit - limit % range;
				if (sample < bound) {
					break;
				}
			}
			return (int)(minValue + sample % range);
		}
		
		public override double NextDouble () {
			generator.NextBytes (buffer);
			// Dividing by 2^32 keeps the result within [0, 1).
			return BitConverter.ToUInt32 (buffer, 0) / (1.0 + uint.MaxValue);
		}
		
		public override void NextBytes (byte[] buffer) {
			if (buffer == null) {
				throw new ArgumentNullException ("");
			}
			generator.NextBytes (buffer);
		}
	}
}

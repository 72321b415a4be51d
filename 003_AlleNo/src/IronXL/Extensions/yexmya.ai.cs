/*
 * Loads a key from a path or stream and converts it to one of two wrapper types. Each entry point
 * wraps the source in a StreamReader that is disposed afterwards, which by default also closes a
 * given stream.
 */
using System;
using System.IO;

namespace IronXL.Extensions
{
	internal static class yexmya
	{
		public static yexmxm gmjgeb(string path)
		{
			yexmxm result;
			using (StreamReader streamReader = new StreamReader(File.OpenRead(path)))
			{
				result = yexmya.Read(streamReader);
			}
			return result;
		}

		public static yexmxm gmjgeb(Stream stream)
		{
			yexmxm result;
			using (StreamReader streamReader = new StreamReader(stream))
			{
				result = yexmya.Read(streamReader);
			}
			return result;
		}

		private static yexmxm Read(TextReader reader)
		{
			yexmxz pemReader = new yexmxz(reader);
			yexnej key = null;
			yexnek keyPair = null;
			object item = pemReader.awjcuh();
			// Other item types are skipped, and the first pair ends the scan, so later objects are
			// never read.
			while (item != null)
			{
				if (item is yexnej)
				{
					key = (yexnej)item;
				}
				else if (item is yexnek)
				{
					keyPair = (yexnek)item;
					break;
				}
				item = pemReader.awjcuh();
			}
			if (keyPair != null)
			{
				// Both halves are encoded to text and passed public first.
				if ((object)keyPair.qekvkw is yexnfw && (object)keyPair.qekvkv is yexnfx)
				{
					yexnau encoder = new yexnau();
					yexnfw privateKey = (yexnfw)(object)keyPair.qekvkw;
					string privateText = encoder.qwicjd(privateKey.rvnqvr.iesxpq());
					yexnfx publicKey = (yexnfx)(object)keyPair.qekvkv;
					return yexmvy.udppkm(encoder.qwicjd(publicKey.dvsajw.wbhddz()), privateText);
				}
				if ((object)keyPair.qekvkw is yexnfr)
				{
					return new yexmwf(new yexmwf.fuixus((yexnfr)(object)keyPair.qekvkw));
				}
				if ((object)keyPair.qekvkv is yexnfq)
				{
					return new yexmwf(new yexmwf.fuixus((yexnfq)(object)keyPair.qekvkv));
				}
				// Pairs of any other key types are rejected.
				throw new NotSupportedException(yexnkv.crgplb(yexryt.qobowp(68243), yexryu.qobowp(1464)));
			}
			// Without a pair, the last lone key read is used; no key at all throws.
			if (key == null)
			{
				throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(68327), yexryu.qobowp(1463)));
			}
			if ((object)key is yexnfx)
			{
				yexnau encoder = new yexnau();
				yexnfx publicKey = (yexnfx)(object)key;
				// A lone public key gets no private text.
				return yexmvy.udppkm(encoder.qwicjd(publicKey.dvsajw.wbhddz()), (string)null);
			}
			if ((object)key is yexnfq)
			{
				return new yexmwf(new yexmwf.fuixus((yexnfq)(object)key));
			}
			throw new NotSupportedException(yexnkv.crgplb(yexryt.qobowp(68243), yexryu.qobowp(1464)));
		}
	}
}

/*
 * Turns text-encoded objects from a reader into key objects, one per awjcuh call, and returns null
 * once none is left. The object's type text picks the handler: a suffix match means a private key
 * whose remaining prefix selects the format, and two exact matches mean public keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace IronXL.Extensions
{
	internal sealed class yexmxz : yexndr
	{
		public yexmxz(TextReader reader) : base(reader)
		{
		}

		public object awjcuh()
		{
			yexndp pemObject = this.lhpliq();
			if (pemObject == null)
			{
				return null;
			}
			// A suffix match, so the text before the suffix is parsed in ReadPrivateKey.
			if (pemObject.mbtwbr.EndsWith(yexnkv.crgplb(yexryt.qobowp(70973), yexryu.qobowp(1451))))
			{
				return this.ReadPrivateKey(pemObject);
			}
			string text = pemObject.mbtwbr;
			if (text != null)
			{
				if (text == yexnkv.crgplb(yexryt.qobowp(70879), yexryu.qobowp(1452)))
				{
					return this.ReadPublicKey(pemObject);
				}
				if (text == yexnkv.crgplb(yexryt.qobowp(70908), yexryu.qobowp(1429)))
				{
					return this.ReadRsaPublicKey(pemObject);
				}
			}
			// Any other type, null included, ends here.
			throw new IOException(yexnkv.crgplb(yexryt.qobowp(70801), yexryu.qobowp(1058)) + pemObject.mbtwbr);
		}

		private yexnej ReadRsaPublicKey(yexndp pemObject)
		{
			yexnkc rsaKey = yexnkc.xdxkvd(yexngv.ocectp(pemObject.mbtwbr));
			return new yexnfq(yexryu.qobowp(1) != 0, rsaKey.qutxeh, rsaKey.qutxei);
		}

		private yexnej ReadPublicKey(yexndp pemObject)
		{
			return yexneg.bbrpik(pemObject.mbtwbr);
		}

		private object ReadPrivateKey(yexndp pemObject)
		{
			// Drops the suffix's length from the type text and trims what is left; an empty rest
			// is a format of its own.
			string text = pemObject.mbtwbr.Substring(yexryu.qobowp(1), pemObject.mbtwbr.Length - yexnkv.crgplb(yexryt.qobowp(70737), yexryu.qobowp(1453)).Length).Trim();
			byte[] content = pemObject.mbtwbr;
			IDictionary dictionary = new Dictionary<object, object>();
			// Duplicate header names keep the last value.
			foreach (yexndo header in pemObject.mbtwbr)
			{
				dictionary[header.tojlwi] = header.tojlwj;
			}
			// The non-generic indexer returns null for a missing header, so a missing header
			// passes this check. This throw sits outside the try and is not rewrapped.
			if ((string)dictionary[yexnkv.crgplb(yexryt.qobowp(70771), yexryu.qobowp(1454))] == yexnkv.crgplb(yexryt.qobowp(70679), yexryu.qobowp(1455)))
			{
				throw new NotSupportedException(yexnkv.crgplb(yexryt.qobowp(70705), yexryu.qobowp(1456)));
			}
			object result;
			try
			{
				yexnha sequence = (yexnha)(object)yexngv.ocectp(content);
				if (text == yexnkv.crgplb(yexryt.qobowp(68495), yexryu.qobowp(1457)))
				{
					// Any element count but this one throws, and the catch below wraps that error.
					if (sequence.vjpbgq != yexryu.qobowp(29))
					{
						throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(68510), yexryu.qobowp(1395)));
					}
					yexnkl rsaKey = new yexnkl(sequence);
					yexnej publicKey = new yexnfq(yexryu.qobowp(1) != 0, rsaKey.lpqwsr, rsaKey.lpqwss);
					yexnej privateKey = new yexnfr(rsaKey.lpqwsr, rsaKey.lpqwss, rsaKey.lpqwst, rsaKey.lpqwsu, rsaKey.lpqwsv, rsaKey.lpqwsw, rsaKey.lpqwsx, rsaKey.lpqwsy);
					result = new yexnek(publicKey, privateKey);
				}
				else if (text == yexnkv.crgplb(yexryt.qobowp(68481), yexryu.qobowp(1458)))
				{
					yexnkg ecKey = new yexnkg(sequence);
					yexnjy algorithm = new yexnjy(yexnjx.mykqjb, (yexngq)ecKey.zky());
					yexnej privateKey = yexnef.xylfjt(new yexnkk(algorithm, ecKey.yiifds()));
					yexnhw publicKeyBits = ecKey.zkx();
					yexnej publicKey;
					// Without stored public bits, the public key is computed from the private key.
					if (publicKeyBits != null)
					{
						publicKey = yexneg.bbrpik(new yexnka(algorithm, publicKeyBits.mnokjp()));
					}
					else
					{
						publicKey = yexngc.kxmklz((yexnfw)(object)privateKey);
					}
					result = new yexnek(publicKey, privateKey);
				}
				else if (text.Length == 0)
				{
					// Returns a lone key, not a pair.
					result = yexnef.xylfjt(yexnkk.xajbcm(sequence));
				}
				else
				{
					throw new ArgumentException(yexnkv.crgplb(yexryt.qobowp(68416), yexryu.qobowp(1459)) + text, yexnkv.crgplb(yexryt.qobowp(68361), yexryu.qobowp(1460)));
				}
			}
			catch (IOException ex)
			{
				// I/O errors pass through unwrapped.
				throw ex;
			}
			catch (Exception ex2)
			{
				// Every other failure, including the errors thrown above, is rewrapped with the
				// prefix text and the inner exception's full text.
				throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(68380), yexryu.qobowp(1461)) + text + yexnkv.crgplb(yexryt.qobowp(68402), yexryu.qobowp(1462)) + ex2.ToString());
			}
			return result;
		}
	}
}

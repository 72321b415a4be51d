/*
 * Reads PEM objects from a TextReader through the base class's vhkupp and turns each into key
 * objects. bbiyyc first applies an EndsWith test that decides whether ReadKeyPair handles the
 * object. It then checks two exact types for ReadPublicKey and ReadRsaPublicKey, and a type
 * matching none raises IOException. ReadKeyPair copies the headers into a dictionary and requires
 * one header to hold an expected value. It then parses the content and returns a gfvgbu pair or a
 * single key, wrapping parse errors other than IOException in InvalidOperationException.
 */
using System;

namespace AlleNo.Extensions
{
	/// <summary>Class for reading PEM encoded streams containing
	/// public keys and key pairs.
	/// </summary>
	internal sealed class KeyPemReader
        : gfvgbb
	{
        /// <summary>
        /// Constructor for <see cref="KeyPemReader"/> class that reads PEM encoded key streams.
        /// </summary>
        /// <param name="reader">The reader supplying the PEM text.</param>
        public KeyPemReader(System.IO.TextReader reader)
            :base(reader)
        {
        }
		/// <summary> Returns the key object represented by the next PEM object present in the stream,
		/// or null if the stream holds no further object.
		/// </summary>
		/// <returns>The next key object in the stream.</returns>
		/// <exception cref="System.IO.IOException">If the PEM object type is not recognised.</exception>
		/// <exception cref="System.InvalidOperationException">In case of a parsing error in a key pair.</exception>
		public object bbiyyc()
		{
			// vhkupp reads the next object from the underlying reader; the null test on its result
			// decides whether bbiyyc returns null before any type check.
			gfvgaz pemObject = vhkupp();
			int present = pemObject != null ? gfviii.cnjjhw(0) : gfviii.cnjjhw(1);
			if (present == 0)
			{
				return null;
			}
			// The suffix test runs before the exact-type tests, so it decides first whether the
			// object goes to ReadKeyPair.
			int keyPair = pemObject.isfuyh.EndsWith(gfvgif.fmuscf(gfviil.cnjjig("", 62228), gfviii.cnjjhw(532))) ? gfviii.cnjjhw(1) : gfviii.cnjjhw(0);
			if (keyPair == 0)
			{
				return ReadKeyPair(pemObject);
			}
			string type = pemObject.isfuyh;
			int publicKey = type == gfvgif.fmuscf(gfviil.cnjjig("", 59570), gfviii.cnjjhw(640)) ? gfviii.cnjjhw(0) : gfviii.cnjjhw(1);
			if (publicKey != 0)
			{
				return ReadPublicKey(pemObject);
			}
			int rsaPublicKey = type == gfvgif.fmuscf(gfviil.cnjjig("", 57554), gfviii.cnjjhw(641)) ? gfviii.cnjjhw(0) : gfviii.cnjjhw(1);
			if (rsaPublicKey != 0)
			{
				return ReadRsaPublicKey(pemObject);
			}
			// The exception message ends with the unrecognised type string.
			throw new System.IO.IOException(gfvgif.fmuscf(gfviil.cnjjig("", 59009), gfviii.cnjjhw(642)) + pemObject.isfuyh);
		}

		private gfvgbt ReadRsaPublicKey(gfvgaz pemObject)
		{
			// The DER content is parsed with gfvgef.widvrm, and two of its components build a
			// gfvgda. ReadKeyPair's gfvghv branch uses the same constructor and flag with the
			// first two fields of the parsed key.
			gfvghm a = gfvghm.yaplot(gfvgef.widvrm(pemObject.isfuyj));
			return new gfvgda(gfviii.cnjjhw(1) != 0, a.txjxfy, a.txjxfz);
		}

		private gfvgbt ReadPublicKey(gfvgaz pemObject)
		{
			// The whole content byte array is handed to gfvgbq.dpnrxv without parsing it here.
			return gfvgbq.dpnrxv(pemObject.isfuyj);
		}

		private object ReadKeyPair(gfvgaz pemObject)
		{
		    byte[] content = default;
		    System.Collections.IDictionary fields = default;
		    gfvgbt publicKey = default, privateKey = default;
		    gfvghi algorithm = default;
		    gfvgfg publicKeyData = default;
		    object result;

			// The key name is cut out of the type string using the suffix length, then trimmed.
			// This runs before the try below, so a type too short for the substring throws
			// ArgumentOutOfRangeException without being wrapped.
			string keyType = pemObject.isfuyh.Substring(gfviii.cnjjhw(1), pemObject.isfuyh.Length - gfvgif.fmuscf(gfviil.cnjjig("", 57389), gfviii.cnjjhw(643)).Length).Trim();

			// This loop only sets content and creates the fields dictionary; fields must exist
			// before the header copy below writes into it.
			int state = gfvfww.mnfmxg(gfviii.cnjjhw(65));
			bool collected = false;
			while (!collected)
			{
				state ^= gfviii.cnjjhw(293);
				switch (state + gfviii.cnjjhw(282))
				{
					case 0:
						content = pemObject.isfuyj;
						state = gfviii.cnjjhw(75);
						break;
					case 1:
						fields = new System.Collections.Generic.Dictionary<object, object>();
						state = gfviii.cnjjhw(131);
						break;
					case 2:
						collected = true;
						break;
					default:
						state = gfvfww.mnfmxg(gfviii.cnjjhw(65));
						break;
				}
			}

			// Copies each header's name and value into fields; a repeated name overwrites the
			// earlier value, so the last one wins.
			System.Collections.IEnumerator headers = pemObject.isfuyi.GetEnumerator();
			try
			{
				while ((headers.MoveNext() ? gfviii.cnjjhw(0) : gfviii.cnjjhw(1)) != 0)
				{
					gfvgay header = (gfvgay)headers.Current;
					fields[header.ebaisu] = header.ebaisv;
				}
			}
			finally
			{
				IDisposable disposable = headers as IDisposable;
				if ((disposable != null ? gfviii.cnjjhw(1) : gfviii.cnjjhw(0)) == 0)
				{
					disposable.Dispose();
				}
			}

			// The non-generic IDictionary indexer returns null for a missing key instead of
			// throwing, so an absent header simply fails the comparison. Like the substring, this
			// check sits outside the try, so its NotSupportedException reaches the caller
			// unwrapped.
			int supported = (string)fields[gfvgif.fmuscf(gfviil.cnjjig("", 58982), gfviii.cnjjhw(644))] == gfvgif.fmuscf(gfviil.cnjjig("", 63254), gfviii.cnjjhw(645)) ? gfviii.cnjjhw(1) : gfviii.cnjjhw(0);
			if (supported == 0)
			{
				throw new NotSupportedException(gfvgif.fmuscf(gfviil.cnjjig("", 59957), gfviii.cnjjhw(646)));
			}

			try
			{
				// The cast throws InvalidCastException if the parsed content is not a gfvgek; the
				// catch below turns that into InvalidOperationException.
				gfvgek sequence = (gfvgek)gfvgef.widvrm(content);
				// Comparing keyType with two names picks the gfvghv branch, the gfvghq branch, or
				// the fallback that yields a single key.
				int rsaFlag = keyType == gfvgif.fmuscf(gfviil.cnjjig("", 58573), gfviii.cnjjhw(647)) ? gfviii.cnjjhw(0) : gfviii.cnjjhw(1);
				if (rsaFlag == 0)
				{
					int ecFlag = keyType == gfvgif.fmuscf(gfviil.cnjjig("", 60936), gfviii.cnjjhw(648)) ? gfviii.cnjjhw(0) : gfviii.cnjjhw(1);
					if (ecFlag != 0)
					{
						// The loop sets algorithm, privateKey and publicKeyData. The privateKey
						// step passes algorithm to gfvghu, so it must follow the algorithm step or
						// a null identifier would be used.
						gfvghq ecKey = new gfvghq(sequence);
						int stage = 0;
						int route = 0;
						int derive = 0;
						int step = 1;
						bool done = false;
						while (!done)
						{
							switch (step)
							{
								case 0:
									route ^= gfviii.cnjjhw(144);
									switch (route)
									{
										case -84:
											route = NPOI.HSSF.Record.Chart.SerToCrtRecord.prxies(21);
											break;
										case -83:
											step = 1;
											break;
										case -82:
											switch (stage + gfviii.cnjjhw(283))
											{
												case 0:
													privateKey = gfvgbp.mdnvyd(new gfvghu(algorithm, ecKey.yvqtys()));
													stage = gfviii.cnjjhw(114);
													step = 2;
													break;
												case 1:
													algorithm = new gfvghi(gfvghh.gbwltb, (gfvgea)ecKey.wysbak());
													stage = gfviii.cnjjhw(61);
													step = 2;
													break;
												case 2:
													publicKeyData = ecKey.wysbaj();
													stage = gfviii.cnjjhw(146);
													step = 2;
													break;
												case 3:
													// Whether publicKeyData is null sets derive, and
													// derive decides how the public key is obtained
													// after the loop.
													if (publicKeyData != null)
													{
														stage = gfviii.cnjjhw(189);
														step = 2;
													}
													else
													{
														derive = gfviii.cnjjhw(0);
														done = true;
													}
													break;
												case 4:
													derive = gfviii.cnjjhw(1);
													done = true;
													break;
												default:
													route = -2;
													break;
											}
											break;
										case -81:
											step = 2;
											break;
										default:
											route = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(25);
											break;
									}
									break;
								case 1:
									stage = gfvfws.icacho(gfviii.cnjjhw(11));
									route = -4;
									step = 0;
									break;
								case 2:
									stage ^= gfviii.cnjjhw(283);
									route = Org.BouncyCastle.Crypto.Engines.SeedWrapEngine.gbqrlh(25);
									step = 0;
									break;
							}
						}
						// One path builds the public key from algorithm and publicKeyData's wwdpbh
						// bytes, which needs publicKeyData to be non-null. The other derives it
						// from privateKey, whose cast to gfvgdg throws if privateKey is another
						// type.
						if (derive == 0)
						{
							publicKey = gfvgbq.dpnrxw(new gfvghk(algorithm, publicKeyData.wwdpbh()));
						}
						else
						{
							publicKey = gfvgdm.eniawo((gfvgdg)privateKey);
						}
						result = new gfvgbu(publicKey, privateKey);
					}
					else
					{
						int named = keyType != null ? gfviii.cnjjhw(1) : gfviii.cnjjhw(0);
						if (named == 0 && (keyType.Length != 0 ? gfviii.cnjjhw(1) : gfviii.cnjjhw(0)) != 0)
						{
							// This path yields a single key from gfvgbp.mdnvyd rather than a
							// gfvgbu pair, so callers of bbiyyc can receive either shape.
							result = gfvgbp.mdnvyd(gfvghu.hddcse(sequence));
						}
						else
						{
							throw new ArgumentException(gfvgif.fmuscf(gfviil.cnjjig("", 61409), gfviii.cnjjhw(650)) + keyType, gfvgif.fmuscf(gfviil.cnjjig("", 63319), gfviii.cnjjhw(651)));
						}
					}
				}
				else
				{
					// sequence.wwrpio must equal a fixed looked-up value. The
					// InvalidOperationException thrown here is itself caught by the general catch
					// below and wrapped in another one.
					if (sequence.wwrpio != gfviii.cnjjhw(29))
					{
						throw new InvalidOperationException(gfvgif.fmuscf(gfviil.cnjjig("", 59479), gfviii.cnjjhw(649)));
					}
					gfvghv rsaKey = new gfvghv(sequence);
					int progress = 0;
					int selector = 0;
					int branch = 0;
					int step = 4;
					bool done = false;
					while (!done)
					{
						switch (step)
						{
							case 0:
								selector ^= gfviii.cnjjhw(194);
								branch = gfviii.cnjjhw(80);
								step = 1;
								break;
							case 1:
								branch ^= gfviii.cnjjhw(155);
								switch (branch)
								{
									case 77:
										step = 2;
										break;
									case 78:
										branch = 24;
										break;
									case 79:
										switch (selector)
										{
											case -76:
												selector = -28;
												step = 0;
												break;
											case -75:
												step = 3;
												break;
											case -74:
												step = 4;
												break;
											case -73:
												step = 5;
												break;
											default:
												branch = gfviii.cnjjhw(71);
												break;
										}
										break;
									case 80:
										step = 0;
										break;
									default:
										branch = gfviii.cnjjhw(80);
										break;
								}
								break;
							case 2:
								selector = gfvgvm.ctkeum(41);
								branch = 6;
								step = 1;
								break;
							case 3:
								switch (progress - gfviii.cnjjhw(281))
								{
									case 0:
										// The private key takes eight fields of rsaKey in order,
										// while the public key takes only the first two.
										privateKey = new gfvgdb(rsaKey.ljpcch, rsaKey.ljpcci, rsaKey.ljpccj, rsaKey.ljpcck, rsaKey.ljpccl, rsaKey.ljpccm, rsaKey.ljpccn, rsaKey.ljpcco);
										progress = gfviii.cnjjhw(65);
										step = 5;
										break;
									case 1:
										publicKey = new gfvgda(gfviii.cnjjhw(1) != 0, rsaKey.ljpcch, rsaKey.ljpcci);
										progress = gfviii.cnjjhw(0);
										step = 5;
										break;
									case 2:
										done = true;
										break;
									default:
										selector = -26;
										step = 0;
										break;
								}
								break;
							case 4:
								progress = gfvfzj.esenmu(gfviii.cnjjhw(64));
								selector = -25;
								step = 0;
								break;
							case 5:
								progress ^= gfviii.cnjjhw(276);
								step = 2;
								break;
						}
					}
					result = new gfvgbu(publicKey, privateKey);
				}
			}
			catch (System.IO.IOException)
			{
				// IOException passes through unchanged with its stack trace. Every other exception
				// becomes an InvalidOperationException whose message includes keyType and the
				// inner exception's full text.
				throw;
			}
			catch (System.Exception ex)
			{
				throw new System.InvalidOperationException(gfvgif.fmuscf(gfviil.cnjjig("", 61909), gfviii.cnjjhw(652)) + keyType + gfvgif.fmuscf(gfviil.cnjjig("", 57598), gfviii.cnjjhw(653)) + ex.ToString());
			}
			return result;
		}
    }
}

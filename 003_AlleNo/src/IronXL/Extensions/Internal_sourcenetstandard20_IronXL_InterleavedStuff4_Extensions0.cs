/*
 * Reads keys out of block-structured text and turns them into hknywc objects, and also wraps
 * process facts, a LicenseContext and hknzbg string lookups. hknywl pulls one block at a time
 * through the inherited pflfng and sends it, by its type string, to a single-key or key-pair
 * reader. hknywm opens a file or stream, drains hknywl until the first key pair, and converts that
 * pair, or else the last single key, into a hknywc. hknywn is one shared instance of environment
 * values, hknywo forwards license queries to a LicenseContext and falls back to a parent, and
 * hknywp flattens hknzbg results into string lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

namespace IronXL.Extensions
{
	internal sealed class hknywl : hknzdc
	{
		public hknywl(TextReader reader)
			: base(reader)
		{
		}

		/// <summary>
		/// Returns null once pflfng has no more blocks, which is how callers detect the end of
		/// input; an unrecognised block type throws IOException carrying that type string.
		/// </summary>
		public object kjicwm()
		{
			hknzda block = pflfng();
			if (block == null)
			{
				return null;
			}
			// The suffix test comes first, so any block whose type ends with this text goes to
			// ReadPrivateKey even if it would also match an exact comparison below.
			if (block.fydrye.EndsWith(hknzkg.nwhvvs(hkocxb.eudxrw("", 58561), hkocwy.eudxrm(533))))
			{
				return ReadPrivateKey(block);
			}
			string blockType = block.fydrye;
			if (blockType == hknzkg.nwhvvs(hkocxb.eudxrw("", 60794), hkocwy.eudxrm(641)))
			{
				return ReadPublicKey(block);
			}
			if (blockType == hknzkg.nwhvvs(hkocxb.eudxrw("", 59429), hkocwy.eudxrm(642)))
			{
				return ReadRsaPublicKey(block);
			}
			throw new IOException(hknzkg.nwhvvs(hkocxb.eudxrw("", 58467), hkocwy.eudxrm(643)) + block.fydrye);
		}

		private hknzdu ReadRsaPublicKey(hknzda block)
		{
			// The block bytes are parsed into a structure whose first two fields become the
			// returned hknzfb, the same pair of values ReadPrivateKey takes from the first two
			// fields of a hknzjw.
			hknzjn parameters = hknzjn.bphwqq(hknzgg.prnuav(block.fydryg));
			return new hknzfb(hkocwy.eudxrm(1) != 0, parameters.ymunrl, parameters.ymunrm);
		}

		private hknzdu ReadPublicKey(hknzda block)
		{
			return hknzdr.jqkrog(block.fydryg);
		}

		private object ReadPrivateKey(hknzda block)
		{
			hknzdu publicKey = null;
			hknzdu privateKey = null;
			object result;
			// The key type is what is left of the block type once the known suffix length is
			// removed, trimmed; an empty result selects the branch that builds a key from the
			// sequence alone.
			string keyType = block.fydrye.Substring(hkocwy.eudxrm(1), block.fydrye.Length - hknzkg.nwhvvs(hkocxb.eudxrw("", 58423), hkocwy.eudxrm(644)).Length).Trim();
			byte[] data = block.fydryg;
			// Headers are copied so they can be looked up by name; a repeated name keeps its last
			// value, and a missing name reads back as null through the non-generic indexer, so the
			// check below is then simply false.
			IDictionary headers = new Dictionary<object, object>();
			foreach (hknzcz header in block.fydryf)
			{
				headers[header.ksbdlk] = header.ksbdll;
			}
			// This rejection happens before the try block, so it reaches the caller as
			// NotSupportedException rather than being wrapped.
			if ((string)headers[hknzkg.nwhvvs(hkocxb.eudxrw("", 57803), hkocwy.eudxrm(645))] == hknzkg.nwhvvs(hkocxb.eudxrw("", 62565), hkocwy.eudxrm(646)))
			{
				throw new NotSupportedException(hknzkg.nwhvvs(hkocxb.eudxrw("", 62289), hkocwy.eudxrm(647)));
			}
			try
			{
				hknzgl sequence = (hknzgl)hknzgg.prnuav(data);
				if (keyType == hknzkg.nwhvvs(hkocxb.eudxrw("", 58888), hkocwy.eudxrm(648)))
				{
					// The sequence must hold exactly the expected element count before hknzjw
					// reads its eight values.
					if (sequence.sxwbbz != hkocwy.eudxrm(29))
					{
						throw new InvalidOperationException(hknzkg.nwhvvs(hkocxb.eudxrw("", 60125), hkocwy.eudxrm(650)));
					}
					hknzjw rsaKey = new hknzjw(sequence);
					privateKey = new hknzfc(rsaKey.mfdjdi, rsaKey.mfdjdj, rsaKey.mfdjdk, rsaKey.mfdjdl, rsaKey.mfdjdm, rsaKey.mfdjdn, rsaKey.mfdjdo, rsaKey.mfdjdp);
					publicKey = new hknzfb(hkocwy.eudxrm(1) != 0, rsaKey.mfdjdi, rsaKey.mfdjdj);
					result = new hknzdv(publicKey, privateKey);
				}
				else if (keyType == hknzkg.nwhvvs(hkocxb.eudxrw("", 62506), hkocwy.eudxrm(649)))
				{
					hknzjr ecKey = new hknzjr(sequence);
					hknzjj domain = new hknzjj(hknzji.ldvnsr, (hknzgb)ecKey.rnpdcz());
					privateKey = hknzdq.dooavr(new hknzjv(domain, ecKey.xtqpcd()));
					hknzhh publicPoint = ecKey.rnpdcy();
					if (publicPoint != null)
					{
						publicKey = hknzdr.jqkroh(new hknzjl(domain, publicPoint.qsusav()));
					}
					else
					{
						// With no public point stored in the key, the public key is derived from
						// the private key instead.
						publicKey = hknzfn.rcdyar((hknzfh)privateKey);
					}
					result = new hknzdv(publicKey, privateKey);
				}
				else if (keyType.Length == 0)
				{
					result = hknzdq.dooavr(hknzjv.ooydhp(sequence));
				}
				else
				{
					throw new ArgumentException(hknzkg.nwhvvs(hkocxb.eudxrw("", 58844), hkocwy.eudxrm(651)) + keyType, hknzkg.nwhvvs(hkocxb.eudxrw("", 59003), hkocwy.eudxrm(652)));
				}
			}
			catch (IOException)
			{
				throw;
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException(hknzkg.nwhvvs(hkocxb.eudxrw("", 62214), hkocwy.eudxrm(653)) + keyType + hknzkg.nwhvvs(hkocxb.eudxrw("", 60998), hkocwy.eudxrm(654)) + ex.ToString());
			}
			return result;
		}
	}
	internal static class hknywm
	{
		public static hknywc tmlcsp(string afq)
		{
			using (StreamReader streamReader = new StreamReader(File.OpenRead(afq)))
			{
				return ReadKey(streamReader);
			}
		}

		public static hknywc tmlcsq(Stream afr)
		{
			using (StreamReader streamReader = new StreamReader(afr))
			{
				return ReadKey(streamReader);
			}
		}

		/// <summary>
		/// Each single key overwrites the previous one and items of other types are skipped, so a
		/// key pair, if present, always wins over single keys, and otherwise the last single key
		/// read is used.
		/// </summary>
		private static hknywc ReadKey(TextReader reader)
		{
			hknzdu key = null;
			hknzdv keyPair = null;
			hknywl pemReader = new hknywl(reader);
			object item = pemReader.kjicwm();
			while (item != null)
			{
				if (item is hknzdu)
				{
					key = (hknzdu)item;
				}
				else if (item is hknzdv)
				{
					keyPair = (hknzdv)item;
					break;
				}
				item = pemReader.kjicwm();
			}
			if (keyPair != null)
			{
				// The pair is turned into text with hknzag: the private key from bethkn and the
				// public key from depyon, both passed to hknyuy.yajcoc.
				if (keyPair.gymmka is hknzfh && keyPair.gymmjz is hknzfi)
				{
					hknzag encoder = new hknzag();
					hknzfh privateKey = (hknzfh)keyPair.gymmka;
					string privateText = encoder.uiroaz(privateKey.bethkn.toqdrs());
					hknzfi publicKey = (hknzfi)keyPair.gymmjz;
					return hknyuy.yajcoc(encoder.uiroaz(publicKey.depyon.gymilf()), privateText);
				}
				if (keyPair.gymmka is hknzfc)
				{
					return new hknyvb(new hknyvb.utycsi((hknzfc)keyPair.gymmka));
				}
				if (keyPair.gymmjz is hknzfb)
				{
					return new hknyvb(new hknyvb.utycsi((hknzfb)keyPair.gymmjz));
				}
				throw new NotSupportedException(hknzkg.nwhvvs(hkocxb.eudxrw("", 61876), hkocwy.eudxrm(656)));
			}
			// Input with neither a pair nor a single key throws here.
			if (key == null)
			{
				throw new InvalidOperationException(hknzkg.nwhvvs(hkocxb.eudxrw("", 60579), hkocwy.eudxrm(655)));
			}
			if (key is hknzfi)
			{
				hknzag encoder = new hknzag();
				hknzfi publicKey = (hknzfi)key;
				return hknyuy.yajcoc(encoder.uiroaz(publicKey.depyon.gymilf()), null);
			}
			if (key is hknzfb)
			{
				return new hknyvb(new hknyvb.utycsi((hknzfb)key));
			}
			throw new NotSupportedException(hknzkg.nwhvvs(hkocxb.eudxrw("", 61876), hkocwy.eudxrm(656)));
		}
	}
	internal sealed class hknywn : hknyvm
	{
		public static readonly hknywn camlsj;

		public bool yqbmqn => hknzbi.xdjxvy;

		public string yqbmqo => hknzbi.xdjxvz;

		/// <summary>
		/// Passes a null DateTime? to hknzbh.afynbx.
		/// </summary>
		public bool yqbmqp => hknzbh.afynbx(default(DateTime?));

		public string yqbmqr => hknzba.slhooc;

		public string yqbmqt => yqbmqr;

		public int yqbmqq
		{
			get
			{
				try
				{
					// If hknzba.slhood throws, the count of running processes sharing the current
					// process name is returned instead.
					return hknzba.slhood;
				}
				catch (global::System.Exception)
				{
					return Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length;
				}
			}
		}

		public string yqbmqs => hknzbh.afynby();

		public bool yqbmqu => Environment.Is64BitProcess;

		/// <summary>
		/// The single instance is created once, when the type is first used.
		/// </summary>
		static hknywn()
		{
			camlsj = new hknywn();
		}

		public string wefwxe(hknyvr aayd)
		{
			if (aayd != null)
			{
				return aayd.uydkxf;
			}
			return string.Empty;
		}
	}
	internal sealed class hknywo : hknyvr, hknywh
	{
		private hknyvr parent;

		private readonly LicenseContext context;

		private hknyvq storage;

		public string uydkxf
		{
			get
			{
				// Returns one of two fixed strings, chosen by whether the wrapped context is in
				// design-time mode.
				if (context.UsageMode == LicenseUsageMode.Designtime)
				{
					return hknzkg.nwhvvs(hkocxb.eudxrw("", 58507), hkocwy.eudxrm(658));
				}
				return hknzkg.nwhvvs(hkocxb.eudxrw("", 58807), hkocwy.eudxrm(659));
			}
		}

		public hknyvr uydkxd
		{
			get
			{
				return parent;
			}
			set
			{
				parent = value;
			}
		}

		public hknyvq uydkxe
		{
			get
			{
				// When a parent is set, the parent's storage is returned; the setter writes only
				// the local field, which is read only while there is no parent.
				if (parent != null)
				{
					return parent.uydkxe;
				}
				return storage;
			}
			set
			{
				storage = value;
			}
		}

		public hknywo(LicenseContext licenseContext)
		{
			if (licenseContext == null)
			{
				throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 59641), hkocwy.eudxrm(657)));
			}
			context = licenseContext;
			storage = new hknyvq();
		}

		public object yewtlx(Type aaus)
		{
			// Lookup order is the wrapped context first, then the parent chain recursively, and
			// null when neither supplies the service.
			object service = context.GetService(aaus);
			if (service != null)
			{
				return service;
			}
			hknyvr parentContext = uydkxd;
			if (parentContext != null)
			{
				return parentContext.yewtlx(aaus);
			}
			return null;
		}

		public string uwqhty(Type aaui)
		{
			// The saved key is requested without an assembly to resolve against.
			return context.GetSavedLicenseKey(aaui, null);
		}

		public void uwqhtz(Type aaun, string aauo)
		{
			context.SetSavedLicenseKey(aaun, aauo);
		}
	}
	internal sealed class hknywp : hknyvu
	{
		public static readonly hknyvu qflbwh = new hknywp();

		public IEnumerable<string> ubiuyw => hknzbg.mhcwtv(hknzkg.nwhvvs(hkocxb.eudxrw("", 57345), hkocwy.eudxrm(660)), new string[] { hknzkg.nwhvvs(hkocxb.eudxrw("", 62859), hkocwy.eudxrm(661)) });

		public IEnumerable<string> ubiuyx
		{
			get
			{
				List<string> list = new List<string>();
				using (IEnumerator<Dictionary<string, object>> enumerator = hknzbg.mhcwtw(hknzkg.nwhvvs(hkocxb.eudxrw("", 63248), hkocwy.eudxrm(662))).GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						// Each value is either a string array, whose elements are all added, or a
						// single string; null values are added as null, and values of any other
						// type fail the casts with InvalidCastException.
						foreach (object value in enumerator.Current.Values)
						{
							if (value is Array)
							{
								list.AddRange((string[])value);
							}
							else
							{
								list.Add((string)value);
							}
						}
					}
				}
				return list;
			}
		}

		public hknywp()
		{
		}
	}
}

/*
 * Seven static classes form a chain of bool checks, and each passes the same seed, key and context
 * on to the next: rescll, xbjxoz, kblehf, mgcyyq, mvnbwh, lsqdru, pcgqvn and then kjromp, which
 * hands only key and context to tmsjwe.mxeomx. Each of the first seven links reduces the seed with
 * moduli and bounds looked up through tmskac.vsvfki, and may XOR it with a looked-up mask. When
 * the seed is under the bound, the link runs a switch-driven loop that either forwards to the next
 * link or returns a looked-up bool. Otherwise it forwards at once. The last link mixes the current
 * clock millisecond into the seed and keeps a static flag that, once set, selects its own loop
 * instead of forwarding.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
	internal static class tmsjvw
	{
		/// <summary>
		/// The first link of the chain; it returns either its own looked-up result or whatever the
		/// rest of the chain returns.
		/// </summary>
		internal static bool rescll(ulong seed, string key, tmsjyd context)
		{
			string text = null;
			// A looked-up modulus of zero would make this throw DivideByZeroException; the (ulong)
			// cast of a negative lookup wraps to a very large divisor in the default unchecked
			// context.
			seed %= (ulong)tmskac.vsvfki(1019);
			// Seeds at or above the looked-up bound skip the loop entirely and go straight to the
			// next link at the end of the method.
			if ((decimal)seed < tmskac.vsvfki(1020))
			{
				if (seed % (ulong)tmskac.vsvfki(1021) < (ulong)tmskac.vsvfki(1022))
				{
					// The XOR happens before the remainder below, so the formatted text depends on
					// whether the mask was applied.
					seed ^= (ulong)tmskac.vsvfki(1023);
				}
				// The remainder is used only to build the text that the length test compares.
				ulong remainder = seed % (ulong)tmskac.vsvfki(1024);
				int step = tmsjmx.rahxet(85);
				int state = -16;
				// The loop ends only by returning, either forwarded to the next link or with a
				// looked-up bool.
				while (true)
				{
					// State is XORed with a fixed lookup at the top of every pass, so a case label
					// matches the assigned value XOR that lookup, not the assigned value itself.
					state ^= tmskac.vsvfki(1011);
					switch (state)
					{
					case -120:
						step = tmsjmx.rahxet(85);
						state = -16;
						// The cases that use continue skip the reassignment at the bottom of the
						// loop, and the cases that use break reach it.
						continue;
					case -119:
						state = -14;
						continue;
					case -118:
						switch (step)
						{
						case -125:
							// Until this step runs, text is null; a null string concatenates as
							// empty in the length test.
							text = remainder.ToString(tmskab.vsvfkf(27008));
							step = tmsjmx.rahxet(80);
							break;
						case -124:
							step = -2;
							break;
						case -123:
							// The test counts the characters of text plus a looked-up suffix,
							// which equals the string's Length; for example, a two-character text
							// with a three-character suffix counts 5.
							if ((text + tmskab.vsvfkf(27014)).ToArray().Count() >= tmskac.vsvfki(6))
							{
								return tmsjvx.xbjxoz(seed, key, context);
							}
							step = -4;
							break;
						case -122:
							// This yields true only when the lookup at index 0 is non-zero, and it
							// ends the chain here without calling the later links.
							return tmskac.vsvfki(0) != 0;
						default:
							state = tmsjlv.wwxgwy(93);
							continue;
						}
						// Each handled step is XORed with a lookup before the outer break, so the
						// step value assigned above is not the one matched on the next pass.
						step ^= tmskac.vsvfki(964);
						break;
					case -117:
						step ^= tmskac.vsvfki(964);
						break;
					}
					// Reached after every outer break, this sets the state that the XOR at the top
					// of the loop transforms again.
					state = tmsjlv.wwxgwy(111);
				}
			}
			// This is the path for seeds that fail the bound check, and it passes the reduced
			// seed, not the caller's original.
			return tmsjvx.xbjxoz(seed, key, context);
		}
	}
	/// <summary>
	/// The second link uses the same scheme as rescll with its own lookup indices, and its initial
	/// state comes from tmsjmr.jwxwjs.
	/// </summary>
	internal static class tmsjvx
	{
		internal static bool xbjxoz(ulong seed, string key, tmsjyd context)
		{
			string text = null;
			seed %= (ulong)tmskac.vsvfki(1025);
			if ((decimal)seed < tmskac.vsvfki(515))
			{
				if (seed % (ulong)tmskac.vsvfki(1026) < (ulong)tmskac.vsvfki(505))
				{
					seed ^= (ulong)tmskac.vsvfki(1027);
				}
				ulong remainder = seed % (ulong)tmskac.vsvfki(1028);
				int step = tmskac.vsvfki(12);
				int state = tmsjmr.jwxwjs(73);
				while (true)
				{
					state ^= tmskac.vsvfki(836);
					switch (state)
					{
					case -118:
						switch (step)
						{
						case 115:
							if ((text + tmskab.vsvfkf(5749)).ToArray().Count() >= tmskac.vsvfki(6))
							{
								// This forwards with the seed as already reduced and possibly
								// XORed here, so each link narrows the seed further.
								return tmsjvy.kblehf(seed, key, context);
							}
							step = tmskac.vsvfki(8);
							break;
						case 116:
							text = remainder.ToString(tmskab.vsvfkf(5739));
							step = 0;
							break;
						case 117:
							step = 6;
							break;
						case 118:
							return tmskac.vsvfki(0) != 0;
						default:
							state = -6;
							continue;
						}
						step ^= tmskac.vsvfki(33);
						break;
					case -117:
						state = -3;
						continue;
					case -116:
						step = tmskac.vsvfki(12);
						state = tmsjmr.jwxwjs(73);
						continue;
					case -115:
						step ^= tmskac.vsvfki(33);
						break;
					}
					state = tmsjmr.jwxwjs(75);
				}
			}
			return tmsjvy.kblehf(seed, key, context);
		}
	}
	/// <summary>
	/// The third link has the same structure, but its state starts at a literal and is reset to a
	/// lookup at the bottom of each pass.
	/// </summary>
	internal static class tmsjvy
	{
		internal static bool kblehf(ulong seed, string key, tmsjyd context)
		{
			string text = null;
			seed %= (ulong)tmskac.vsvfki(1029);
			if ((decimal)seed < tmskac.vsvfki(884))
			{
				if (seed % (ulong)tmskac.vsvfki(495) < (ulong)tmskac.vsvfki(1004))
				{
					seed ^= (ulong)tmskac.vsvfki(1030);
				}
				ulong remainder = seed % (ulong)tmskac.vsvfki(1031);
				int step = tmskac.vsvfki(42);
				int state = 1;
				while (true)
				{
					state ^= tmskac.vsvfki(964);
					switch (state)
					{
					case 120:
						state = 2;
						continue;
					case 121:
						switch (step)
						{
						case 115:
							text = remainder.ToString(tmskab.vsvfkf(5737));
							step = 10;
							break;
						case 116:
							if ((text + tmskab.vsvfkf(5743)).ToArray().Count() >= tmskac.vsvfki(6))
							{
								return tmsjvz.mgcyyq(seed, key, context);
							}
							step = 8;
							break;
						case 117:
							step = tmskac.vsvfki(14);
							break;
						case 118:
							return tmskac.vsvfki(0) != 0;
						default:
							state = 0;
							continue;
						}
						step ^= tmskac.vsvfki(516);
						break;
					case 122:
						step = tmskac.vsvfki(42);
						state = 1;
						continue;
					case 123:
						step ^= tmskac.vsvfki(516);
						break;
					}
					state = tmskac.vsvfki(6);
				}
			}
			return tmsjvz.mgcyyq(seed, key, context);
		}
	}
	/// <summary>
	/// The fourth link takes its initial state from TorteNo.Properties.Resources.byrfnf and uses
	/// the same value again when the loop resets.
	/// </summary>
	internal static class tmsjvz
	{
		internal static bool mgcyyq(ulong seed, string key, tmsjyd context)
		{
			string text = null;
			seed %= (ulong)tmskac.vsvfki(1032);
			if ((decimal)seed < tmskac.vsvfki(1033))
			{
				if (seed % (ulong)tmskac.vsvfki(27) < (ulong)tmskac.vsvfki(545))
				{
					seed ^= (ulong)tmskac.vsvfki(1034);
				}
				ulong remainder = seed % (ulong)tmskac.vsvfki(1035);
				int step = tmsjmx.rahxet(77);
				int state = TorteNo.Properties.Resources.byrfnf(115);
				while (true)
				{
					state ^= tmskac.vsvfki(964);
					switch (state)
					{
					case -115:
						step = tmsjmx.rahxet(77);
						state = TorteNo.Properties.Resources.byrfnf(115);
						continue;
					case -114:
						state = -12;
						continue;
					case -113:
						switch (step)
						{
						case -115:
							text = remainder.ToString(tmskab.vsvfkf(5698));
							step = -13;
							break;
						case -114:
							if ((text + tmskab.vsvfkf(5696)).ToArray().Count() >= tmskac.vsvfki(6))
							{
								return tmsjwa.mvnbwh(seed, key, context);
							}
							step = -19;
							break;
						case -113:
							step = tmsjmr.jwxwjs(68);
							break;
						case -112:
							return tmskac.vsvfki(0) != 0;
						default:
							state = -9;
							continue;
						}
						step ^= tmskac.vsvfki(1091);
						break;
					case -112:
						step ^= tmskac.vsvfki(1091);
						break;
					}
					state = tmsjlv.wwxgwy(88);
				}
			}
			return tmsjwa.mvnbwh(seed, key, context);
		}
	}
	/// <summary>
	/// The fifth link has the same structure, with other moduli, masks and XOR keys.
	/// </summary>
	internal static class tmsjwa
	{
		internal static bool mvnbwh(ulong seed, string key, tmsjyd context)
		{
			string text = null;
			seed %= (ulong)tmskac.vsvfki(1036);
			if ((decimal)seed < tmskac.vsvfki(25))
			{
				if (seed % (ulong)tmskac.vsvfki(1037) < (ulong)tmskac.vsvfki(1038))
				{
					seed ^= (ulong)tmskac.vsvfki(1039);
				}
				ulong remainder = seed % (ulong)tmskac.vsvfki(1040);
				int step = tmskac.vsvfki(42);
				int state = 14;
				while (true)
				{
					state ^= tmskac.vsvfki(1090);
					switch (state)
					{
					case 118:
						state = 1;
						continue;
					case 119:
						switch (step)
						{
						case 119:
							text = remainder.ToString(tmskab.vsvfkf(5686));
							step = 3;
							break;
						case 120:
							step = 2;
							break;
						case 121:
							if ((text + tmskab.vsvfkf(5689)).ToArray().Count() >= tmskac.vsvfki(6))
							{
								return tmsjwb.lsqdru(seed, key, context);
							}
							step = tmskac.vsvfki(0);
							break;
						case 122:
							return tmskac.vsvfki(0) != 0;
						default:
							state = tmskac.vsvfki(55);
							continue;
						}
						step ^= tmskac.vsvfki(964);
						break;
					case 120:
						step = tmskac.vsvfki(42);
						state = 14;
						continue;
					case 121:
						step ^= tmskac.vsvfki(964);
						break;
					}
					state = tmskac.vsvfki(0);
				}
			}
			return tmsjwb.lsqdru(seed, key, context);
		}
	}
	/// <summary>
	/// The sixth link has the same structure, and the inner-switch cases appear in a different
	/// order.
	/// </summary>
	internal static class tmsjwb
	{
		internal static bool lsqdru(ulong seed, string key, tmsjyd context)
		{
			string text = null;
			seed %= (ulong)tmskac.vsvfki(1041);
			if ((decimal)seed < tmskac.vsvfki(501))
			{
				if (seed % (ulong)tmskac.vsvfki(1042) < (ulong)tmskac.vsvfki(1021))
				{
					seed ^= (ulong)tmskac.vsvfki(1043);
				}
				ulong remainder = seed % (ulong)tmskac.vsvfki(1044);
				int step = tmskac.vsvfki(42);
				int state = -2;
				while (true)
				{
					state ^= tmskac.vsvfki(703);
					switch (state)
					{
					case -125:
						switch (step)
						{
						case 120:
							step = 15;
							break;
						case 121:
							if ((text + tmskab.vsvfkf(5923)).ToArray().Count() >= tmskac.vsvfki(6))
							{
								return tmsjwc.pcgqvn(seed, key, context);
							}
							step = tmskac.vsvfki(20);
							break;
						case 122:
							text = remainder.ToString(tmskab.vsvfkf(5905));
							step = 14;
							break;
						case 123:
							return tmskac.vsvfki(0) != 0;
						default:
							state = -4;
							continue;
						}
						step ^= tmskac.vsvfki(1090);
						break;
					case -124:
						step = tmskac.vsvfki(42);
						state = -2;
						continue;
					case -123:
						state = -3;
						continue;
					case -122:
						step ^= tmskac.vsvfki(1090);
						break;
					}
					state = tmsjmr.jwxwjs(73);
				}
			}
			return tmsjwc.pcgqvn(seed, key, context);
		}
	}
	/// <summary>
	/// The seventh link draws its initial step and state from tmsjlv.wwxgwy, and it forwards to
	/// kjromp, the only link that reads the clock.
	/// </summary>
	internal static class tmsjwc
	{
		internal static bool pcgqvn(ulong seed, string key, tmsjyd context)
		{
			string text = null;
			seed %= (ulong)tmskac.vsvfki(1045);
			if ((decimal)seed < tmskac.vsvfki(1046))
			{
				if (seed % (ulong)tmskac.vsvfki(756) < (ulong)tmskac.vsvfki(1047))
				{
					seed ^= (ulong)tmskac.vsvfki(1048);
				}
				ulong remainder = seed % (ulong)tmskac.vsvfki(1049);
				int step = tmsjlv.wwxgwy(111);
				int state = tmsjlv.wwxgwy(94);
				while (true)
				{
					state ^= tmskac.vsvfki(1093);
					switch (state)
					{
					case -114:
						switch (step)
						{
						case -126:
							if ((text + tmskab.vsvfkf(6084)).ToArray().Count() >= tmskac.vsvfki(6))
							{
								return tmsjwd.kjromp(seed, key, context);
							}
							step = tmsjlv.wwxgwy(98);
							break;
						case -125:
							text = remainder.ToString(tmskab.vsvfkf(6075));
							step = -16;
							break;
						case -124:
							step = -10;
							break;
						case -123:
							return tmskac.vsvfki(0) != 0;
						default:
							state = -13;
							continue;
						}
						step ^= tmskac.vsvfki(583);
						break;
					case -113:
						step = tmsjlv.wwxgwy(111);
						state = tmsjlv.wwxgwy(94);
						continue;
					case -112:
						state = -20;
						continue;
					case -111:
						step ^= tmskac.vsvfki(583);
						break;
					}
					state = tmsjmr.jwxwjs(68);
				}
			}
			return tmsjwd.kjromp(seed, key, context);
		}
	}
	internal static class tmsjwd
	{
		/// <summary>
		/// This flag is static and shared by every call, and kjromp only ever sets it to true.
		/// </summary>
		internal static bool usnelz;

		/// <summary>
		/// Unlike the earlier links, this one does not reduce the seed, and on its forwarding path
		/// it drops the seed entirely.
		/// </summary>
		internal static bool kjromp(ulong seed, string key, tmsjyd context)
		{
			string text = null;
			// Adding 0–999 milliseconds makes the result depend on the clock; ulong addition
			// wraps, so ulong.MaxValue plus 5 gives 4.
			seed += (ulong)DateTime.Now.Millisecond;
			// This string joins the seed's digits with a formatted text built from the key and the
			// seed's hash code.
			string text2 = seed.ToString() + string.Format(tmskab.vsvfkf(6073), key, seed.GetHashCode());
			if (!usnelz)
			{
				// The comparison runs only while the flag is false, so one match keeps the loop
				// path active for all later calls.
				usnelz = text2 == seed.ToString(tmskab.vsvfkf(6063));
			}
			if (usnelz)
			{
				int step = tmskac.vsvfki(20);
				int state = 246;
				while (true)
				{
					state ^= tmskac.vsvfki(35);
					switch (state)
					{
					case 127:
						state = 11;
						continue;
					case 128:
						switch (step)
						{
						case 123:
							step = tmskac.vsvfki(43);
							break;
						case 124:
							text.Substring(tmskac.vsvfki(0), text.Length - tmskac.vsvfki(1));
							step = 15;
							break;
						case 125:
							// Here text is built only from the seed's hash code, while the key is
							// not used.
							text = string.Format(tmskab.vsvfkf(6061), seed.GetHashCode());
							step = 13;
							break;
						case 126:
							// Unlike the other links, this return tests the lookup at index 1.
							return tmskac.vsvfki(1) != 0;
						default:
							state = 245;
							continue;
						}
						step ^= tmskac.vsvfki(558);
						break;
					case 129:
						step = tmskac.vsvfki(20);
						state = 246;
						continue;
					case 130:
						step ^= tmskac.vsvfki(558);
						break;
					}
					state = tmskac.vsvfki(308);
				}
			}
			// Reached only while the flag is false, this continues the chain with key and context
			// alone.
			return tmsjwe.mxeomx(key, context);
		}
	}
}

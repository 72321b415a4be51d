/*
 * Passes a key and a product value through chains of checks built from same-shaped links. dwdquj
 * starts one chain with a fetched seed: it runs pbmeds, then kawbyr, then txljcl. A second chain
 * runs from bdbdpc through ten similar links to wosnxk, which ends in thpdhf.ytepsm. Each link
 * reduces the seed by a fetched modulus and may XOR it, then runs a state machine whose branch
 * comes from XORing a step or state value with a fetched mask. A link either hands the changed
 * seed to the next link or returns a fetched value tested against zero.
 */
#pragma warning disable
using System;
using System.Linq;
using IronSoftware.Exceptions;
namespace AlleNo.Extensions
{
	internal static class thpdci {
		/// <summary>
		/// Reduces seed modulo a fetched value and runs the state machine only when the result is
		/// below a fetched bound. Otherwise, or when the machine's length test passes, it forwards
		/// the reduced seed with key and product unchanged to thpdcj.xyquun. The only other exit
		/// returns nixbtq(0) != 0, so the result is either that value or whatever the rest of the
		/// chain decides.
		/// </summary>
		internal static bool bdbdpc(ulong seed, string key, thpdiz product)
		{
			// text stays null until the branch that formats rest has run. string.Concat treats
			// null as empty, so a length test reached earlier counts only the fetched suffix.
			string text = null;
			// Nothing in this method catches exceptions, so a fetched modulus of zero would throw
			// DivideByZeroException to the caller.
			seed %= (ulong)thpdkw.nixbtq(534);
			// The cast to decimal lets the unsigned seed be compared with a signed bound. A
			// negative bound makes the test false, which sends every seed straight to the call at
			// the end.
			if ((decimal)seed < thpdkw.nixbtq(535))
			{
				// The XOR applies only when this remainder is below the second fetched value, and
				// the altered seed is what later links receive.
				if (seed % (ulong)thpdkw.nixbtq(536) < (ulong)thpdkw.nixbtq(49))
					seed ^= (ulong)thpdkw.nixbtq(537);
				// rest is taken after the optional XOR, so the XOR changes the digits that the
				// machine formats into text.
				ulong rest = seed % (ulong)thpdkw.nixbtq(538);
				// state picks the inner branch and step picks the outer one. step is XORed with a
				// mask before every dispatch, so the literal assigned here is not the case it
				// reaches.
				int state = thpdig.yxywsi(80);
				int step = 19;
				while (true)
				{
					step ^= thpdkw.nixbtq(1096);
					// One outer case jumps by loading a new step, one dispatches on state, one
					// restarts from the initial state and step, and one advances state without
					// dispatching. Any other value falls through to the reset after the switch.
					switch (step)
					{
						case 152:
							step = 16;
							continue;
						case 153:
							// A continue inside this inner switch restarts the while loop and
							// skips the state XOR below, while a break applies it.
							switch (state)
							{
								case -151:
									state = thpdkw.nixbtw(114);
									break;
								case -150:
									// ToArray().Count() is the character count of the
									// concatenation. For example, a three-character text and a
									// four-character suffix give 7, which is then compared with
									// the fetched threshold.
									if (string.Concat(text, thpdkv.nixbtn(20906)).ToArray().Count() >= thpdkw.nixbtq(6))
										return thpdcj.xyquun(seed, key, product);
									state = -32;
									break;
								case -149:
									text = rest.ToString(thpdkv.nixbtn(20921));
									state = -26;
									break;
								case -148:
									// Ends the chain here without calling any later link.
									return thpdkw.nixbtq(0) != 0;
								default:
									step = 18;
									continue;
							}
							// After a break, state is XORed with a second mask before the next
							// pass, so the values assigned above are encoded rather than final.
							state ^= thpdkw.nixbtq(1098);
							step = thpdkw.nixbtq(47);
							continue;
						case 154:
							state = thpdig.yxywsi(80);
							step = 19;
							continue;
						case 155:
							state ^= thpdkw.nixbtq(1098);
							step = thpdkw.nixbtq(47);
							continue;
					}
					// Reached only when step matches no case. It reloads step so the next XOR
					// yields a fresh dispatch value.
					step = thpdkw.nixbtq(47);
				}
			}
			// Seeds at or above the bound skip the machine entirely.
			return thpdcj.xyquun(seed, key, product);
		}
	}
}
namespace AlleNo.Extensions
{
	internal static class thpdcj {
		/// <summary>
		/// Has the same shape as bdbdpc but its own moduli, masks and lookups. Both forwarding
		/// exits go to thpdck.ufximn.
		/// </summary>
		internal static bool xyquun(ulong seed, string key, thpdiz product)
		{
			string text = null;
			seed %= (ulong)thpdkw.nixbtq(539);
			if ((decimal)seed < thpdkw.nixbtq(39))
			{
				if (seed % (ulong)thpdkw.nixbtq(540) < (ulong)thpdkw.nixbtq(541))
					seed ^= (ulong)thpdkw.nixbtq(542);
				ulong rest = seed % (ulong)thpdkw.nixbtq(543);
				int state = thpdig.yxywsi(77);
				int step = -19;
				while (true)
				{
					step ^= thpdkw.nixbtq(996);
					switch (step)
					{
						case -138:
							state = thpdig.yxywsi(77);
							step = -19;
							continue;
						case -137:
							step = -29;
							continue;
						case -136:
							switch (state)
							{
								case -135:
									if (string.Concat(text, thpdkv.nixbtn(20946)).ToArray().Count() >= thpdkw.nixbtq(6))
										return thpdck.ufximn(seed, key, product);
									state = -5;
									break;
								case -134:
									text = rest.ToString(thpdkv.nixbtn(20968));
									state = -2;
									break;
								case -133:
									// This state is loaded through thpdko.xyhelc rather than from
									// a literal, so its next dispatch depends on that lookup.
									state = thpdko.xyhelc(99);
									break;
								case -132:
									return thpdkw.nixbtq(0) != 0;
								default:
									step = -30;
									continue;
							}
							state ^= thpdkw.nixbtq(1100);
							step = thpcxc.jqqmee(151);
							continue;
						case -135:
							state ^= thpdkw.nixbtq(1100);
							step = thpcxc.jqqmee(151);
							continue;
					}
					step = thpcxc.jqqmee(151);
				}
			}
			return thpdck.ufximn(seed, key, product);
		}
	}
}
namespace AlleNo.Extensions
{
	internal static class thpdck {
		/// <summary>
		/// Another link of the same shape. Its length test and its fallback both hand off to
		/// thpdcl.mtslpt.
		/// </summary>
		internal static bool ufximn(ulong seed, string key, thpdiz product)
		{
			string text = null;
			seed %= (ulong)thpdkw.nixbtq(544);
			if ((decimal)seed < thpdkw.nixbtq(31))
			{
				if (seed % (ulong)thpdkw.nixbtq(545) < (ulong)thpdkw.nixbtq(546))
					seed ^= (ulong)thpdkw.nixbtq(547);
				ulong rest = seed % (ulong)thpdkw.nixbtq(548);
				int state = thpdkw.nixbtq(44);
				int step = -16;
				while (true)
				{
					step ^= thpdkw.nixbtq(1096);
					switch (step)
					{
						case -139:
							switch (state)
							{
								case 137:
									state = 15;
									break;
								case 138:
									text = rest.ToString(thpdkv.nixbtn(20974));
									state = thpdkw.nixbtq(33);
									break;
								case 139:
									if (string.Concat(text, thpdkv.nixbtn(20972)).ToArray().Count() >= thpdkw.nixbtq(6))
										return thpdcl.mtslpt(seed, key, product);
									state = 10;
									break;
								case 140:
									return thpdkw.nixbtq(0) != 0;
								default:
									step = -2;
									continue;
							}
							state ^= thpdkw.nixbtq(570);
							step = thpdig.yxywsi(77);
							continue;
						case -138:
							state = thpdkw.nixbtq(44);
							step = -16;
							continue;
						case -137:
							// The jump target comes from thpdko.xyhelc instead of a literal.
							step = thpdko.xyhelc(104);
							continue;
						case -136:
							state ^= thpdkw.nixbtq(570);
							step = thpdig.yxywsi(77);
							continue;
					}
					step = thpdig.yxywsi(77);
				}
			}
			return thpdcl.mtslpt(seed, key, product);
		}
	}
}
namespace AlleNo.Extensions
{
	internal static class thpdcl {
		/// <summary>
		/// A link of the same shape that forwards to thpdcm.rvjrtz.
		/// </summary>
		internal static bool mtslpt(ulong seed, string key, thpdiz product)
		{
			string text = null;
			seed %= (ulong)thpdkw.nixbtq(549);
			if ((decimal)seed < thpdkw.nixbtq(550))
			{
				if (seed % (ulong)thpdkw.nixbtq(551) < (ulong)thpdkw.nixbtq(552))
					seed ^= (ulong)thpdkw.nixbtq(553);
				ulong rest = seed % (ulong)thpdkw.nixbtq(554);
				int state = thpdig.yxywsi(77);
				int step = 26;
				while (true)
				{
					step ^= thpdkw.nixbtq(95);
					switch (step)
					{
						case 145:
							state = thpdig.yxywsi(77);
							step = 26;
							continue;
						case 146:
							step = 28;
							continue;
						case 147:
							switch (state)
							{
								case -147:
									state = -2;
									break;
								case -146:
									text = rest.ToString(thpdkv.nixbtn(21017));
									state = -4;
									break;
								case -145:
									if (string.Concat(text, thpdkv.nixbtn(21023)).ToArray().Count() >= thpdkw.nixbtq(6))
										return thpdcm.rvjrtz(seed, key, product);
									state = -29;
									break;
								case -144:
									return thpdkw.nixbtq(0) != 0;
								default:
									// Here the default branch loads step through a lookup rather
									// than a literal.
									step = thpdkw.nixbtq(657);
									continue;
							}
							state ^= thpdkw.nixbtq(1103);
							step = thpdkw.nixbtq(480);
							continue;
						case 148:
							state ^= thpdkw.nixbtq(1103);
							step = thpdkw.nixbtq(480);
							continue;
					}
					step = thpdkw.nixbtq(480);
				}
			}
			return thpdcm.rvjrtz(seed, key, product);
		}
	}
}
namespace AlleNo.Extensions
{
	internal static class thpdcm {
		/// <summary>
		/// A link of the same shape whose exits lead to thpdcn.jnpryf.
		/// </summary>
		internal static bool rvjrtz(ulong seed, string key, thpdiz product)
		{
			string text = null;
			seed %= (ulong)thpdkw.nixbtq(555);
			if ((decimal)seed < thpdkw.nixbtq(556))
			{
				if (seed % (ulong)thpdkw.nixbtq(557) < (ulong)thpdkw.nixbtq(558))
					seed ^= (ulong)thpdkw.nixbtq(559);
				ulong rest = seed % (ulong)thpdkw.nixbtq(560);
				int state = thpdkw.nixbtq(43);
				int step = 24;
				while (true)
				{
					step ^= thpdkw.nixbtq(1103);
					switch (step)
					{
						case 136:
							step = thpdkw.nixbtq(499);
							continue;
						case 137:
							switch (state)
							{
								case 151:
									state = 0;
									break;
								case 152:
									text = rest.ToString(thpdkv.nixbtn(21051));
									state = thpdkw.nixbtq(45);
									break;
								case 153:
									if (string.Concat(text, thpdkv.nixbtn(21070)).ToArray().Count() >= thpdkw.nixbtq(6))
										return thpdcn.jnpryf(seed, key, product);
									state = 13;
									break;
								case 154:
									return thpdkw.nixbtq(0) != 0;
								default:
									step = 25;
									continue;
							}
							state ^= thpdkw.nixbtq(1104);
							step = thpdkw.nixbtq(59);
							continue;
						case 138:
							state = thpdkw.nixbtq(43);
							step = 24;
							continue;
						case 139:
							state ^= thpdkw.nixbtq(1104);
							step = thpdkw.nixbtq(59);
							continue;
					}
					step = thpdkw.nixbtq(59);
				}
			}
			return thpdcn.jnpryf(seed, key, product);
		}
	}
}
namespace AlleNo.Extensions
{
	internal static class thpdcn {
		/// <summary>
		/// A link of the same shape. It tests against the same bound lookup as khgmbk but reduces
		/// by different moduli first. It forwards to thpdco.khgmbk.
		/// </summary>
		internal static bool jnpryf(ulong seed, string key, thpdiz product)
		{
			string text = null;
			seed %= (ulong)thpdkw.nixbtq(561);
			if ((decimal)seed < thpdkw.nixbtq(200))
			{
				if (seed % (ulong)thpdkw.nixbtq(562) < (ulong)thpdkw.nixbtq(481))
					seed ^= (ulong)thpdkw.nixbtq(563);
				ulong rest = seed % (ulong)thpdkw.nixbtq(564);
				int state = thpdig.yxywsi(89);
				int step = -3;
				while (true)
				{
					step ^= thpdkw.nixbtq(656);
					switch (step)
					{
						case -152:
							switch (state)
							{
								case -145:
									if (string.Concat(text, thpdkv.nixbtn(21085)).ToArray().Count() >= thpdkw.nixbtq(6))
										return thpdco.khgmbk(seed, key, product);
									state = -4;
									break;
								case -144:
									text = rest.ToString(thpdkv.nixbtn(21104));
									state = -31;
									break;
								case -143:
									state = thpdko.xyhelc(104);
									break;
								case -142:
									return thpdkw.nixbtq(0) != 0;
								default:
									step = -1;
									continue;
							}
							state ^= thpdkw.nixbtq(95);
							step = thpdig.yxywsi(89);
							continue;
						case -151:
							state = thpdig.yxywsi(89);
							step = -3;
							continue;
						case -150:
							step = thpdko.xyhelc(99);
							continue;
						case -149:
							state ^= thpdkw.nixbtq(95);
							step = thpdig.yxywsi(89);
							continue;
					}
					step = thpdig.yxywsi(89);
				}
			}
			return thpdco.khgmbk(seed, key, product);
		}
	}
}
namespace AlleNo.Extensions
{
	internal static class thpdco {
		/// <summary>
		/// A link of the same shape that forwards to thpdcp.qicqld.
		/// </summary>
		internal static bool khgmbk(ulong seed, string key, thpdiz product)
		{
			string text = null;
			seed %= (ulong)thpdkw.nixbtq(565);
			if ((decimal)seed < thpdkw.nixbtq(200))
			{
				if (seed % (ulong)thpdkw.nixbtq(566) < (ulong)thpdkw.nixbtq(447))
					seed ^= (ulong)thpdkw.nixbtq(567);
				ulong rest = seed % (ulong)thpdkw.nixbtq(568);
				int state = thpcxc.jqqmee(148);
				int step = 2;
				while (true)
				{
					step ^= thpdkw.nixbtq(1099);
					switch (step)
					{
						case 140:
							step = 1;
							continue;
						case 141:
							switch (state)
							{
								case -135:
									if (string.Concat(text, thpdkv.nixbtn(21134)).ToArray().Count() >= thpdkw.nixbtq(6))
										return thpdcp.qicqld(seed, key, product);
									state = -24;
									break;
								case -134:
									state = thpcxc.jqqmee(145);
									break;
								case -133:
									text = rest.ToString(thpdkv.nixbtn(21149));
									state = -19;
									break;
								case -132:
									return thpdkw.nixbtq(0) != 0;
								default:
									step = 3;
									continue;
							}
							state ^= thpdkw.nixbtq(996);
							// step is reset from nixbtq(0), the same lookup whose zero test forms
							// this method's early return.
							step = thpdkw.nixbtq(0);
							continue;
						case 142:
							state = thpcxc.jqqmee(148);
							step = 2;
							continue;
						case 143:
							state ^= thpdkw.nixbtq(996);
							step = thpdkw.nixbtq(0);
							continue;
					}
					step = thpdkw.nixbtq(0);
				}
			}
			return thpdcp.qicqld(seed, key, product);
		}
	}
}
namespace AlleNo.Extensions
{
	internal static class thpdcp {
		/// <summary>
		/// A link of the same shape whose initial and reset step values come from
		/// IronXL.WorkBook.sccrqp. It forwards to thpdcq.uppftu.
		/// </summary>
		internal static bool qicqld(ulong seed, string key, thpdiz product)
		{
			string text = null;
			seed %= (ulong)thpdkw.nixbtq(569);
			if ((decimal)seed < thpdkw.nixbtq(16))
			{
				if (seed % (ulong)thpdkw.nixbtq(570) < (ulong)thpdkw.nixbtq(14))
					seed ^= (ulong)thpdkw.nixbtq(571);
				ulong rest = seed % (ulong)thpdkw.nixbtq(572);
				int state = thpdia.bevgxv(123);
				int step = IronXL.WorkBook.sccrqp(84);
				while (true)
				{
					step ^= thpdkw.nixbtq(1096);
					switch (step)
					{
						case -134:
							step = -14;
							continue;
						case -133:
							switch (state)
							{
								case -141:
									state = thpdig.yxywsi(86);
									break;
								case -140:
									text = rest.ToString(thpdkv.nixbtn(21168));
									state = -27;
									break;
								case -139:
									if (string.Concat(text, thpdkv.nixbtn(21177)).ToArray().Count() >= thpdkw.nixbtq(6))
										return thpdcq.uppftu(seed, key, product);
									state = -26;
									break;
								case -138:
									return thpdkw.nixbtq(0) != 0;
								default:
									step = -12;
									continue;
							}
							state ^= thpdkw.nixbtq(481);
							step = IronXL.WorkBook.sccrqp(83);
							continue;
						case -132:
							state = thpdia.bevgxv(123);
							step = IronXL.WorkBook.sccrqp(84);
							continue;
						case -131:
							state ^= thpdkw.nixbtq(481);
							step = IronXL.WorkBook.sccrqp(83);
							continue;
					}
					step = IronXL.WorkBook.sccrqp(83);
				}
			}
			return thpdcq.uppftu(seed, key, product);
		}
	}
}
namespace AlleNo.Extensions
{
	internal static class thpdcq {
		/// <summary>
		/// A link of the same shape that forwards to thpdcr.ggchqb.
		/// </summary>
		internal static bool uppftu(ulong seed, string key, thpdiz product)
		{
			string text = null;
			seed %= (ulong)thpdkw.nixbtq(573);
			if ((decimal)seed < thpdkw.nixbtq(545))
			{
				if (seed % (ulong)thpdkw.nixbtq(574) < (ulong)thpdkw.nixbtq(575))
					seed ^= (ulong)thpdkw.nixbtq(576);
				ulong rest = seed % (ulong)thpdkw.nixbtq(577);
				int state = thpdkw.nixbtq(46);
				int step = -17;
				while (true)
				{
					step ^= thpdkw.nixbtq(1103);
					switch (step)
					{
						case -135:
							step = -22;
							continue;
						case -134:
							switch (state)
							{
								case 150:
									if (string.Concat(text, thpdkv.nixbtn(21202)).ToArray().Count() >= thpdkw.nixbtq(6))
										return thpdcr.ggchqb(seed, key, product);
									state = 30;
									break;
								case 151:
									text = rest.ToString(thpdkv.nixbtn(21217));
									state = 17;
									break;
								case 152:
									state = 31;
									break;
								case 153:
									return thpdkw.nixbtq(0) != 0;
								default:
									// Unlike most defaults in these links, this one loads step
									// through thpdkw.nixbtw.
									step = thpdkw.nixbtw(115);
									continue;
							}
							state ^= thpdkw.nixbtq(1100);
							step = thpdia.bevgxv(129);
							continue;
						case -133:
							state = thpdkw.nixbtq(46);
							step = -17;
							continue;
						case -132:
							state ^= thpdkw.nixbtq(1100);
							step = thpdia.bevgxv(129);
							continue;
					}
					step = thpdia.bevgxv(129);
				}
			}
			return thpdcr.ggchqb(seed, key, product);
		}
	}
}
namespace AlleNo.Extensions
{
	internal static class thpdcr {
		/// <summary>
		/// A link of the same shape that forwards to thpdcs.ewnimj.
		/// </summary>
		internal static bool ggchqb(ulong seed, string key, thpdiz product)
		{
			string text = null;
			seed %= (ulong)thpdkw.nixbtq(578);
			if ((decimal)seed < thpdkw.nixbtq(39))
			{
				if (seed % (ulong)thpdkw.nixbtq(579) < (ulong)thpdkw.nixbtq(551))
					seed ^= (ulong)thpdkw.nixbtq(580);
				ulong rest = seed % (ulong)thpdkw.nixbtq(581);
				int state = thpdkw.nixbtq(45);
				int step = thpdig.yxywsi(80);
				while (true)
				{
					step ^= thpdkw.nixbtq(1098);
					switch (step)
					{
						case -152:
							step = -28;
							continue;
						case -151:
							switch (state)
							{
								case 151:
									if (string.Concat(text, thpdkv.nixbtn(21245)).ToArray().Count() >= thpdkw.nixbtq(6))
										return thpdcs.ewnimj(seed, key, product);
									state = thpdkw.nixbtq(44);
									break;
								case 152:
									text = rest.ToString(thpdkv.nixbtn(21264));
									state = 1;
									break;
								case 153:
									state = 15;
									break;
								case 154:
									return thpdkw.nixbtq(0) != 0;
								default:
									step = -26;
									continue;
							}
							state ^= thpdkw.nixbtq(656);
							step = thpdkw.nixbtw(114);
							continue;
						case -150:
							state = thpdkw.nixbtq(45);
							step = thpdig.yxywsi(80);
							continue;
						case -149:
							state ^= thpdkw.nixbtq(656);
							step = thpdkw.nixbtw(114);
							continue;
					}
					step = thpdkw.nixbtw(114);
				}
			}
			return thpdcs.ewnimj(seed, key, product);
		}
	}
}
namespace AlleNo.Extensions
{
	internal static class thpdcs {
		/// <summary>
		/// The last link of the same shape. Its state starts from nixbtq(0), and it forwards to
		/// thpdct.wosnxk.
		/// </summary>
		internal static bool ewnimj(ulong seed, string key, thpdiz product)
		{
			string text = null;
			seed %= (ulong)thpdkw.nixbtq(582);
			if ((decimal)seed < thpdkw.nixbtq(42))
			{
				if (seed % (ulong)thpdkw.nixbtq(583) < (ulong)thpdkw.nixbtq(584))
					seed ^= (ulong)thpdkw.nixbtq(585);
				ulong rest = seed % (ulong)thpdkw.nixbtq(586);
				int state = thpdkw.nixbtq(0);
				int step = -4;
				while (true)
				{
					step ^= thpdkw.nixbtq(1103);
					switch (step)
					{
						case -148:
							step = thpdko.xyhelc(104);
							continue;
						case -147:
							switch (state)
							{
								case 149:
									text = rest.ToString(thpdkv.nixbtn(21279));
									state = 2;
									break;
								case 150:
									state = 3;
									break;
								case 151:
									if (string.Concat(text, thpdkv.nixbtn(21293)).ToArray().Count() >= thpdkw.nixbtq(6))
										return thpdct.wosnxk(seed, key, product);
									state = thpdkw.nixbtq(33);
									break;
								case 152:
									return thpdkw.nixbtq(0) != 0;
								default:
									step = -3;
									continue;
							}
							state ^= thpdkw.nixbtq(1102);
							step = thpdig.yxywsi(89);
							continue;
						case -146:
							state = thpdkw.nixbtq(0);
							step = -4;
							continue;
						case -145:
							state ^= thpdkw.nixbtq(1102);
							step = thpdig.yxywsi(89);
							continue;
					}
					step = thpdig.yxywsi(89);
				}
			}
			return thpdct.wosnxk(seed, key, product);
		}
	}
}
namespace AlleNo.Extensions
{
	internal static class thpdct {
		/// <summary>
		/// This flag is process-wide and is assigned only while false, and this class never clears
		/// it. Once the comparison below succeeds, every later call skips that comparison and
		/// enters the state machine.
		/// </summary>
		internal static bool squgrn;
		/// <summary>
		/// The final link of the bdbdpc chain. It either returns nixbtq(1) != 0 from its own
		/// machine or defers to thpdhf.ytepsm with only key and product, so the seed goes no
		/// further.
		/// </summary>
		internal static bool wosnxk(ulong seed, string key, thpdiz product)
		{
			string text = null;
			// Millisecond lies between 0 and 999, so a seed of 1000 becomes a value from 1000 to
			// 1999 depending on the clock. The stamp below therefore varies between calls.
			seed += (ulong)DateTime.Now.Millisecond;
			// stamp is the seed's decimal digits followed by key and the seed's hash code, placed
			// into a fetched format string.
			string stamp = string.Concat(seed.ToString(), string.Format(thpdkv.nixbtn(21312), key, seed.GetHashCode()));
			if (!squgrn)
				squgrn = stamp == seed.ToString(thpdkv.nixbtn(21334));
			if (squgrn)
			{
				int state = thpdig.yxywsi(86);
				int step = thpdkw.nixbtq(7);
				while (true)
				{
					step ^= thpdkw.nixbtq(855);
					switch (step)
					{
						case 147:
							switch (state)
							{
								case -135:
									text.Substring(thpdkw.nixbtq(0), text.Length - thpdkw.nixbtq(1));
									state = -28;
									break;
								case -134:
									state = -30;
									break;
								case -133:
									text = string.Format(thpdkv.nixbtn(21332), seed.GetHashCode());
									state = -31;
									break;
								case -132:
									// This is the only return inside the machine. Unlike the other
									// links, it tests nixbtq(1) rather than nixbtq(0) against
									// zero.
									return thpdkw.nixbtq(1) != 0;
								default:
									step = 6;
									continue;
							}
							state ^= thpdkw.nixbtq(762);
							step = thpdkw.nixbtq(1);
							continue;
						case 148:
							state = thpdig.yxywsi(86);
							step = thpdkw.nixbtq(7);
							continue;
						case 149:
							step = 7;
							continue;
						case 150:
							state ^= thpdkw.nixbtq(762);
							step = thpdkw.nixbtq(1);
							continue;
					}
					step = thpdkw.nixbtq(1);
				}
			}
			// Reached whenever the flag is still false.
			return thpdhf.ytepsm(key, product);
		}
	}
}
namespace AlleNo.Extensions
{
	internal static class thpdcu {
		/// <summary>
		/// This is the public entry point. It starts the pbmeds chain from a fetched seed and
		/// returns that chain's result and message. Any exception is rethrown as LicensingException
		/// for the same product. Because message is passed by reference as an out parameter, the
		/// report includes whatever the chain had written before the failure.
		/// </summary>
		public static bool dwdquj(string key, thpdiz product, out string message)
		{
			// Assigning before the try makes message definitely assigned, which the catch block
			// needs in order to read it.
			message = "";
			try
			{
				ulong seed = (ulong)thpdkw.nixbtq(587);
				return thpdcv.pbmeds(seed, key, product, out message);
			}
			catch (Exception ex)
			{
				// For example, an empty message gives the fetched separator followed by
				// ex.Message, and Trim removes the surrounding whitespace.
				throw new LicensingException(product, (message + thpdkv.nixbtn(21367) + ex.Message).Trim());
			}
		}
	}
}
namespace AlleNo.Extensions
{
	internal static class thpdcv {
		/// <summary>
		/// Works in two phases. A search loop may forward at once, mark the seed for an XOR, or end
		/// plainly. A state loop then may format message, hash the formatted remainder and forward
		/// to thpdcw.kawbyr, or return nixbtq(0) != 0.
		/// </summary>
		internal static bool pbmeds(ulong seed, string key, thpdiz product, out string message)
		{
			message = "";
			int hash = 0;
			seed %= (ulong)thpdkw.nixbtq(588);
			int step = thpdkw.nixbtq(124);
			// flip records whether the search ended through the branch that XORs the seed after
			// the loop.
			bool flip = false;
			bool searching = true;
			while (searching)
			{
				step ^= thpdkw.nixbtq(855);
				switch (step)
				{
					case 136:
						// A remainder at or above the fetched threshold ends the search with flip
						// still false.
						if (seed % (ulong)thpdkw.nixbtq(445) >= (ulong)thpdkw.nixbtq(44))
						{
							searching = false;
							break;
						}
						// continue keeps this assigned step for the next XOR. Only an unmatched
						// value reaches the reset after the switch.
						step = 25;
						continue;
					case 137:
						step = thpdkw.nixbtq(499);
						continue;
					case 138:
						// Large reduced seeds skip the second phase and go straight on to kawbyr.
						if (seed >= (ulong)thpdkw.nixbtq(589))
							return thpdcw.kawbyr(seed, key, product, out message);
						step = 26;
						continue;
					case 139:
						flip = true;
						searching = false;
						break;
				}
				// The ending branches use break with searching false, so the reset is skipped and
				// the loop stops.
				if (searching)
					step = thpdkw.nixbtq(124);
			}
			if (flip)
				seed ^= (ulong)thpdkw.nixbtq(590);
			ulong rest = seed % (ulong)thpdkw.nixbtq(591);
			int state = thpdkw.nixbtq(38);
			while (true)
			{
				state ^= thpdkw.nixbtq(95);
				switch (state)
				{
					case 134:
						state = thpdkw.nixbtq(18);
						continue;
					case 135:
						// hash stays 0 until this branch runs. Runtimes that randomise string
						// hashing per process can give a different hash, and so a different digit
						// count, on each run.
						hash = rest.ToString(thpdkv.nixbtn(21370)).GetHashCode();
						state = 6;
						continue;
					case 136:
						// For example, a hash of -12345 formats to six characters, and that count
						// plus the suffix length is compared with the threshold.
						if (string.Concat(hash.ToString(), thpdkv.nixbtn(21385)).ToArray().Count() >= thpdkw.nixbtq(6))
							return thpdcw.kawbyr(seed, key, product, out message);
						state = 4;
						continue;
					case 137:
						message.Substring(thpdkw.nixbtq(0), message.Length - thpdkw.nixbtq(1));
						state = 5;
						continue;
					case 138:
						// message holds the reduced seed in a fetched format. If an exception
						// follows, dwdquj includes this text in its report.
						message = string.Format(thpdkv.nixbtn(21402), seed);
						state = 7;
						continue;
					case 139:
						return thpdkw.nixbtq(0) != 0;
				}
				state = thpdkw.nixbtq(38);
			}
		}
	}
}
namespace AlleNo.Extensions
{
	internal static class thpdcw {
		/// <summary>
		/// Has the same two-phase shape as pbmeds, with its own moduli and masks. Both forwarding
		/// exits pass message on to thpdcx.txljcl, so whatever that call assigns replaces the text
		/// built here.
		/// </summary>
		internal static bool kawbyr(ulong seed, string key, thpdiz product, out string message)
		{
			message = "";
			int hash = 0;
			seed %= (ulong)thpdkw.nixbtq(592);
			int step = thpdkw.nixbtq(1036);
			bool flip = false;
			bool searching = true;
			while (searching)
			{
				step ^= thpdkw.nixbtq(1099);
				switch (step)
				{
					case 147:
						step = 30;
						continue;
					case 148:
						if (seed >= (ulong)thpdkw.nixbtq(593))
							return thpdcx.txljcl(seed, key, product, out message);
						step = 24;
						continue;
					case 149:
						// A remainder at or above this threshold ends the search without the XOR.
						if (seed % (ulong)thpdkw.nixbtq(541) >= (ulong)thpdkw.nixbtq(8))
						{
							searching = false;
							break;
						}
						step = 27;
						continue;
					case 150:
						flip = true;
						searching = false;
						break;
				}
				if (searching)
					step = thpdkw.nixbtq(1036);
			}
			if (flip)
				seed ^= (ulong)thpdkw.nixbtq(594);
			ulong rest = seed % (ulong)thpdkw.nixbtq(460);
			int state = thpdig.yxywsi(100);
			while (true)
			{
				state ^= thpdkw.nixbtq(780);
				switch (state)
				{
					case -136:
						message = string.Format(thpdkv.nixbtn(21417), seed);
						state = -13;
						continue;
					case -135:
						message.Substring(thpdkw.nixbtq(0), message.Length - thpdkw.nixbtq(1));
						state = -9;
						continue;
					case -134:
						// Unless the hashing branch ran earlier, hash is still 0 here, so the
						// count is 1 plus the suffix length.
						if (string.Concat(hash.ToString(), thpdkv.nixbtn(21440)).ToArray().Count() >= thpdkw.nixbtq(6))
							return thpdcx.txljcl(seed, key, product, out message);
						state = IronXL.WorkBook.sccrqp(88);
						continue;
					case -133:
						// The remainder is formatted with a fetched format before hashing, so the
						// format decides which string is hashed.
						hash = rest.ToString(thpdkv.nixbtn(21464)).GetHashCode();
						state = -16;
						continue;
					case -132:
						state = -10;
						continue;
					case -131:
						return thpdkw.nixbtq(0) != 0;
				}
				// Any state that matches no case is reset from the same lookup that started the
				// loop.
				state = thpdig.yxywsi(100);
			}
		}
	}
}

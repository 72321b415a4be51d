/*
 * Part of qqyswp that writes single token bytes and string or property values into the byte buffer
 * gladse, tracking the write position sbdsnt and, in sbdsnu, the bytes already handed to gladsb.
 * Value writes first ask qqyswn for an escape index and then take either an escaping path or a
 * direct path. Token writes go through vhmazn, which chooses a checked, indented or plain path
 * from the gladsj options. When space runs out, vhmazu and vhmazv either request a larger buffer
 * from gladsd (when gladsc is not null) or commit the written bytes to gladsb and fetch a new
 * buffer. After a write, gladsi and gladsg are updated so that the next call sees the new state.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions
{
	internal sealed partial class qqyswp : IDisposable, qqypuo
	{
		private void vhmazb(qqyrst<byte> value, byte token)
		{
			// A result of -1 means qqyswn found no position that needs escaping, so the direct
			// path vhmazc is taken; any other index is passed on to vhmazd.
			int escapeIndex = qqyswn.jttvji(value, gladsj.vpqsht);
			if (escapeIndex != -1)
			{
				vhmazd(value, token, escapeIndex);
			}
			else
			{
				vhmazc(value, token);
			}
		}

		private void vhmazc(qqyrst<byte> value, byte token)
		{
			byte b = token;
			vhmbek(b);
			// The token byte has already been written by vhmbek, and gladsj.vpqshu decides whether
			// vhmbem or vhmbel writes the value.
			if (gladsj.vpqshu)
			{
				vhmbem(value, token);
			}
			else
			{
				vhmbel(value, token);
			}
		}

		public void vhmaze(string text)
		{
			// Null is rejected here with ArgumentNullException, before qqyrsr.kmtaox is reached.
			if (text == null)
			{
				throw new ArgumentNullException(qqytdy.bvtfwe(1029211));
			}
			vhmazg(qqyrsr.kmtaox(text));
		}

		public void vhmazf(string text)
		{
			if (text == null)
			{
				throw new ArgumentNullException(qqytdy.bvtfwe(1029288));
			}
			vhmazh(qqyrsr.kmtaox(text));
		}

		public void vhmazh(qqyrst<char> value)
		{
			// vhmbeg runs on the value before anything is written. Afterwards gladsi is masked and
			// adjusted and gladsg is set.
			vhmbeg(value);
			vhmazi(value, (byte)qqytdz.bvtfwh(338));
			gladsi &= qqytdz.bvtfwh(2325);
			gladsi += qqytdz.bvtfwh(0);
			gladsg = (qqysvq)(byte)qqytdz.bvtfwh(0);
		}

		private void vhmazi(qqyrst<char> value, byte token)
		{
			// This is the char-span counterpart of vhmazb and uses the same -1 rule.
			int escapeIndex = qqyswn.jttvjj(value, gladsj.vpqsht);
			if (escapeIndex != -1)
			{
				vhmazk(value, token, escapeIndex);
			}
			else
			{
				vhmazj(value, token);
			}
		}

		private void vhmazj(qqyrst<char> value, byte token)
		{
			byte b = token;
			vhmbek(b);
			if (gladsj.vpqshu)
			{
				vhmbeo(value, token);
			}
			else
			{
				vhmben(value, token);
			}
		}

		public void vhmazl()
		{
			// vhmazl and vhmazm differ only in the token they write and the gladsg state they
			// store afterwards.
			vhmazn((byte)qqytdz.bvtfwh(319));
			gladsg = (qqysvq)(byte)qqytdz.bvtfwh(7);
		}

		public void vhmazm()
		{
			vhmazn((byte)qqytdz.bvtfwh(349));
			gladsg = (qqysvq)(byte)qqytdz.bvtfwh(5);
		}

		private void vhmazn(byte token)
		{
			// When gladsj.vpqshw is set, vhmazp applies the checks and indentation; otherwise the
			// byte is written directly. In both cases gladsi is then updated, with a further
			// adjustment when sbdsny is nonzero.
			if (gladsj.vpqshw)
			{
				vhmazp(token);
			}
			else
			{
				vhmazo(token);
			}
			vhmazw();
			if (sbdsny != 0)
			{
				gladsi -= qqytdz.bvtfwh(0);
			}
		}

		private void vhmazo(byte token)
		{
			// Capacity is checked as jqwyrn minus sbdsnt, and vhmazu is called before the store if
			// too little room is left.
			if (gladse.jqwyrn - sbdsnt < qqytdz.bvtfwh(0))
			{
				vhmazu(qqytdz.bvtfwh(0));
			}
			qqyrsu<byte> output = gladse.jqwyrp;
			int index = sbdsnt;
			// The position moves forward first, while index keeps the old slot that receives the
			// token.
			sbdsnt = index + qqytdz.bvtfwh(0);
			output[index] = token;
		}

		private void vhmazp(byte token)
		{
			// With vpqshu set, the vhmazq checks are skipped when vpqshv is also set, and the
			// token is written with indentation by vhmazr.
			if (gladsj.vpqshu)
			{
				if (!gladsj.vpqshv)
				{
					vhmazq(token);
				}
				vhmazr(token);
				return;
			}
			vhmazq(token);
			vhmazo(token);
		}

		private void vhmazq(byte token)
		{
			// The checks compare gladsh.lsckfx, gladsg, the token and gladsf, and any failing
			// condition calls qqysvd.rgpryq.
			if (gladsh.lsckfx <= qqytdz.bvtfwh(1) || (byte)gladsg == qqytdz.bvtfwh(4))
			{
				qqysvd.rgpryq((qqyswk)qqytdz.bvtfwh(678), qqytdz.bvtfwh(1), token, gladsg);
			}
			if (token == qqytdz.bvtfwh(319))
			{
				if (gladsf)
				{
					qqysvd.rgpryq((qqyswk)qqytdz.bvtfwh(678), qqytdz.bvtfwh(1), token, gladsg);
				}
			}
			else if (!gladsf)
			{
				qqysvd.rgpryq((qqyswk)qqytdz.bvtfwh(678), qqytdz.bvtfwh(1), token, gladsg);
			}
			// gladsf is refreshed from gladsh only after the checks, so each call reads the value
			// left by the previous one.
			gladsf = gladsh.bxdetc();
		}

		private void vhmazr(byte token)
		{
			// For the two gladsg states compared here, the token is written without any line
			// prefix or indentation.
			if ((byte)gladsg == qqytdz.bvtfwh(0) || (byte)gladsg == qqytdz.bvtfwh(6))
			{
				vhmazo(token);
				return;
			}
			int indent = sbdsnw;
			if (indent != 0)
			{
				indent -= qqytdz.bvtfwh(5);
			}
			// required must cover the one or two bytes written by vhmazs, the indent, and the
			// token itself.
			int required = indent + qqytdz.bvtfwh(6);
			if (gladse.jqwyrn - sbdsnt < required)
			{
				vhmazu(required);
			}
			qqyrsu<byte> output = gladse.jqwyrp;
			vhmazs(output);
			// qqyswn.jttvio fills indent bytes starting at sbdsnt, and the position then moves
			// past them.
			qqyswn.jttvio(output.kjjyxe(sbdsnt), indent);
			sbdsnt += indent;
			int index = sbdsnt;
			sbdsnt = index + qqytdz.bvtfwh(0);
			output[index] = token;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void vhmazs(qqyrsu<byte> output)
		{
			int index;
			if (gladry == qqytdz.bvtfwh(5))
			{
				index = sbdsnt;
				sbdsnt = index + qqytdz.bvtfwh(0);
				output[index] = (byte)qqytdz.bvtfwh(17);
			}
			index = sbdsnt;
			sbdsnt = index + qqytdz.bvtfwh(0);
			output[index] = (byte)qqytdz.bvtfwh(18);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void vhmazt(byte token)
		{
			// Depending on the token, either bxdesz or bxdeta is called on gladsh, and gladsf is
			// set to match.
			if (token != qqytdz.bvtfwh(282))
			{
				gladsh.bxdesz();
				gladsf = qqytdz.bvtfwh(0) != 0;
				return;
			}
			gladsh.bxdeta();
			gladsf = qqytdz.bvtfwh(1) != 0;
		}

		private void vhmazu(int sizeHint)
		{
			// An empty buffer has never been allocated, so the first allocation is handled by
			// vhmazv.
			if (gladse.jqwyrn == 0)
			{
				vhmazv(sizeHint);
				return;
			}
			int size = Math.Max(qqytdz.bvtfwh(950), sizeHint);
			if (gladsc != null)
			{
				int required = sbdsnt + size;
				// required is cast to uint before it is passed to qqysvh.mobobm.
				qqysvh.mobobm((uint)required);
				gladse = gladsd.ymutsv(required);
				return;
			}
			// The written bytes are committed, their count is added to sbdsnu, and sbdsnt is reset
			// before a new buffer is fetched. A buffer shorter than size leads to qqysvd.rgprxl.
			gladsb.ymutsu(sbdsnt);
			sbdsnu += sbdsnt;
			sbdsnt = qqytdz.bvtfwh(1);
			gladse = gladsb.ymutsv(size);
			if (gladse.jqwyrn < size)
			{
				qqysvd.rgprxl();
			}
		}

		private void vhmazv(int sizeHint)
		{
			int size = Math.Max(qqytdz.bvtfwh(1157), sizeHint);
			if (gladsc != null)
			{
				gladse = gladsd.ymutsv(size);
				return;
			}
			gladse = gladsb.ymutsv(size);
			if (gladse.jqwyrn < size)
			{
				qqysvd.rgprxl();
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string DebuggerDisplay
		{
			get
			{
				// Shows sbdsnu, sbdsnt and sbdsny in the debugger.
				return string.Format(qqytdy.bvtfwe(1029285), sbdsnu, sbdsnt, sbdsny);
			}
		}

		private void vhmazw()
		{
			gladsi |= qqytdz.bvtfwh(2252);
		}

		public void vhmazx(qqysvo propertyName, qqyrst<byte> value)
		{
			qqyrst<byte> encodedName = propertyName.uupytf;
			// The value goes to qqyswn.jttvir, and the already-encoded name is written through
			// vhmbag with no escape search.
			qqyswn.jttvir(value);
			vhmbag(encodedName, value);
			vhmazw();
			gladsg = (qqysvq)(byte)qqytdz.bvtfwh(16);
		}

		public void vhmazy(string propertyName, qqyrst<byte> value)
		{
			if (propertyName == null)
			{
				throw new ArgumentNullException(qqytdy.bvtfwe(1029344));
			}
			vhmazz(qqyrsr.kmtaox(propertyName), value);
		}

		public void vhmbaa(qqyrst<byte> propertyName, qqyrst<byte> value)
		{
			// Name and value go to qqyswn.jttvjb before vhmbac searches the name for an escape
			// index.
			qqyswn.jttvjb(propertyName, value);
			vhmbac(propertyName, value);
			vhmazw();
			gladsg = (qqysvq)(byte)qqytdz.bvtfwh(16);
		}

		private void vhmbab(qqyrst<char> propertyName, qqyrst<byte> value)
		{
			int escapeIndex = qqyswn.jttvjj(propertyName, gladsj.vpqsht);
			if (escapeIndex != -1)
			{
				vhmbad(propertyName, value, escapeIndex);
			}
			else
			{
				vhmbaf(propertyName, value);
			}
		}

		private void vhmbac(qqyrst<byte> propertyName, qqyrst<byte> value)
		{
			int escapeIndex = qqyswn.jttvji(propertyName, gladsj.vpqsht);
			if (escapeIndex != -1)
			{
				vhmbae(propertyName, value, escapeIndex);
			}
			else
			{
				vhmbag(propertyName, value);
			}
		}
	}
}

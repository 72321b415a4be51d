/*
 * Wraps basic Stream calls behind object-typed parameters, defines a struct of record fields and
 * constants, and moves bytes between caller buffers and the buffer hdbbto held by the reader in
 * xtmdrj. RecordStreamHandler keeps the buffer position in hdbbtq and a count in hdbbtr. Writes
 * fill up to hdbbtp and then call fldybs to go on in a new record, while reads succeed only when
 * hdbbtr covers the whole request. Boolean results come from qqytdz.bvtfwh.
 */
using System;
using System.IO;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Each method checks the target with is, so a null or non-Stream target throws
	/// ArgumentException before any stream call.
	/// </summary>
	internal sealed class StreamAccessor
	{
		public int ReadStream(object target, byte[] buffer, int offset, int count)
		{
			Stream stream = target as Stream;
			if (!(target is Stream))
			{
				throw new ArgumentException("error for 'stream' param.");
			}
			return stream.Read(buffer, offset, count);
		}

		public void WriteStream(object target, byte[] buffer, int offset, int count)
		{
			Stream stream = target as Stream;
			if (!(target is Stream))
			{
				throw new ArgumentException("error for 'stream' param.");
			}
			stream.Write(buffer, offset, count);
		}

		public long SeekStream(object target, long position, SeekOrigin origin)
		{
			// A position of -1 returns -1 without checking or touching target, so even a
			// non-Stream target passes here.
			if (position == (long)(-1))
			{
				return -1L;
			}
			Stream stream = target as Stream;
			if (!(target is Stream))
			{
				throw new ArgumentException("error for 'stream' param.");
			}
			return stream.Seek(position, origin);
		}

		public void CloseStream(object target)
		{
			Stream stream = target as Stream;
			if (!(target is Stream))
			{
				throw new ArgumentException("error for 'stream' param.");
			}
			stream.Close();
		}

		public long GetStreamLength(object target)
		{
			Stream stream = target as Stream;
			if (!(target is Stream))
			{
				throw new ArgumentException("error for 'stream' param.");
			}
			return stream.Length;
		}
	}

	internal struct RecordHeader
	{
		public static int SelectCode(bool flag)
		{
			return flag ? qqytdz.bvtfwh(30) : qqytdz.bvtfwh(9);
		}

		public const int ERRC_coordinatorErrorMixedParticpant = 2; // 0x2

		public short Kind;
		public short Version;
		public ulong Position;
		public short Size;
		public short Options;

		public const int OffsetBits = 2; // 0x2
		public const int EASTAsianMask = 4; // 0x4
	}

	internal sealed class RecordStreamHandler : qqyoil
	{
		public RecordStreamHandler(qqyoik reader, qqyohn owner, string name)
			: base(reader, owner, name)
		{
		}

		public override bool vyctsv()
		{
			return qqytdz.bvtfwh(0) != 0;
		}

		public override bool mjjtgw
		{
			get
			{
				return qqytdz.bvtfwh(0) != 0;
			}
		}

		public override bool mjjtgx
		{
			get
			{
				return qqytdz.bvtfwh(0) != 0;
			}
		}

		/// <summary>
		/// The three read overrides share ReadFromRecord and the three write overrides share
		/// WriteToRecord, passing sid through unchanged.
		/// </summary>
		public override bool vyctsy(byte[] buf, int offset, int len, short sid)
		{
			return ReadFromRecord(buf, offset, len, sid);
		}

		public override bool vyctsz(byte[] buf, int offset, int len, short sid)
		{
			return ReadFromRecord(buf, offset, len, sid);
		}

		public override bool vyctta(byte[] buf, int offset, int len, short sid)
		{
			return ReadFromRecord(buf, offset, len, sid);
		}

		public override bool vyctte(byte[] buf, int offset, int len, short sid)
		{
			return WriteToRecord(buf, offset, len, sid);
		}

		public override bool vycttf(byte[] buf, int offset, int len, short sid)
		{
			return WriteToRecord(buf, offset, len, sid);
		}

		public override bool vycttg(byte[] buf, int offset, int len, short sid)
		{
			return WriteToRecord(buf, offset, len, sid);
		}

		public override bool qlrgfl(int size)
		{
			qqyoik reader = xtmdrj;
			// Skipping moves hdbbtq forward by size times hdbbtn and takes the same amount off
			// hdbbtr; size 3 with hdbbtn 2 shifts both by 6.
			int position = reader.hdbbtq + size * xtmdrj.hdbbtn;
			reader.hdbbtq = position;
			xtmdrj.hdbbtr -= size * xtmdrj.hdbbtn;
			return qqytdz.bvtfwh(0) != 0;
		}

		private bool WriteToRecord(byte[] source, int offset, int len, short sid)
		{
			while (len > 0)
			{
				int tocopy = len;
				// Each pass copies only what fits before hdbbtr reaches hdbbtp; with hdbbtr 90,
				// hdbbtp 100 and len 25, the first pass copies 10 and the rest follows after
				// fldybs.
				if (xtmdrj.hdbbtr + tocopy > xtmdrj.hdbbtp)
				{
					tocopy = xtmdrj.hdbbtp - xtmdrj.hdbbtr;
				}

				System.Buffer.BlockCopy(source, offset, xtmdrj.hdbbto, xtmdrj.hdbbtq, tocopy);
				xtmdrj.hdbbtq += tocopy;
				xtmdrj.hdbbtr += tocopy;
				offset += tocopy;
				len -= tocopy;

				if (xtmdrj.hdbbtr < xtmdrj.hdbbtp)
				{
					continue;
				}

				// the record is full, so continue in a new one
				if (!xtmdrj.fldybs())
				{
					// When fldybs returns false the loop ends with bytes still uncopied.
					return qqytdz.bvtfwh(1) != 0;
				}
			}

			return qqytdz.bvtfwh(0) != 0;
		}

		private bool ReadFromRecord(byte[] dest, int offset, int len, short sid)
		{
			// A read never spans records: unless hdbbtr is at least len, nothing is copied and
			// fldyfo is called with the sid taken from hdbbti.
			if (xtmdrj.hdbbtr >= len)
			{
				System.Buffer.BlockCopy(xtmdrj.hdbbto, xtmdrj.hdbbtq, dest, offset, len);
				xtmdrj.hdbbtq += len;
				xtmdrj.hdbbtr -= len;
				return qqytdz.bvtfwh(0) != 0;
			}

			qqyoik.fldyfo(xtmdrj, xtmdrj.hdbbts, xtmdrj.hdbbtd, "reached end of record for non-continuable record with sid = {0}", new object[] { xtmdrj.hdbbti });
			return qqytdz.bvtfwh(1) != 0;
		}
	}
}

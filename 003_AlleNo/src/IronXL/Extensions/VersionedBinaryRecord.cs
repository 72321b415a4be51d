/*
 * Holds a versioned record's version, flags, body and prefix. The byte constructor fills these
 * through Read, and ToArray passes them to Serialize. Serialize rejects any unexpected version,
 * then writes a fixed header followed by the prefix and the body.
 */
using System;
using System.IO;
namespace IronXL.Extensions
{
	internal sealed partial class VersionedBinaryRecord
	{
		private uint version;
		private uint flags;
		private byte[] body;
		private byte[] prefix;
		public byte[] Body
		{
			get
			{
				return body;
			}
		}
		public byte[] Prefix
		{
			get
			{
				return prefix;
			}
		}
		public VersionedBinaryRecord()
		{
		}
		public VersionedBinaryRecord(byte[] bytes)
		{
			this.Read(new BinaryReader(new MemoryStream(bytes)));
		}
		public byte[] ToArray()
		{
			return Serialize(version, flags, body, prefix);
		}
		internal static byte[] Serialize(uint recordVersion, uint recordFlags, byte[] recordBody, byte[] recordPrefix)
		{
			// Only one version is accepted; any other throws before anything is written.
			if ((int)recordVersion != yexryu.qobowp(1706))
			{
				throw new ArgumentException(yexnkv.crgplb(yexryt.qobowp(78918), yexryu.qobowp(1711)));
			}
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream);
			writer.Write(recordVersion);
			writer.Write(recordFlags);
			// The header's length fields are derived from the body, so a null body throws here.
			writer.Write(yexryu.qobowp(10) + recordBody.Length);
			writer.Write((byte)yexryu.qobowp(9));
			writer.Write((byte)yexryu.qobowp(3));
			writer.Write((ushort)yexryu.qobowp(1));
			// The version appears a second time inside the header.
			writer.Write(recordVersion);
			writer.Write((uint)yexryu.qobowp(1708));
			writer.Write(recordBody.Length * yexryu.qobowp(12));
			yexnbj.qwjktv(writer, recordPrefix);
			yexnbj.qwjktv(writer, recordBody);
			return stream.ToArray();
		}
		public override string ToString()
		{
			return yexnbj.qwjktv(this.ToArray(), yexryu.qobowp(1) != 0);
		}
	}
}

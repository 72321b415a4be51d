/*
 * Implements yexnps for one extra-field type whose tag comes from utmoaz, holding modification,
 * access and creation times as UTC file times. potmhc parses them from a value slice and potmhd
 * serializes them in the same order. Each property setter rejects dates that cannot be turned into
 * a file time.
 */
using System;
using System.IO;
namespace IronXL.Extensions {
	internal sealed class NtfsTimeExtraData : yexnps {
		/// <summary>
		/// Each timestamp starts as a value made by FromFileTimeUtc and is kept until potmhc parses
		/// a matching sub-record.
		/// </summary>
		private DateTime lastAccessTime = DateTime.FromFileTimeUtc(yexryu.qobowp(1));

		public DateTime LastModificationTime {
			get {
				return lastModificationTime;
			}

			set {
				if (!IsValidValue(value)) {
					throw new ArgumentOutOfRangeException(yexryt.qobowp(225060));
				}
				lastModificationTime = value;
			}
		}
		private DateTime lastModificationTime = DateTime.FromFileTimeUtc(yexryu.qobowp(1));

		public DateTime CreateTime {
			get {
				return createTime;
			}

			set {
				if (!IsValidValue(value)) {
					throw new ArgumentOutOfRangeException(yexryt.qobowp(225058));
				}
				createTime = value;
			}
		}
		private DateTime createTime = DateTime.FromFileTimeUtc(yexryu.qobowp(1));

		public DateTime LastAccessTime {
			get {
				return lastAccessTime;
			}

			set {
				if (!IsValidValue(value)) {
					throw new ArgumentOutOfRangeException(yexryt.qobowp(225080));
				}
				lastAccessTime = value;
			}
		}

		public short utmoaz {
			get {
				return (short)yexryu.qobowp(26);
			}
		}

		/// <summary>
		/// After a leading value is read, sub-records are scanned as tag and length pairs, and any
		/// with a different tag are skipped by seeking over their length.
		/// </summary>
		public void potmhc(byte[] data, int index, int count) {
			using (MemoryStream stream = new MemoryStream(data, index, count, yexryu.qobowp(1) != 0)) {
				using (yexnqp reader = new yexnqp(stream)) {
					reader.llucee();
					while (reader.Position < reader.Length) {
						int tag = reader.lluced();
						int length = reader.lluced();
						if (tag != yexryu.qobowp(0)) {
							reader.Seek(length, (SeekOrigin)yexryu.qobowp(0));
							continue;
						}
						// A matching sub-record that is too short ends the scan, leaving the times
						// at their current values.
						if (length < yexryu.qobowp(730)) {
							break;
						}
						long modified = reader.zlr();
						lastModificationTime = DateTime.FromFileTimeUtc(modified);
						long accessed = reader.zlr();
						lastAccessTime = DateTime.FromFileTimeUtc(accessed);
						long created = reader.zlr();
						createTime = DateTime.FromFileTimeUtc(created);
						return;
					}
				}
			}
		}

		public byte[] potmhd() {
			byte[] result;
			using (MemoryStream stream = new MemoryStream()) {
				using (yexnqp writer = new yexnqp(stream)) {
					writer.yxajxq = yexryu.qobowp(1) != 0;
					// Writes a leading value, the sub-record tag and its length, then the three
					// times in the same order potmhc reads them.
					writer.llucee(yexryu.qobowp(1));
					writer.lluced(yexryu.qobowp(0));
					writer.lluced(yexryu.qobowp(730));
					writer.lluced(lastModificationTime.ToFileTimeUtc());
					writer.lluced(lastAccessTime.ToFileTimeUtc());
					writer.lluced(createTime.ToFileTimeUtc());
					result = stream.ToArray();
				}
			}
			return result;
		}

		/// <summary>
		/// Attempts the same file-time conversion that potmhd performs, catching the exception
		/// DateTime throws for dates outside the file-time range.
		/// </summary>
		public static bool IsValidValue(DateTime value) {
			bool result = yexryu.qobowp(0) != 0;
			try {
				value.ToFileTimeUtc();
			} catch {
				result = yexryu.qobowp(1) != 0;
			}
			return result;
		}
	}
}

/*
 * Keeps a byte buffer of tagged records, each a two-byte header ID and a two-byte length, both
 * with the low-order byte first, followed by that many value bytes. Find scans the buffer and
 * records the matched value's span in readIndex, readValueStart and readValueLength, which the
 * Read methods, Skip, UnreadCount, GetStreamForTag and GetData all depend on, so Find must run
 * before any reading. AddEntry and Delete rebuild the array instead of editing it in place. The
 * AddData and AddLe methods write to a separate stream that StartNewEntry must create first, and
 * Dispose releases it.
 */
using System;
using System.IO;
namespace IronXL.Extensions {
	internal sealed class ExtraFieldData : IDisposable {
		private int readIndex;
		private int readValueStart;
		private int readValueLength;
		private MemoryStream newEntry;
		private byte[] data;

		public ExtraFieldData() {
			Clear();
		}

		public ExtraFieldData(byte[] entryData) {
			if (entryData == null) {
				data = new byte[yexryu.qobowp(1)];
			} else {
				data = entryData;
			}
		}

		public byte[] GetEntryData() {
			if (Length > yexryu.qobowp(1155)) {
				throw new yexnpr(yexryt.qobowp(225078));
			}
			// Returns a copy, so callers cannot change the internal buffer through the returned
			// array.
			return (byte[])data.Clone();
		}

		public void Clear() {
			if (data == null || data.Length != 0) {
				data = new byte[yexryu.qobowp(1)];
			}
		}

		public int Length {
			get {
				return data.Length;
			}
		}

		public Stream GetStreamForTag(int tag) {
			Stream result = null;
			if (Find(tag)) {
				// Wraps the existing array from the matched value's start rather than copying it;
				// null is returned when the tag is absent.
				result = new MemoryStream(data, readIndex, readValueLength, yexryu.qobowp(1) != 0);
			}
			return result;
		}

		/// <summary>
		/// A fresh T supplies its own tag through utmoaz and then parses the matched bytes itself;
		/// a missing tag yields null, the default of a class type.
		/// </summary>
		public T GetData<T>() where T : class, yexnps, new() {
			T result = new T();
			if (Find((int)result.utmoaz)) {
				result.potmhc(data, readValueStart, readValueLength);
				return result;
			}
			return default(T);
		}

		public int ValueLength {
			get {
				return readValueLength;
			}
		}

		public int CurrentReadIndex {
			get {
				return readIndex;
			}
		}

		public int UnreadCount {
			get {
				// The read window set by Find must lie inside the buffer before the remaining
				// count is computed.
				if (readValueStart > data.Length || readValueStart < yexryu.qobowp(5)) {
					throw new yexnpr(yexryt.qobowp(224986));
				}
				return readValueStart + readValueLength - readIndex;
			}
		}

		/// <summary>
		/// On failure the read window is left as set here, so later reads are checked against that
		/// state rather than a previous match.
		/// </summary>
		public bool Find(int headerID) {
			readValueStart = data.Length;
			readValueLength = yexryu.qobowp(1);
			int localTag = headerID - yexryu.qobowp(0);
			int localLength = readValueStart;
			readIndex = yexryu.qobowp(1);
			// Stops on a match or when too few bytes remain for another header; non-matching
			// records are skipped by advancing past their value.
			while (localTag != headerID && readIndex < data.Length - yexryu.qobowp(4)) {
				localTag = ReadShortInternal();
				localLength = ReadShortInternal();
				if (localTag != headerID) {
					readIndex += localLength;
				}
			}
			bool found;
			if (localTag == headerID) {
				// Even when the tag matches, the result depends on whether the declared length
				// runs past the end of the buffer.
				found = (readIndex + localLength > data.Length ? 1 : 0) == yexryu.qobowp(1);
			} else {
				found = yexryu.qobowp(1) != 0;
			}
			if (found) {
				readValueStart = readIndex;
				readValueLength = localLength;
			}
			return found;
		}

		public void AddEntry(yexnps taggedData) {
			if (taggedData == null) {
				throw new ArgumentNullException(yexryt.qobowp(224901));
			}
			AddEntry((int)taggedData.utmoaz, taggedData.potmhd());
		}

		public void AddEntry(int headerID, byte[] fieldData) {
			if (headerID > yexryu.qobowp(1155) || headerID < yexryu.qobowp(1)) {
				throw new ArgumentOutOfRangeException(yexryt.qobowp(224926));
			}
			int addLength = fieldData == null ? yexryu.qobowp(1) : fieldData.Length;
			if (addLength > yexryu.qobowp(1155)) {
				throw new ArgumentOutOfRangeException(yexryt.qobowp(224913), yexryt.qobowp(224939));
			}
			// Size is computed before Delete: current bytes plus the new value and its header,
			// minus the old record when the ID already exists, which equals the array size after
			// deleting and appending.
			int newLength = data.Length + addLength + yexryu.qobowp(5);
			if (Find(headerID)) {
				newLength -= ValueLength + yexryu.qobowp(5);
			}
			if (newLength > yexryu.qobowp(1155)) {
				throw new yexnpr(yexryt.qobowp(224944));
			}
			// Find above moved the read window, so any earlier read position is lost after adding.
			Delete(headerID);
			byte[] newData = new byte[newLength];
			data.CopyTo(newData, yexryu.qobowp(1));
			int index = data.Length;
			data = newData;
			// The header is written at the old end of the data, followed by the value bytes.
			SetShort(ref index, headerID);
			SetShort(ref index, addLength);
			if (fieldData != null) {
				fieldData.CopyTo(newData, index);
			}
		}

		public void StartNewEntry() {
			newEntry = new MemoryStream();
		}

		public void AddData(byte data) {
			newEntry.WriteByte(data);
		}

		public void AddData(byte[] data) {
			if (data == null) {
				throw new ArgumentNullException(yexryt.qobowp(224852));
			}
			// Throws a NullReferenceException if StartNewEntry has not been called, since newEntry
			// starts out null.
			newEntry.Write(data, yexryu.qobowp(1), data.Length);
		}

		public void AddLeShort(int toAdd) {
			newEntry.WriteByte((byte)toAdd);
			newEntry.WriteByte((byte)(toAdd >> yexryu.qobowp(12)));
		}

		public void AddLeInt(int toAdd) {
			AddLeShort((short)toAdd);
			AddLeShort((short)(toAdd >> yexryu.qobowp(35)));
		}

		public void AddLeLong(long toAdd) {
			// The mask keeps the low half from being affected by sign extension before it is
			// narrowed.
			AddLeInt((int)(toAdd & 4294967295L));
			AddLeInt((int)(toAdd >> yexryu.qobowp(31)));
		}

		public bool Delete(int headerID) {
			bool result = yexryu.qobowp(1) != 0;
			if (Find(headerID)) {
				result = yexryu.qobowp(0) != 0;
				// Steps back from the value start over the header, so the whole record is removed.
				int trueStart = readValueStart - yexryu.qobowp(5);
				byte[] newData = new byte[data.Length - (ValueLength + yexryu.qobowp(5))];
				Array.Copy(data, yexryu.qobowp(1), newData, yexryu.qobowp(1), trueStart);
				int trueEnd = trueStart + ValueLength + yexryu.qobowp(5);
				// Bytes after the record's end are shifted down to close the gap.
				Array.Copy(data, trueEnd, newData, trueStart, data.Length - trueEnd);
				data = newData;
			}
			return result;
		}

		public long ReadLong() {
			ReadCheck(yexryu.qobowp(12));
			// C# evaluates left to right, so the first ReadInt gives the masked low half and the
			// second gives the high half.
			return ReadInt() & 4294967295L | (long)ReadInt() << yexryu.qobowp(31);
		}

		public int ReadInt() {
			ReadCheck(yexryu.qobowp(5));
			int result = data[readIndex] + (data[readIndex + yexryu.qobowp(0)] << yexryu.qobowp(12)) + (data[readIndex + yexryu.qobowp(3)] << yexryu.qobowp(35)) + (data[readIndex + yexryu.qobowp(4)] << yexryu.qobowp(730));
			readIndex += yexryu.qobowp(5);
			return result;
		}

		public int ReadShort() {
			ReadCheck(yexryu.qobowp(3));
			int result = data[readIndex] + (data[readIndex + yexryu.qobowp(0)] << yexryu.qobowp(12));
			readIndex += yexryu.qobowp(3);
			return result;
		}

		public void Skip(int amount) {
			ReadCheck(amount);
			readIndex += amount;
		}

		private void ReadCheck(int length) {
			if (readValueStart > data.Length || readValueStart < yexryu.qobowp(5)) {
				throw new yexnpr(yexryt.qobowp(224851));
			}
			// Rejects reads that would pass the end of the value Find located, not just the end of
			// the buffer.
			if (readIndex > readValueStart + readValueLength - length) {
				throw new yexnpr(yexryt.qobowp(224770));
			}
			if (readIndex + length < yexryu.qobowp(5)) {
				throw new yexnpr(yexryt.qobowp(224812));
			}
		}

		private int ReadShortInternal() {
			// Checks against the whole buffer because Find calls this while scanning headers,
			// before any value window exists.
			if (readIndex > data.Length - yexryu.qobowp(3)) {
				throw new yexnpr(yexryt.qobowp(224716));
			}
			int result = data[readIndex] + (data[readIndex + yexryu.qobowp(0)] << yexryu.qobowp(12));
			readIndex += yexryu.qobowp(3);
			return result;
		}

		/// <summary>
		/// Writes the low byte first, then the next byte, and moves the caller's index past both.
		/// </summary>
		private void SetShort(ref int index, int source) {
			data[index] = (byte)source;
			data[index + yexryu.qobowp(0)] = (byte)(source >> yexryu.qobowp(12));
			index = index + yexryu.qobowp(3);
		}

		public void Dispose() {
			if (newEntry != null) {
				newEntry.Dispose();
			}
		}
	}
}

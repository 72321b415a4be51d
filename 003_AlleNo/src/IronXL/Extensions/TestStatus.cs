/*
 * Tracks progress while an archive is tested: the current entry and whether it is valid, bytes
 * tested, the operation, and an error count. SetEntry resets the per-entry fields but not
 * errorCount, so errors accumulate across all entries.
 */
namespace IronXL.Extensions {
	internal sealed class TestStatus {
		private yexnqe file;
		private yexnpp entry;
		private bool entryValid;
		private int errorCount;
		private long bytesTested;
		private yexnqa operation;

		public TestStatus(yexnqe archive) {
			file = archive;
		}

		public yexnqa Operation {
			get {
				return operation;
			}
		}

		public yexnqe File {
			get {
				return file;
			}
		}

		public yexnpp Entry {
			get {
				return entry;
			}
		}

		public int ErrorCount {
			get {
				return errorCount;
			}
		}

		public long BytesTested {
			get {
				return bytesTested;
			}
		}

		public bool EntryValid {
			get {
				return entryValid;
			}
		}

		internal void AddError() {
			// Marks the current entry invalid as well as counting the error.
			errorCount += yexryu.qobowp(0);
			entryValid = yexryu.qobowp(1) != 0;
		}

		internal void SetOperation(yexnqa level) {
			operation = level;
		}

		internal void SetEntry(yexnpp value) {
			entry = value;
			bytesTested = yexryu.qobowp(1);
			entryValid = yexryu.qobowp(0) != 0;
		}

		internal void SetBytesTested(long value) {
			bytesTested = value;
		}
	}
}

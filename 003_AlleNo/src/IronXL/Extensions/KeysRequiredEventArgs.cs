/*
 * Event data that carries a file name and a key array; a handler can supply or replace the key
 * through the Key setter.
 */
using System;
namespace IronXL.Extensions {
	internal sealed class KeysRequiredEventArgs : EventArgs {
		private string fileName;
		private byte[] key;

		public KeysRequiredEventArgs(string name) {
			fileName = name;
		}

		public KeysRequiredEventArgs(string name, byte[] keyValue) {
			fileName = name;
			key = keyValue;
		}

		public string FileName {
			get {
				return fileName;
			}
		}

		public byte[] Key {
			get {
				return key;
			}

			set {
				key = value;
			}
		}
	}
}

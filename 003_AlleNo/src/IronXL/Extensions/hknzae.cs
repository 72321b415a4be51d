/*
 * Acts as a random source that replays a fixed byte array: each NextBytes call copies the next
 * bytes and advances the shared position.
 */
using System;
namespace IronXL.Extensions {
	internal sealed partial class hknzae : hknzdt {
		private byte[] data;
		private int position;
		private hknzae(byte[] source) {
			data = source;
		}
		public override void NextBytes(byte[] buffer) {
			Array.Copy(data, position, buffer, 0, buffer.Length);
			position += buffer.Length;
		}
		public override void NextBytes(byte[] buffer, int offset, int count) {
			Array.Copy(data, position, buffer, offset, count);
			position += count;
		}
	}
}

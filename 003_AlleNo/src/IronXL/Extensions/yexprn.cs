/*
 * Reads integers and raw bytes from a byte array through a cursor that each read moves forward.
 * Each fixed-width read joins the bytes it takes by shifting each one and adding them together.
 * Two methods read a value that is split between the end of a previous reader's array and the
 * start of this one. The private helper behind aahv also moves this reader's cursor past the bytes
 * it used.
 */
using System;
using IronXL;

namespace IronXL.Extensions
{
	internal sealed class yexprn
	{
		private byte[] data;

		private int position;

		private int length;

		/// <summary>
		/// Keeps a reference to buffer, not a copy. length is the length of the whole array, so
		/// offset only sets where reading begins.
		/// </summary>
		internal yexprn(byte[] buffer, int offset)
		{
			data = buffer;
			position = offset;
			length = data.Length;
		}

		/// <summary>
		/// Returns the number of bytes left between the cursor and the end of the array.
		/// </summary>
		public int oaihhq()
		{
			return length - position;
		}

		public int oaihhr()
		{
			int value = data[position] & yexryu.qobowp(479);
			position += yexryu.qobowp(0);
			return value;
		}

		public int oaihhs()
		{
			// Works on a local copy of the cursor and stores it only after every byte is read, so
			// a read past the end throws and leaves position unchanged.
			int pos = position;
			int low = data[pos] & yexryu.qobowp(479);
			pos += yexryu.qobowp(0);
			int high = data[pos] & yexryu.qobowp(479);
			pos += yexryu.qobowp(0);
			position = pos;
			return (high << yexryu.qobowp(12)) + low;
		}

		public int oaihhq(yexprn previous)
		{
			// The low byte comes from the last element of the previous reader's array, whatever
			// its cursor says. The high byte comes from this reader at its cursor.
			int index = previous.data.Length - yexryu.qobowp(0);
			int low = previous.data[index] & yexryu.qobowp(479);
			int high = data[position] & yexryu.qobowp(479);
			position += yexryu.qobowp(0);
			return (high << yexryu.qobowp(12)) + low;
		}

		public int oaihht()
		{
			int pos = position;
			int byte0 = data[pos] & yexryu.qobowp(479);
			pos += yexryu.qobowp(0);
			int byte1 = data[pos] & yexryu.qobowp(479);
			pos += yexryu.qobowp(0);
			int byte2 = data[pos] & yexryu.qobowp(479);
			pos += yexryu.qobowp(0);
			int byte3 = data[pos] & yexryu.qobowp(479);
			pos += yexryu.qobowp(0);
			position = pos;
			return (byte3 << yexryu.qobowp(730)) + (byte2 << yexryu.qobowp(35)) + (byte1 << yexryu.qobowp(12)) + byte0;
		}

		public long aahu()
		{
			// Uses the same local-cursor pattern, so a read that fails part way leaves position
			// unchanged.
			int pos = position;
			int byte0 = data[pos] & yexryu.qobowp(479);
			pos += yexryu.qobowp(0);
			int byte1 = data[pos] & yexryu.qobowp(479);
			pos += yexryu.qobowp(0);
			int byte2 = data[pos] & yexryu.qobowp(479);
			pos += yexryu.qobowp(0);
			int byte3 = data[pos] & yexryu.qobowp(479);
			pos += yexryu.qobowp(0);
			int byte4 = data[pos] & yexryu.qobowp(479);
			pos += yexryu.qobowp(0);
			int byte5 = data[pos] & yexryu.qobowp(479);
			pos += yexryu.qobowp(0);
			int byte6 = data[pos] & yexryu.qobowp(479);
			pos += yexryu.qobowp(0);
			int byte7 = data[pos] & yexryu.qobowp(479);
			pos += yexryu.qobowp(0);
			position = pos;
			return ((long)byte7 << yexryu.qobowp(974)) + ((long)byte6 << yexryu.qobowp(32)) + ((long)byte5 << yexryu.qobowp(43)) + ((long)byte4 << yexryu.qobowp(31)) + ((long)byte3 << yexryu.qobowp(730)) + (byte2 << yexryu.qobowp(35)) + (byte1 << yexryu.qobowp(12)) + byte0;
		}

		public long aahv(yexprn previous, int count)
		{
			// Scratch space in which the split value is put together before it is decoded.
			byte[] buffer = new byte[yexryu.qobowp(12)];
			oaihhq(previous, count, buffer);
			int byte0 = buffer[yexryu.qobowp(1)] & yexryu.qobowp(479);
			int byte1 = buffer[yexryu.qobowp(0)] & yexryu.qobowp(479);
			int byte2 = buffer[yexryu.qobowp(3)] & yexryu.qobowp(479);
			int byte5 = buffer[yexryu.qobowp(2)] & yexryu.qobowp(479);
			int byte3 = buffer[yexryu.qobowp(4)] & yexryu.qobowp(479);
			int byte4 = buffer[yexryu.qobowp(5)] & yexryu.qobowp(479);
			int byte6 = buffer[yexryu.qobowp(9)] & yexryu.qobowp(479);
			// Each buffer slot is paired with its own shift, so the value depends on which slot is
			// read for each term, not on the names of the locals.
			return ((long)(buffer[yexryu.qobowp(8)] & yexryu.qobowp(479)) << yexryu.qobowp(974)) + ((long)byte6 << yexryu.qobowp(32)) + ((long)byte5 << yexryu.qobowp(43)) + ((long)byte4 << yexryu.qobowp(31)) + ((long)byte3 << yexryu.qobowp(730)) + (byte2 << yexryu.qobowp(35)) + (byte1 << yexryu.qobowp(12)) + byte0;
		}

		private void oaihhq(yexprn previous, int count, byte[] buffer)
		{
			// The first count bytes come from the previous reader at its cursor. The rest of the
			// scratch buffer is filled from the start of this array, and this reader's cursor is
			// set to the number of bytes taken from it.
			Array.Copy(previous.data, previous.position, buffer, yexryu.qobowp(1), count);
			int rest = buffer.Length - count;
			position = rest;
			Array.Copy(data, yexryu.qobowp(1), buffer, count, rest);
		}

		public void oaihhq(byte[] buffer, int offset, int count)
		{
			// Array.Copy throws if fewer than count bytes remain, and in that case position does
			// not move.
			Array.Copy(data, position, buffer, offset, count);
			position += count;
		}
	}
}

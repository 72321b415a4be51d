/*
 * ReadByte hands out a pending byte held in ddrwuq, where -1 means none, before reading from the
 * base stream.
 */
using System.Runtime.CompilerServices;

namespace AlleNo.Extensions;
    internal sealed class PushbackStream : gfvghn
	{
		public override int ReadByte()
		{
			if (ddrwuq != -1)
			{
				int result = ddrwuq;
				ddrwuq = -1;
				return result;
			}
			return base.ReadByte();
		}
	}

/*
 * Wraps a stream so that a header goes out once, before the first write, flush or finish. Each
 * write's bytes update a running CRC and then pass to the base stream. Finishing first completes
 * the base output, then appends an eight-byte trailer built from the CRC and from lwjnyn.hflqor. A
 * state field orders these steps and makes later calls no-ops or errors.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace AlleNo.Extensions
{
internal sealed partial class mafgqo : mafgpu
{
	/// <summary>
	/// States only move forward: the header is written in the first step, the trailer in the third,
	/// and the inner stream is released in the last.
	/// </summary>
	private enum StreamState : int
	{
		HeaderPending = 0,
		Writing = 1,
		Finished = 2,
		Disposed = 3,
	}

	/// <summary>
	/// Accumulated over the caller's bytes as given to Write, before base.Write handles them.
	/// </summary>
	protected mafgru crc;

	private StreamState state;

	private string fileName;

	private mafgqm flags;

	public mafgqo(Stream stream)
		: this(stream, maflmq.lhgaqa(911))
	{
	}

	public mafgqo(Stream stream, int bufferSize)
		: base(stream, new mafgpk(-1, maflmq.lhgaqa(0) != 0), bufferSize)
	{
	}

	/// <summary>
	/// Out-of-range levels throw before anything is forwarded to lwjnyn.
	/// </summary>
	public void vfpaqk(int level)
	{
		if (level < maflmq.lhgaqa(1) || level > maflmq.lhgaqa(26))
		{
			throw new ArgumentOutOfRangeException(maflmp.lhgapx(514501), maflmp.lhgapx(514499));
		}
		lwjnyn.pjhfdo(level);
	}

	public int vfpaql()
	{
		return lwjnyn.pjhfdp();
	}

	public string hogtqf
	{
		get
		{
			return fileName;
		}
		set
		{
			// The value must not be null, since StripDirectory calls methods on it directly.
			fileName = StripDirectory(value);
			// A non-empty name sets a bit in flags; an empty result masks bits off instead.
			if (!string.IsNullOrEmpty(fileName))
			{
				flags = (mafgqm)(byte)((byte)flags | maflmq.lhgaqa(8));
			}
			else
			{
				flags = (mafgqm)(byte)((byte)flags & maflmq.lhgaqa(704));
			}
		}
	}

	public override void Write(byte[] buffer, int offset, int count)
	{
		if (state == StreamState.HeaderPending)
		{
			WriteHeader();
		}
		// Reached after finishing or disposal, so writes then throw instead of being lost.
		if (state != StreamState.Writing)
		{
			throw new InvalidOperationException(maflmp.lhgapx(514465));
		}
		crc.xnghgo(new ArraySegment<byte>(buffer, offset, count));
		base.Write(buffer, offset, count);
	}

	protected override void Dispose(bool disposing)
	{
		try
		{
			// The finally block still marks the state Disposed and releases the inner stream if
			// finishing throws; a repeated Dispose finds the state already Disposed and skips
			// both.
			wcplxf();
		}
		finally
		{
			if (state != StreamState.Disposed)
			{
				state = StreamState.Disposed;
				if (ajydvn)
				{
					lwjnyo.Dispose();
				}
			}
		}
	}

	public override void Flush()
	{
		// Flushing before any write still emits the header, so output is never headerless.
		if (state == StreamState.HeaderPending)
		{
			WriteHeader();
		}
		base.Flush();
	}

	public override void wcplxf()
	{
		if (state == StreamState.HeaderPending)
		{
			WriteHeader();
		}
		if (state != StreamState.Writing)
		{
			return;
		}
		// Setting Finished first makes a second finish call return early instead of adding another
		// trailer.
		state = StreamState.Finished;
		base.wcplxf();
		byte[] trailer = BuildTrailer();
		lwjnyo.Write(trailer, maflmq.lhgaqa(1), trailer.Length);
	}

	public override async Task FlushAsync(CancellationToken ct)
	{
		// WriteHeaderAsync returns at once unless the header is still pending.
		await WriteHeaderAsync().ConfigureAwait(maflmq.lhgaqa(1) != 0);
		await base.FlushAsync(ct).ConfigureAwait(maflmq.lhgaqa(1) != 0);
	}

	public override async Task wcplxg(CancellationToken cancellationToken)
	{
		if (state == StreamState.HeaderPending)
		{
			await WriteHeaderAsync().ConfigureAwait(maflmq.lhgaqa(1) != 0);
		}
		if (state != StreamState.Writing)
		{
			return;
		}
		state = StreamState.Finished;
		await base.wcplxg(cancellationToken).ConfigureAwait(maflmq.lhgaqa(1) != 0);
		byte[] trailer = BuildTrailer();
		await lwjnyo.WriteAsync(trailer, maflmq.lhgaqa(1), trailer.Length, cancellationToken).ConfigureAwait(maflmq.lhgaqa(1) != 0);
	}

	private byte[] BuildTrailer()
	{
		// Both values are masked to 32 bits; the trailer lists four bytes from the CRC, then four
		// from this value.
		uint value = (uint)(lwjnyn.hflqor & 0xFFFFFFFFu);
		uint num = (uint)(crc.qnrynp & 0xFFFFFFFFu);
		return new byte[]
		{
			(byte)num,
			(byte)(num >> maflmq.lhgaqa(8)),
			(byte)(num >> maflmq.lhgaqa(34)),
			(byte)(num >> maflmq.lhgaqa(286)),
			(byte)value,
			(byte)(value >> maflmq.lhgaqa(8)),
			(byte)(value >> maflmq.lhgaqa(34)),
			(byte)(value >> maflmq.lhgaqa(286))
		};
	}

	private static string StripDirectory(string path)
	{
		return path.Substring(path.LastIndexOf((char)maflmq.lhgaqa(45)) + maflmq.lhgaqa(0));
	}

	private void WriteHeader()
	{
		// The guard means only the first caller emits the header.
		if (state != StreamState.HeaderPending)
		{
			return;
		}
		state = StreamState.Writing;
		byte[] header = vfpaqn();
		lwjnyo.Write(header, maflmq.lhgaqa(1), header.Length);
	}

	private async Task WriteHeaderAsync()
	{
		if (state != StreamState.HeaderPending)
		{
			return;
		}
		state = StreamState.Writing;
		byte[] header = vfpaqn();
		await lwjnyo.WriteAsync(header, maflmq.lhgaqa(1), header.Length).ConfigureAwait(maflmq.lhgaqa(1) != 0);
	}
}
}

/*
 * Computes and checks encoded hashes of an algorithm id and salt with a yexmxo provider obtained
 * from yexmxv.llpcrl. gncxuj(int) encodes the instance's own Algorithm and Salt; the static
 * gncxuj(string) reads both back from an encoded string, rehashes them and returns the bool from
 * yexnbe.scvwfw.
 */
using System;

namespace IronXL.Extensions;

internal sealed class yexmwp
{
	private byte[] salt;

	private yexmwo algorithm;

	public byte[] Salt
	{
		get
		{
			return salt;
		}
		set
		{
			salt = value;
		}
	}

	public yexmwo Algorithm
	{
		get
		{
			return algorithm;
		}
		set
		{
			algorithm = value;
		}
	}

	public yexmwp()
	{
		// The parameterless and algorithm-only constructors leave Salt null.
		Algorithm = (yexmwo)yexryu.qobowp(31);
	}

	public yexmwp(yexmwo algorithm)
	{
		Algorithm = algorithm;
	}

	public yexmwp(yexmwo algorithm, byte[] salt)
	{
		Algorithm = algorithm;
		Salt = salt;
	}

	public string gncxuj(int format = 5)
	{
		return yexnbe.scvwfw(ComputeHash(Algorithm, Salt), format);
	}

	public static bool gncxuj(string encoded)
	{
		if (encoded == null)
		{
			throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(91257), yexryu.qobowp(1348)));
		}
		if (encoded.Length == 0)
		{
			// An empty string is rejected like null, with the same message source.
			throw new ArgumentException(yexnkv.crgplb(yexryt.qobowp(91257), yexryu.qobowp(1348)));
		}
		yexmxo provider = GetHashProvider();
		yexmwo encodedAlgorithm = (yexmwo)yexnbe.scvwfw(encoded);
		byte[] encodedSalt = yexnbe.zik(encoded);
		byte[] hash = yexnbe.scvwfw(provider, encodedAlgorithm, encodedSalt);
		return yexnbe.scvwfw(encoded, hash, encodedSalt);
	}

	private string ComputeHash(yexmwo algorithm, byte[] salt)
	{
		byte[] hash = yexnbe.scvwfw(GetHashProvider(), algorithm, salt);
		return yexnbe.scvwfw((int)algorithm, hash, salt);
	}

	private static yexmxo GetHashProvider()
	{
		yexmxo provider = (yexmxo)yexmxv.llpcrl.ygxnbb(typeof(yexmxo));
		// A missing provider fails here with InvalidOperationException instead of reaching the
		// hashing call.
		if (provider == null)
		{
			throw new InvalidOperationException(yexnkv.crgplb(yexryt.qobowp(91251), yexryu.qobowp(1349)));
		}
		return provider;
	}
}

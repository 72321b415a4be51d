/*
 * Keeps a static registry of extensions keyed by an owner and parent pair, and finds the first
 * registered extension whose flags overlap a requested set. Each key maps to the head of a singly
 * linked chain joined through nbgwlk. otayml records the parent on the extension and appends it to
 * the tail of its key's chain. otaymk looks up the chain and walks it in registration order. Two
 * kinds, read from mbqppx, are never registered.
 */
using System;
using System.Collections.Generic;

namespace AlleNo.Extensions;

internal static class fkglsi
{
	/// <summary>
	/// Compares owner and parent by reference, not by value. Dictionary uses this IEquatable
	/// implementation through its default comparer.
	/// </summary>
	[fkgloh]
	private struct RegistryKey : IEquatable<RegistryKey>
	{
		private readonly fkglpm owner;

		private readonly fkglry parent;

		public RegistryKey(fkglpm owner, fkglry parent)
		{
			this.owner = owner;
			this.parent = parent;
		}

		public bool Equals(RegistryKey other)
		{
			if ((object)owner == other.owner)
			{
				return (object)parent == other.parent;
			}
			return fkgozg.fmodpn(1) != 0;
		}

		public override int GetHashCode()
		{
			// XOR of the two hashes, so swapping owner and parent gives the same hash, but Equals
			// still tells such keys apart.
			return owner.GetHashCode() ^ parent.GetHashCode();
		}
	}

	/// <summary>
	/// Holds only the head of each chain; later extensions for the same key hang off nbgwlk.
	/// </summary>
	private static readonly Dictionary<RegistryKey, fkglse> registry = new Dictionary<RegistryKey, fkglse>();

	public static fkglse otaymk(fkglpm owner, fkglry parent, fkglsh flags)
	{
		if (!registry.TryGetValue(new RegistryKey(owner, parent), out var value))
		{
			return null;
		}
		// The head found here is non-null, which FindMatching's do-while needs because it reads
		// the first node before any null check.
		return FindMatching(value, flags);
	}

	public static void otayml(fkglry parent, fkglse extension)
	{
		// Must come before Register, which builds its key from nbgwli.
		extension.nbgwli = parent;
		Register(extension);
	}

	private static void Register(fkglse extension)
	{
		fkglsf kind = extension.mbqppx();
		if ((int)kind == fkgozg.fmodpn(7))
		{
			return;
		}
		if ((int)kind == fkgozg.fmodpn(9))
		{
			return;
		}
		if (!registry.TryGetValue(new RegistryKey(extension.nbgwlh, extension.nbgwli), out var last))
		{
			registry.Add(new RegistryKey(extension.nbgwlh, extension.nbgwli), extension);
			return;
		}
		// Walks to the tail so extensions keep their registration order, and earlier ones win in
		// FindMatching.
		while (last.nbgwlk != null)
		{
			last = last.nbgwlk;
		}
		last.nbgwlk = extension;
	}

	private static fkglse FindMatching(fkglse extension, fkglsh flags)
	{
		do
		{
			// A match needs at least one shared bit; a flags value of zero never matches anything.
			if (((long)flags & (long)extension.mbqppz()) != 0L)
			{
				return extension;
			}
			extension = extension.nbgwlk;
		}
		while (extension != null);
		return null;
	}
}

/*
 * Presents a sequence of source entries as a read-only list of enum values, converting each
 * entry's qfuvqk value with qqyosa.mtikjz. The cache array is filled by passing this list and its
 * count to qqyotk.mvskyl, either in the constructor when materialize is set or on the first
 * indexed access. Once the cache exists, indexing and enumeration both use it. GetBoxedValues
 * lazily wraps the list in one shared qqyotj view.
 */
#nullable enable
#pragma warning disable

using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace AlleNo.Extensions;

/// <summary>
/// Read-only list of enum values, converted from the stored values of the source entries.
/// The values are either materialized up front or on first indexed access;
/// until then enumeration reads the source directly.
/// </summary>
internal sealed class EnumValueList<TEnum, TValue, TEntry> :
	IReadOnlyList<TEnum>,
	qqyoth
	where TEnum : struct, Enum
	where TValue : struct, IComparable<TValue>, IEquatable<TValue>, IConvertible
	where TEntry : struct, qqyotn<TValue>
{
	private readonly IEnumerable<qqyosu<TValue, TEntry>> source;
	private TEnum[]? cache;
	private IReadOnlyList<object>? boxedView;
	/// <summary>
	/// Count comes from the caller, not from counting the source, so reading it never enumerates
	/// the entries.
	/// </summary>
	private readonly int count;

	public int Count => count;

	public TEnum this[int index]
	{
		get
		{
			TEnum[]? values = cache;
			// There is no lock, so two threads can both find the cache empty and each build an
			// array; the one assigned last is kept.
			if (values == null)
				cache = values = qqyotk.mvskyl<TEnum>(this, Count);

			return values[index];
		}
	}

	public EnumValueList(IEnumerable<qqyosu<TValue, TEntry>> source,
					int count, bool materialize)
	{
		this.source = source;
		this.count = count;
		if (materialize)
			cache = qqyotk.mvskyl<TEnum>(this, count);
	}

	public IEnumerator<TEnum> GetEnumerator()
		=> cache is null
			? EnumerateSource()
			: ((IEnumerable<TEnum>)cache).GetEnumerator();

	private IEnumerator<TEnum> EnumerateSource()
	{
		foreach (qqyosu<TValue, TEntry> entry in source)
		{
			TValue value = entry.qfuvqk;
			yield return qqyosa.mtikjz<TValue, TEnum>(ref value);
		}
	}

	public IReadOnlyList<object> GetBoxedValues()
	{
		IReadOnlyList<object>? view = boxedView;
		if (view != null)
			return view;

		IReadOnlyList<object> created = new qqyotj<TEnum, TValue, TEntry>(this);
		// The first view published wins, so every caller gets the same instance; a thread that
		// loses the race returns the stored view and drops its own.
		return Interlocked.CompareExchange<IReadOnlyList<object>?>(ref boxedView, created, null)
			?? created;
	}

	IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}

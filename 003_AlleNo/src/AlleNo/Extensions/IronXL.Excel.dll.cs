/*
 * Looks up localized message strings through a lazily created ResourceManager and builds formatted
 * messages from them. It also defines a crypto attribute that pairs an OID with a collection of
 * ASN.1-encoded values. A collection holds those attributes and folds an added attribute into an
 * existing entry with the same OID. An enumerator walks that collection by position. The static SR
 * class caches its ResourceManager in a static field and builds it from the type set in SR's
 * static constructor. The crypto types report errors using SR's messages and its formatting
 * helpers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
namespace AlleNo.Extensions
{
	internal static class SR
	{
		/// <summary>
		/// Starts null and is filled on the first read of ResourceManager; later reads reuse the
		/// same instance.
		/// </summary>
		private static ResourceManager resourceManager;

		/// <summary>
		/// Set once in the static constructor, which runs before any SR member is used, so
		/// ResourceManager never sees it unset.
		/// </summary>
		private static readonly Type resourceType;

		private static ResourceManager ResourceManager
		{
			get
			{
				// Copies the field into a local so the null test and the return use the same
				// reference.
				ResourceManager manager = resourceManager;
				if (manager == null)
				{
					manager = new ResourceManager(ResourceType);
					resourceManager = manager;
				}
				return manager;
			}
		}

		/// <summary>
		/// NoInlining keeps this check as a real call at every use. The formatting helpers read its
		/// result on each call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool UsingResourceKeys()
		{
			return pymsha.mckicj(1) != 0;
		}

		/// <summary>
		/// Returns the resource text for key, or null when the manifest resource is missing,
		/// because the catch leaves text at null.
		/// </summary>
		internal static string GetResourceString(string key, string defaultString)
		{
			string text = null;
			try
			{
				text = ResourceManager.GetString(key);
			}
			catch (MissingManifestResourceException)
			{
			}
			// Substitutes defaultString only when the fetched text equals the key itself, compared
			// with the mode from pymsha.mckicj(6). A null text never equals the key, so a missing
			// resource still returns null. Every property below passes null here, so this branch
			// never runs for them.
			if (defaultString != null && key.Equals(text, (StringComparison)pymsha.mckicj(6)))
			{
				return defaultString;
			}
			return text;
		}

		/// <summary>
		/// A null args array returns format unchanged, with no formatting and no check of
		/// UsingResourceKeys.
		/// </summary>
		internal static string FormatArray(string format, params object[] args)
		{
			if (args == null)
			{
				return format;
			}
			if (UsingResourceKeys())
			{
				// In resource-key mode the arguments are appended to the format text, joined by a
				// separator from pymsgz. Placeholders in format are left unexpanded.
				return format + string.Join(pymsgz.mckicg(976314), args);
			}
			return string.Format(format, args);
		}

		/// <summary>
		/// In resource-key mode this does not substitute into format. It places format and arg0
		/// into slots of a new array and joins them.
		/// </summary>
		internal static string FormatOne(string format, object arg0)
		{
			if (UsingResourceKeys())
			{
				// The array size and the slot positions all come from pymsha.mckicj. Changing one
				// value without the others can leave a slot null or throw
				// IndexOutOfRangeException.
				object[] parts = new object[pymsha.mckicj(4)];
				parts[pymsha.mckicj(1)] = format;
				parts[pymsha.mckicj(0)] = arg0;
				return string.Join(pymsgz.mckicg(976317), parts);
			}
			return string.Format(format, arg0);
		}

		/// <summary>
		/// Same scheme as FormatOne, with one more slot for arg1. Otherwise string.Format throws
		/// FormatException if format refers to an index above 1.
		/// </summary>
		internal static string FormatTwo(string format, object arg0, object arg1)
		{
			if (UsingResourceKeys())
			{
				object[] parts = new object[pymsha.mckicj(5)];
				parts[pymsha.mckicj(1)] = format;
				parts[pymsha.mckicj(0)] = arg0;
				parts[pymsha.mckicj(4)] = arg1;
				return string.Join(pymsgz.mckicg(976304), parts);
			}
			return string.Format(format, arg0, arg1);
		}

		/// <summary>
		/// Same scheme again, with three arguments. The join separator comes from a different
		/// pymsgz key than the two-argument version uses.
		/// </summary>
		internal static string FormatThree(string format, object arg0, object arg1, object arg2)
		{
			if (UsingResourceKeys())
			{
				object[] parts = new object[pymsha.mckicj(6)];
				parts[pymsha.mckicj(1)] = format;
				parts[pymsha.mckicj(0)] = arg0;
				parts[pymsha.mckicj(4)] = arg1;
				parts[pymsha.mckicj(5)] = arg2;
				return string.Join(pymsgz.mckicg(976307), parts);
			}
			return string.Format(format, arg0, arg1, arg2);
		}

		/// <summary>
		/// Exposes the type whose assembly and name the ResourceManager uses to find the resource
		/// set.
		/// </summary>
		internal static Type ResourceType
		{
			get
			{
				return resourceType;
			}
		}

		/// <summary>
		/// Each message property looks up one key produced by pymsgz.mckicg and returns null when
		/// the resource cannot be loaded.
		/// </summary>
		internal static string Message01
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(976310), null);
			}
		}

		internal static string ArgumentMultiRankNotSupported
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(976284), null);
			}
		}

		internal static string ArgumentInvalidOffsetLength
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(975481), null);
			}
		}

		internal static string Message04
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(975456), null);
			}
		}

		internal static string ArgumentOutOfRangeIndex
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(975433), null);
			}
		}

		internal static string Message06
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(975410), null);
			}
		}

		internal static string Message07
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(975367), null);
			}
		}

		internal static string Message08
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(975574), null);
			}
		}

		internal static string Message09
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(975535), null);
			}
		}

		internal static string Message10
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(975494), null);
			}
		}

		internal static string Message11
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(975707), null);
			}
		}

		internal static string Message12
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(975657), null);
			}
		}

		internal static string Message13
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(975856), null);
			}
		}

		internal static string Message14
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(975800), null);
			}
		}

		internal static string Message15
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(975745), null);
			}
		}

		internal static string Message16
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(974931), null);
			}
		}

		internal static string Message17
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(974886), null);
			}
		}

		internal static string Message18
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(975094), null);
			}
		}

		internal static string Message19
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(975042), null);
			}
		}

		internal static string Message20
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(974999), null);
			}
		}

		internal static string Message21
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(975201), null);
			}
		}

		internal static string Message22
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(975157), null);
			}
		}

		internal static string Message23
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(975116), null);
			}
		}

		internal static string Message24
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(975313), null);
			}
		}

		internal static string Message25
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(975257), null);
			}
		}

		internal static string Message26
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(978550), null);
			}
		}

		internal static string Message27
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(978499), null);
			}
		}

		internal static string Message28
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(978441), null);
			}
		}

		internal static string Message29
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(978643), null);
			}
		}

		internal static string Message30
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(978604), null);
			}
		}

		internal static string Message31
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(978809), null);
			}
		}

		internal static string Message32
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(978780), null);
			}
		}

		internal static string Message33
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(978758), null);
			}
		}

		internal static string Message34
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(978720), null);
			}
		}

		internal static string Message35
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(978931), null);
			}
		}

		internal static string Message36
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(978888), null);
			}
		}

		internal static string Message37
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(978846), null);
			}
		}

		internal static string Message38
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(978031), null);
			}
		}

		internal static string Message39
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(977987), null);
			}
		}

		internal static string Message40
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(977941), null);
			}
		}

		internal static string Message41
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(978147), null);
			}
		}

		internal static string Message42
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(978104), null);
			}
		}

		internal static string Message43
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(978074), null);
			}
		}

		internal static string Message44
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(978281), null);
			}
		}

		internal static string Message45
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(978241), null);
			}
		}

		internal static string Message46
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(978223), null);
			}
		}

		internal static string Message47
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(978189), null);
			}
		}

		internal static string Message48
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(978414), null);
			}
		}

		internal static string Message49
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(978369), null);
			}
		}

		internal static string Message50
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(978333), null);
			}
		}

		internal static string Message51
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(977521), null);
			}
		}

		internal static string Message52
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(977489), null);
			}
		}

		internal static string Message53
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(977453), null);
			}
		}

		internal static string Message54
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(977419), null);
			}
		}

		internal static string Message55
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(977645), null);
			}
		}

		internal static string Message56
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(977613), null);
			}
		}

		internal static string Message57
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(977580), null);
			}
		}

		internal static string Message58
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(977785), null);
			}
		}

		/// <summary>
		/// CryptoAttributeCollection.Add uses this message when a second attribute carries the one
		/// OID that pymsgz.mckicg(980590) yields.
		/// </summary>
		internal static string CryptographicDuplicateAttribute
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(977758), null);
			}
		}

		internal static string Message60
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(977711), null);
			}
		}

		internal static string Message61
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(977670), null);
			}
		}

		internal static string Message62
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(977874), null);
			}
		}

		internal static string Message63
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(977825), null);
			}
		}

		internal static string Message64
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(977008), null);
			}
		}

		internal static string Message65
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(976972), null);
			}
		}

		internal static string Message66
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(976943), null);
			}
		}

		internal static string Message67
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(976901), null);
			}
		}

		internal static string Message68
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(977127), null);
			}
		}

		internal static string Message69
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(977085), null);
			}
		}

		/// <summary>
		/// CryptoAttributeCollection.Add uses this when an attribute's Values collection is already
		/// held by an existing entry.
		/// </summary>
		internal static string InvalidOperationDuplicateItem
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(977035), null);
			}
		}

		/// <summary>
		/// The CryptoAttribute constructor formats this message with the attribute OID and the
		/// first value OID that differs from it.
		/// </summary>
		internal static string InvalidOperationOidMismatch
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(977252), null);
			}
		}

		internal static string Message72
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(977213), null);
			}
		}

		internal static string Message73
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(977171), null);
			}
		}

		internal static string Message74
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(977397), null);
			}
		}

		internal static string Message75
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(977364), null);
			}
		}

		internal static string Message76
		{
			get
			{
				return GetResourceString(pymsgz.mckicg(977334), null);
			}
		}

		/// <summary>
		/// Runs before the first access to any SR member, which fixes the resource lookup type.
		/// </summary>
		static SR()
		{
			resourceType = typeof(pymrqs);
		}
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// An empty marker attribute with no state; AttributeTargets.All lets it be applied to any
	/// target.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	internal sealed class MarkerAttribute : Attribute
	{
		public MarkerAttribute()
		{
		}
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Pairs one OID with the encoded values that belong to it. The constructor rejects values
	/// tagged with a different OID.
	/// </summary>
	internal sealed class CryptoAttribute
	{
		private readonly AsnEncodedDataCollection values;
		private readonly Oid oid;
		/// <summary>
		/// Chains to the main constructor with a fresh empty collection, so the OID check has
		/// nothing to reject.
		/// </summary>
		public CryptoAttribute(Oid oid)
			: this(oid, new AsnEncodedDataCollection())
		{
		}

		public CryptoAttribute(Oid oid, AsnEncodedDataCollection values)
		{
			// Copies the caller's Oid, so later changes to the argument do not affect this
			// attribute.
			this.oid = new Oid(oid);
			// A null collection becomes an empty one, so Values is never null.
			if (values == null)
			{
				this.values = new AsnEncodedDataCollection();
				return;
			}
			// Every value's OID string must match the attribute's, compared with the mode from
			// pymsha.mckicj(6). The first mismatch throws and no attribute is built.
			foreach (AsnEncodedData value in values)
			{
				if (!string.Equals(value.Oid.Value, oid.Value, (StringComparison)pymsha.mckicj(6)))
				{
					throw new InvalidOperationException(SR.FormatTwo(SR.InvalidOperationOidMismatch, oid.Value, value.Oid.Value));
				}
			}
			// Stores the caller's collection itself rather than a copy, so values added to it
			// later show up here.
			this.values = values;
		}

		/// <summary>
		/// Each read returns a new copy, so callers cannot change the stored OID.
		/// </summary>
		public Oid Oid
		{
			get
			{
				return new Oid(oid);
			}
		}

		/// <summary>
		/// Returns the stored collection itself. Values added through it are not checked against
		/// the OID, and CryptoAttributeCollection.Add merges into it this way.
		/// </summary>
		public AsnEncodedDataCollection Values
		{
			get
			{
				return values;
			}
		}
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// An ordered list of CryptoAttribute whose Add merges entries that share an OID.
	/// AddWithoutMerge appends without any checks.
	/// </summary>
	internal sealed class CryptoAttributeCollection : ICollection, IEnumerable
	{
		private readonly List<CryptoAttribute> items;
		public CryptoAttributeCollection()
		{
			items = new List<CryptoAttribute>();
		}

		/// <summary>
		/// Stores attribute as given, with no null or OID checks.
		/// </summary>
		public CryptoAttributeCollection(CryptoAttribute attribute)
		{
			items = new List<CryptoAttribute>();
			items.Add(attribute);
		}

		/// <summary>
		/// Wraps a single encoded value in a new attribute under the value's own OID, then applies
		/// the merge rules of the overload below.
		/// </summary>
		public int Add(AsnEncodedData asnEncodedData)
		{
			if (asnEncodedData == null)
			{
				throw new ArgumentNullException(pymsgz.mckicg(977285));
			}
			return Add(new CryptoAttribute(asnEncodedData.Oid, new AsnEncodedDataCollection(asnEncodedData)));
		}

		/// <summary>
		/// Returns the index where the attribute's values now live: an existing entry's index after
		/// a merge, or the new end index.
		/// </summary>
		public int Add(CryptoAttribute attribute)
		{
			if (attribute == null)
			{
				throw new ArgumentNullException(pymsgz.mckicg(980596));
			}
			string oidValue = attribute.Oid.Value;
			for (int i = pymsha.mckicj(1); i < items.Count; i += pymsha.mckicj(0))
			{
				CryptoAttribute existing = items[i];
				// Compares the Values collections by reference. Adding the same attribute twice,
				// or two attributes built over one collection, throws.
				if (existing.Values == attribute.Values)
				{
					throw new InvalidOperationException(SR.InvalidOperationDuplicateItem);
				}
				// Entries match on OID string under the comparison mode from pymsha.mckicj(3).
				if (string.Equals(oidValue, existing.Oid.Value, (StringComparison)pymsha.mckicj(3)))
				{
					// One OID, given by pymsgz.mckicg(980590), may never appear twice, so a second
					// attribute with it throws CryptographicException.
					if (string.Equals(oidValue, pymsgz.mckicg(980590), (StringComparison)pymsha.mckicj(3)))
					{
						throw new CryptographicException(SR.CryptographicDuplicateAttribute);
					}
					// Appends the new attribute's values into the existing entry's collection. The
					// new CryptoAttribute object is not stored, and Count does not change.
					foreach (AsnEncodedData value in attribute.Values)
					{
						existing.Values.Add(value);
					}
					return i;
				}
			}
			// With no OID match, the attribute goes at the end and its index is the count before
			// the append.
			int index = items.Count;
			items.Add(attribute);
			return index;
		}

		/// <summary>
		/// Appends with no null, duplicate or OID checks, so several entries may share an OID or
		/// even be null.
		/// </summary>
		internal void AddWithoutMerge(CryptoAttribute attribute)
		{
			items.Add(attribute);
		}

		/// <summary>
		/// Removes the first entry that equals attribute. CryptoAttribute declares no Equals
		/// override here, so this matches by reference. Removing an absent attribute does nothing.
		/// </summary>
		public void Remove(CryptoAttribute attribute)
		{
			if (attribute == null)
			{
				throw new ArgumentNullException(pymsgz.mckicg(980563));
			}
			items.Remove(attribute);
		}

		/// <summary>
		/// Read-only; an index outside the list makes List throw ArgumentOutOfRangeException.
		/// </summary>
		public CryptoAttribute this[int index]
		{
			get
			{
				return items[index];
			}
		}

		public int Count
		{
			get
			{
				return items.Count;
			}
		}

		/// <summary>
		/// The enumerator reads through this collection's indexer at each step, so it sees adds and
		/// removes made during the walk.
		/// </summary>
		public CryptoAttributeEnumerator GetEnumerator()
		{
			return new CryptoAttributeEnumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return new CryptoAttributeEnumerator(this);
		}

		/// <summary>
		/// Checks in order: null array, rank, index inside the array, and room for Count items from
		/// index.
		/// </summary>
		void ICollection.CopyTo(Array array, int index)
		{
			if (array == null)
			{
				throw new ArgumentNullException(pymsgz.mckicg(980557));
			}
			if (array.Rank != pymsha.mckicj(0))
			{
				throw new ArgumentException(SR.ArgumentMultiRankNotSupported);
			}
			if (index < pymsha.mckicj(1) || index >= array.Length)
			{
				throw new ArgumentOutOfRangeException(pymsgz.mckicg(980547), SR.ArgumentOutOfRangeIndex);
			}
			// Example: array length 5 and Count 3 allow index 2 (2 ≤ 5−3) but reject index 3.
			if (index > array.Length - Count)
			{
				throw new ArgumentException(SR.ArgumentInvalidOffsetLength);
			}
			for (int i = pymsha.mckicj(1); i < Count; i += pymsha.mckicj(0))
			{
				// SetValue throws InvalidCastException when the array's element type cannot hold a
				// CryptoAttribute.
				array.SetValue(this[i], index);
				index += pymsha.mckicj(0);
			}
		}

		/// <summary>
		/// Runs the same checks as the untyped overload except the rank test, then lets List.CopyTo
		/// do the copy.
		/// </summary>
		public void CopyTo(CryptoAttribute[] array, int index)
		{
			if (array == null)
			{
				throw new ArgumentNullException(pymsgz.mckicg(980537));
			}
			if (index < pymsha.mckicj(1) || index >= array.Length)
			{
				ArgumentOutOfRangeException ex = new ArgumentOutOfRangeException(pymsgz.mckicg(980543), SR.ArgumentOutOfRangeIndex);
				throw ex;
			}
			if (index > array.Length - Count)
			{
				throw new ArgumentException(SR.ArgumentInvalidOffsetLength);
			}
			items.CopyTo(array, index);
		}

		bool ICollection.IsSynchronized
		{
			get
			{
				// The result depends on the value from pymsha.mckicj(1). The collection itself
				// takes no locks.
				return pymsha.mckicj(1) != 0;
			}
		}

		object ICollection.SyncRoot
		{
			get
			{
				// Returns the collection itself, so callers that lock on SyncRoot lock this
				// instance.
				return this;
			}
		}
	}
}
namespace AlleNo.Extensions
{
	/// <summary>
	/// Walks a CryptoAttributeCollection by integer position through its indexer.
	/// </summary>
	internal sealed class CryptoAttributeEnumerator : IEnumerator
	{
		private readonly CryptoAttributeCollection attributes;
		private int position;
		internal CryptoAttributeEnumerator(CryptoAttributeCollection attributes)
		{
			this.attributes = attributes;
			// -1 marks "before the first item", so Current read before MoveNext indexes -1 and the
			// indexer throws.
			position = -1;
		}

		public CryptoAttribute Current
		{
			get
			{
				return attributes[position];
			}
		}

		object IEnumerator.Current
		{
			get
			{
				return attributes[position];
			}
		}

		/// <summary>
		/// Advances only while position is below Count minus the step from pymsha.mckicj(0). Once
		/// that bound is reached, position stays put and MoveNext returns the other boolean.
		/// </summary>
		public bool MoveNext()
		{
			int current = position;
			int last = attributes.Count - pymsha.mckicj(0);
			if (current < last)
			{
				position += pymsha.mckicj(0);
				return pymsha.mckicj(0) != 0;
			}
			return pymsha.mckicj(1) != 0;
		}

		/// <summary>
		/// Moves back before the first item, so the next MoveNext starts the walk over.
		/// </summary>
		public void Reset()
		{
			position = -1;
		}
	}
}

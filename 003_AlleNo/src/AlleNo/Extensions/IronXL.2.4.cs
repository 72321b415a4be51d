/*
 * Holds ASN.1 structures for private keys, named curves and algorithm identifiers.
 * RsaPrivateKeyStructure converts between a DER sequence of integers and eight big-integer key
 * fields, reading and writing each field at the same sequence index. A parsed structure therefore
 * re-encodes with its values in the same slots. NamedCurveTable fills two mirrored dictionaries
 * when the type initializes and forwards curve lookups by OID to SecCurveTable.
 * AlgorithmObjectIdentifiers builds a tree of object identifiers in its static constructor,
 * forming each child by appending a suffix string to its parent's identifier string.
 */
using System;
using System.Collections;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Immutable holder of eight key components that can be built from values or from an ASN.1
	/// sequence, and written back out as a DER sequence.
	/// </summary>
	internal sealed class RsaPrivateKeyStructure : Asn1Encodable
	{
		/// <summary>
		/// All eight fields are set once in a constructor and exposed unchanged through the
		/// read-only properties below.
		/// </summary>
		private readonly BigInteger modulus;
		private readonly BigInteger publicExponent;
		private readonly BigInteger privateExponent;
		private readonly BigInteger prime1;
		private readonly BigInteger prime2;
		private readonly BigInteger exponent1;
		private readonly BigInteger exponent2;
		private readonly BigInteger coefficient;

		/// <summary>
		/// Stores the arguments as given, with no range or consistency checks and no null checks,
		/// so the caller is responsible for supplying matching values.
		/// </summary>
		public RsaPrivateKeyStructure(BigInteger modulus, BigInteger publicExponent, BigInteger privateExponent, BigInteger prime1, BigInteger prime2, BigInteger exponent1, BigInteger exponent2, BigInteger coefficient)
		{
			this.modulus = modulus;
			this.publicExponent = publicExponent;
			this.privateExponent = privateExponent;
			this.prime1 = prime1;
			this.prime2 = prime2;
			this.exponent1 = exponent1;
			this.exponent2 = exponent2;
			this.coefficient = coefficient;
		}

		/// <summary>
		/// Each element is cast to DerInteger, so an element of any other ASN.1 type makes the
		/// constructor throw InvalidCastException rather than return a partial object.
		/// </summary>
		public RsaPrivateKeyStructure(Asn1Sequence sequence)
		{
			// The element at this index acts as a version marker: any value other than zero is
			// rejected before any field is read.
			if (((DerInteger)sequence[IntConstants.Get(1)]).Value.IntValue != 0)
			{
				throw new ArgumentException(StringDecoder.Decode(StringTable.Get(229819), IntConstants.Get(2948)));
			}
			// The indices here must stay in step with those used in ToAsn1Object, otherwise a
			// round trip would swap components.
			modulus = ((DerInteger)sequence[IntConstants.Get(0)]).Value;
			publicExponent = ((DerInteger)sequence[IntConstants.Get(4)]).Value;
			privateExponent = ((DerInteger)sequence[IntConstants.Get(5)]).Value;
			prime1 = ((DerInteger)sequence[IntConstants.Get(6)]).Value;
			prime2 = ((DerInteger)sequence[IntConstants.Get(3)]).Value;
			exponent1 = ((DerInteger)sequence[IntConstants.Get(9)]).Value;
			exponent2 = ((DerInteger)sequence[IntConstants.Get(23)]).Value;
			coefficient = ((DerInteger)sequence[IntConstants.Get(12)]).Value;
		}

		public BigInteger Modulus
		{
			get { return modulus; }
		}

		public BigInteger PublicExponent
		{
			get { return publicExponent; }
		}

		public BigInteger PrivateExponent
		{
			get { return privateExponent; }
		}

		public BigInteger Prime1
		{
			get { return prime1; }
		}

		public BigInteger Prime2
		{
			get { return prime2; }
		}

		public BigInteger Exponent1
		{
			get { return exponent1; }
		}

		public BigInteger Exponent2
		{
			get { return exponent2; }
		}

		public BigInteger Coefficient
		{
			get { return coefficient; }
		}

		/// <summary>
		/// Builds a fresh DerSequence on every call from the current property values, so repeated
		/// calls give equal but separate objects.
		/// </summary>
		public override Asn1Object ToAsn1Object()
		{
			// The array length comes from the same constant table as the slot indices, and every
			// slot written below must fall inside it.
			Asn1Encodable[] elements = new Asn1Encodable[IntConstants.Get(29)];
			// Writes the version slot read and checked by the sequence constructor, using the
			// integer value of IntConstants.Get(1).
			elements[IntConstants.Get(1)] = new DerInteger(IntConstants.Get(1));
			elements[IntConstants.Get(0)] = new DerInteger(Modulus);
			elements[IntConstants.Get(4)] = new DerInteger(PublicExponent);
			elements[IntConstants.Get(5)] = new DerInteger(PrivateExponent);
			elements[IntConstants.Get(6)] = new DerInteger(Prime1);
			elements[IntConstants.Get(3)] = new DerInteger(Prime2);
			elements[IntConstants.Get(9)] = new DerInteger(Exponent1);
			elements[IntConstants.Get(23)] = new DerInteger(Exponent2);
			elements[IntConstants.Get(12)] = new DerInteger(Coefficient);
			// Elements keep their array order, so the index constants alone decide where each
			// component lands in the encoding.
			return new DerSequence(elements);
		}
	}

	/// <summary>
	/// Static lookup table of curve names and OIDs, never instantiated because its only instance
	/// constructor is private.
	/// </summary>
	internal sealed class NamedCurveTable
	{
		/// <summary>
		/// Maps curve name to OID, and names maps the same OID back to the name, so DefineCurve
		/// must add to both together.
		/// </summary>
		private static readonly IDictionary objIds;
		private static readonly IDictionary names;

		private NamedCurveTable()
		{
		}

		/// <summary>
		/// Adds one entry to each dictionary, keeping the two maps exact inverses of each other.
		/// </summary>
		private static void DefineCurve(string name, DerObjectIdentifier oid)
		{
			objIds.Add(name, oid);
			names.Add(oid, name);
		}

		/// <summary>
		/// Runs once before the first use of the type, so both dictionaries are already filled when
		/// GetByOid is first reachable.
		/// </summary>
		static NamedCurveTable()
		{
			objIds = Platform.CreateHashtable();
			names = Platform.CreateHashtable();
			// Each curve is registered with its OID constant from CurveObjectIdentifiers, so the
			// name and OID pair stays fixed for the life of the process.
			DefineCurve(StringDecoder.Decode(StringTable.Get(233055), IntConstants.Get(2949)), CurveObjectIdentifiers.Curve2);
			DefineCurve(StringDecoder.Decode(StringTable.Get(233039), IntConstants.Get(2950)), CurveObjectIdentifiers.Curve3);
			DefineCurve(StringDecoder.Decode(StringTable.Get(233023), IntConstants.Get(2951)), CurveObjectIdentifiers.Curve5);
			DefineCurve(StringDecoder.Decode(StringTable.Get(233007), IntConstants.Get(2952)), CurveObjectIdentifiers.Curve10);
			DefineCurve(StringDecoder.Decode(StringTable.Get(232991), IntConstants.Get(2953)), CurveObjectIdentifiers.Curve4);
			DefineCurve(StringDecoder.Decode(StringTable.Get(232975), IntConstants.Get(1039)), CurveObjectIdentifiers.Curve7);
			DefineCurve(StringDecoder.Decode(StringTable.Get(233215), IntConstants.Get(2954)), CurveObjectIdentifiers.Curve8);
			DefineCurve(StringDecoder.Decode(StringTable.Get(233199), IntConstants.Get(2955)), CurveObjectIdentifiers.Curve6);
			DefineCurve(StringDecoder.Decode(StringTable.Get(233183), IntConstants.Get(688)), CurveObjectIdentifiers.Curve9);
			DefineCurve(StringDecoder.Decode(StringTable.Get(233167), IntConstants.Get(2956)), CurveObjectIdentifiers.Curve1);
		}

		/// <summary>
		/// Looks the OID up in SecCurveTable directly and does not read the local dictionaries, so
		/// what it returns depends only on that table.
		/// </summary>
		public static ECCurveParameters GetByOid(DerObjectIdentifier oid)
		{
			return SecCurveTable.GetByOid(oid);
		}
	}

	/// <summary>
	/// Static set of object identifiers arranged as a tree under Root, with two branches that each
	/// carry numbered items.
	/// </summary>
	internal sealed class AlgorithmObjectIdentifiers
	{
		public static readonly DerObjectIdentifier Root;
		public static readonly DerObjectIdentifier Child1;
		public static readonly DerObjectIdentifier Child2;
		public static readonly DerObjectIdentifier Child3;
		public static readonly DerObjectIdentifier Child4;
		public static readonly DerObjectIdentifier BranchA;
		public static readonly DerObjectIdentifier BranchAItem1;
		public static readonly DerObjectIdentifier BranchAItem2;
		public static readonly DerObjectIdentifier BranchAItem3;
		public static readonly DerObjectIdentifier BranchAItem4;
		public static readonly DerObjectIdentifier BranchAItem5;
		public static readonly DerObjectIdentifier BranchAItem6;
		public static readonly DerObjectIdentifier BranchAItem7;
		public static readonly DerObjectIdentifier BranchAItem8;
		public static readonly DerObjectIdentifier BranchAItem9;
		public static readonly DerObjectIdentifier BranchAItem10;
		public static readonly DerObjectIdentifier BranchAItem11;
		public static readonly DerObjectIdentifier BranchAItem12;
		public static readonly DerObjectIdentifier BranchAItem13;
		public static readonly DerObjectIdentifier BranchAItem14;
		public static readonly DerObjectIdentifier BranchAItem15;
		public static readonly DerObjectIdentifier BranchAItem16;
		public static readonly DerObjectIdentifier BranchAItem17;
		public static readonly DerObjectIdentifier BranchAItem18;
		public static readonly DerObjectIdentifier BranchAItem19;
		public static readonly DerObjectIdentifier BranchAItem20;
		public static readonly DerObjectIdentifier BranchAItem21;
		public static readonly DerObjectIdentifier BranchB;
		public static readonly DerObjectIdentifier BranchBItem1;
		public static readonly DerObjectIdentifier BranchBItem2;
		public static readonly DerObjectIdentifier BranchBItem3;
		public static readonly DerObjectIdentifier BranchBItem4;

		private AlgorithmObjectIdentifiers()
		{
		}

		/// <summary>
		/// Assignment order matters: each identifier is built from its parent's string, so Root
		/// must exist before its children, and each branch before its items.
		/// </summary>
		static AlgorithmObjectIdentifiers()
		{
			Root = new DerObjectIdentifier(StringDecoder.Decode(StringTable.Get(233151), IntConstants.Get(2957)));
			// The child's string is the parent's string followed by the suffix, so moving Root to
			// a new arc moves every identifier beneath it.
			Child1 = new DerObjectIdentifier(Root?.ToString() + StringDecoder.Decode(StringTable.Get(233094), IntConstants.Get(2958)));
			Child2 = new DerObjectIdentifier(Root?.ToString() + StringDecoder.Decode(StringTable.Get(233331), IntConstants.Get(2959)));
			Child3 = new DerObjectIdentifier(Root?.ToString() + StringDecoder.Decode(StringTable.Get(233312), IntConstants.Get(2960)));
			Child4 = new DerObjectIdentifier(Root?.ToString() + StringDecoder.Decode(StringTable.Get(233309), IntConstants.Get(2961)));
			BranchA = new DerObjectIdentifier(Root?.ToString() + StringDecoder.Decode(StringTable.Get(233290), IntConstants.Get(1070)));
			// BranchAItem1 uses the same suffix string as BranchA itself, so its identifier is
			// BranchA's string with that suffix appended once more.
			BranchAItem1 = new DerObjectIdentifier(BranchA?.ToString() + StringDecoder.Decode(StringTable.Get(233290), IntConstants.Get(1070)));
			BranchAItem2 = new DerObjectIdentifier(BranchA?.ToString() + StringDecoder.Decode(StringTable.Get(233281), IntConstants.Get(937)));
			BranchAItem3 = new DerObjectIdentifier(BranchA?.ToString() + StringDecoder.Decode(StringTable.Get(233272), IntConstants.Get(2962)));
			BranchAItem4 = new DerObjectIdentifier(BranchA?.ToString() + StringDecoder.Decode(StringTable.Get(233279), IntConstants.Get(2597)));
			BranchAItem5 = new DerObjectIdentifier(BranchA?.ToString() + StringDecoder.Decode(StringTable.Get(233270), IntConstants.Get(2963)));
			BranchAItem6 = new DerObjectIdentifier(BranchA?.ToString() + StringDecoder.Decode(StringTable.Get(233261), IntConstants.Get(2964)));
			BranchAItem7 = new DerObjectIdentifier(BranchA?.ToString() + StringDecoder.Decode(StringTable.Get(233252), IntConstants.Get(2965)));
			BranchAItem8 = new DerObjectIdentifier(BranchA?.ToString() + StringDecoder.Decode(StringTable.Get(233243), IntConstants.Get(940)));
			BranchAItem9 = new DerObjectIdentifier(BranchA?.ToString() + StringDecoder.Decode(StringTable.Get(233237), IntConstants.Get(1433)));
			BranchAItem10 = new DerObjectIdentifier(BranchA?.ToString() + StringDecoder.Decode(StringTable.Get(233231), IntConstants.Get(2966)));
			BranchAItem11 = new DerObjectIdentifier(BranchA?.ToString() + StringDecoder.Decode(StringTable.Get(233465), IntConstants.Get(2967)));
			BranchAItem12 = new DerObjectIdentifier(BranchA?.ToString() + StringDecoder.Decode(StringTable.Get(233459), IntConstants.Get(230)));
			BranchAItem13 = new DerObjectIdentifier(BranchA?.ToString() + StringDecoder.Decode(StringTable.Get(233453), IntConstants.Get(2968)));
			BranchAItem14 = new DerObjectIdentifier(BranchA?.ToString() + StringDecoder.Decode(StringTable.Get(233447), IntConstants.Get(2809)));
			BranchAItem15 = new DerObjectIdentifier(BranchA?.ToString() + StringDecoder.Decode(StringTable.Get(233425), IntConstants.Get(2969)));
			BranchAItem16 = new DerObjectIdentifier(BranchA?.ToString() + StringDecoder.Decode(StringTable.Get(233419), IntConstants.Get(1659)));
			BranchAItem17 = new DerObjectIdentifier(BranchA?.ToString() + StringDecoder.Decode(StringTable.Get(233413), IntConstants.Get(2294)));
			BranchAItem18 = new DerObjectIdentifier(BranchA?.ToString() + StringDecoder.Decode(StringTable.Get(233407), IntConstants.Get(1265)));
			BranchAItem19 = new DerObjectIdentifier(BranchA?.ToString() + StringDecoder.Decode(StringTable.Get(233385), IntConstants.Get(2970)));
			BranchAItem20 = new DerObjectIdentifier(BranchA?.ToString() + StringDecoder.Decode(StringTable.Get(233379), IntConstants.Get(2971)));
			BranchAItem21 = new DerObjectIdentifier(BranchA?.ToString() + StringDecoder.Decode(StringTable.Get(233373), IntConstants.Get(2972)));
			// BranchB reuses the suffix string of BranchAItem3, but because it is appended to Root
			// instead of BranchA, the two identifiers differ.
			BranchB = new DerObjectIdentifier(Root?.ToString() + StringDecoder.Decode(StringTable.Get(233272), IntConstants.Get(2962)));
			// BranchBItem1 to BranchBItem4 reuse the suffix strings of BranchAItem1 to
			// BranchAItem4. Each pair differs only in its parent prefix, BranchB versus BranchA.
			BranchBItem1 = new DerObjectIdentifier(BranchB?.ToString() + StringDecoder.Decode(StringTable.Get(233290), IntConstants.Get(1070)));
			BranchBItem2 = new DerObjectIdentifier(BranchB?.ToString() + StringDecoder.Decode(StringTable.Get(233281), IntConstants.Get(937)));
			BranchBItem3 = new DerObjectIdentifier(BranchB?.ToString() + StringDecoder.Decode(StringTable.Get(233272), IntConstants.Get(2962)));
			BranchBItem4 = new DerObjectIdentifier(BranchB?.ToString() + StringDecoder.Decode(StringTable.Get(233279), IntConstants.Get(2597)));
		}
	}
}

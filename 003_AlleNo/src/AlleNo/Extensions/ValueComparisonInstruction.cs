/*
 * Implements equality tests over values taken from a mafjvh frame. Each nested sealed class reads
 * two operands through frame.leyywd and compares them either as one fixed primitive type or by
 * reference. It then writes a single result back through frame.leyyvw and returns
 * maflmq.lhgaqa(0). The plain variants turn null operands into a kataiy result or mafjye.obkybc,
 * while the Lifted variants write null when either operand is null. The base class fixes the three
 * inherited properties, so the subclasses differ only in yrfkxb.
 */
namespace AlleNo.Extensions
{
	/// <summary>
	/// The class is abstract and has a private constructor, so only types nested inside it can
	/// derive from it; the 26 sealed classes below are the full set of subclasses.
	/// </summary>
	internal abstract class ValueComparisonInstruction : mafjvc
	{
		/// <summary>
		/// This is the first of 26 static slots typed as the base class mafjvc. Because they are
		/// static, one copy of each is shared by the type as a whole rather than held per instance.
		/// </summary>
		private static mafjvc cachedInstruction01;

		private static mafjvc cachedInstruction02;

		private static mafjvc cachedInstruction03;

		private static mafjvc cachedInstruction04;

		private static mafjvc cachedInstruction05;

		private static mafjvc cachedInstruction06;

		private static mafjvc cachedInstruction07;

		private static mafjvc cachedInstruction08;

		private static mafjvc cachedInstruction09;

		private static mafjvc cachedInstruction10;

		private static mafjvc cachedInstruction11;

		private static mafjvc cachedInstruction12;

		private static mafjvc cachedInstruction13;

		private static mafjvc cachedInstruction14;

		private static mafjvc cachedInstruction15;

		private static mafjvc cachedInstruction16;

		private static mafjvc cachedInstruction17;

		private static mafjvc cachedInstruction18;

		private static mafjvc cachedInstruction19;

		private static mafjvc cachedInstruction20;

		private static mafjvc cachedInstruction21;

		private static mafjvc cachedInstruction22;

		private static mafjvc cachedInstruction23;

		private static mafjvc cachedInstruction24;

		private static mafjvc cachedInstruction25;

		private static mafjvc cachedInstruction26;

		/// <summary>
		/// No nested subclass overrides this property or the two after it, so all 26 return exactly
		/// these values. Each value comes from a method call rather than a literal.
		/// </summary>
		public override int yupbns
		{
			get
			{
				return maflmq.lhgaqa(5);
			}
		}

		public override int yupbnt
		{
			get
			{
				return maflmq.lhgaqa(0);
			}
		}

		/// <summary>
		/// The text comes from maflmp.lhgapx rather than from a string literal; the argument is
		/// passed through as it stands.
		/// </summary>
		public override string yupbnu
		{
			get
			{
				return maflmp.lhgapx(1015159);
			}
		}

		private ValueComparisonInstruction()
		{
		}

		/// <summary>
		/// Compares two boxed bool values. Its null handling is the template repeated by the twelve
		/// other non-lifted classes.
		/// </summary>
		internal sealed class BooleanComparison : ValueComparisonInstruction
		{
			public override int yrfkxb(mafjvh frame)
			{
				// The first value read becomes right and the second left. Swapping these lines
				// would change the result only in the null branches, which treat left and right
				// differently.
				object right = frame.leyywd();
				object left = frame.leyywd();
				// When left is null the result is kataiy(right != null). So null against null
				// gives kataiy(false), and null against true gives kataiy(true).
				if (left == null)
				{
					frame.leyyvw(mafjye.kataiy(right != null));
				}
				else if (right == null)
				{
					// This branch is reached only when left is non-null and right is null; the
					// fixed mafjye.obkybc is written instead of calling kataiy.
					frame.leyyvw(mafjye.obkybc);
				}
				else
				{
					// The (bool) cast unboxes, so each operand must be a boxed bool or an
					// InvalidCastException is thrown. The match becomes 1 or 0 and is tested
					// against maflmq.lhgaqa(1), and that bool goes to kataiy.
					frame.leyyvw(mafjye.kataiy(((bool)left == (bool)right ? 1 : 0) == maflmq.lhgaqa(1)));
				}
				// Every yrfkxb in this file ends with this same return call.
				return maflmq.lhgaqa(0);
			}
		}

		/// <summary>
		/// Unboxing as sbyte must match the boxed type exactly: a boxed int 5 throws here even
		/// though 5 fits in an sbyte.
		/// </summary>
		internal sealed class SByteComparison : ValueComparisonInstruction
		{
			public override int yrfkxb(mafjvh frame)
			{
				object right = frame.leyywd();
				object left = frame.leyywd();
				if (left == null)
				{
					frame.leyyvw(mafjye.kataiy(right != null));
				}
				else if (right == null)
				{
					frame.leyyvw(mafjye.obkybc);
				}
				else
				{
					frame.leyyvw(mafjye.kataiy(((sbyte)left == (sbyte)right ? 1 : 0) == maflmq.lhgaqa(1)));
				}
				return maflmq.lhgaqa(0);
			}
		}

		/// <summary>
		/// A boxed short 3 paired with a boxed int 3 fails at the cast rather than comparing as
		/// equal.
		/// </summary>
		internal sealed class Int16Comparison : ValueComparisonInstruction
		{
			public override int yrfkxb(mafjvh frame)
			{
				object right = frame.leyywd();
				object left = frame.leyywd();
				if (left == null)
				{
					frame.leyyvw(mafjye.kataiy(right != null));
				}
				else if (right == null)
				{
					frame.leyyvw(mafjye.obkybc);
				}
				else
				{
					frame.leyyvw(mafjye.kataiy(((short)left == (short)right ? 1 : 0) == maflmq.lhgaqa(1)));
				}
				return maflmq.lhgaqa(0);
			}
		}

		/// <summary>
		/// Characters compare by UTF-16 code unit, so 'a' (97) against 'A' (65) is unequal.
		/// </summary>
		internal sealed class CharComparison : ValueComparisonInstruction
		{
			public override int yrfkxb(mafjvh frame)
			{
				object right = frame.leyywd();
				object left = frame.leyywd();
				if (left == null)
				{
					frame.leyyvw(mafjye.kataiy(right != null));
				}
				else if (right == null)
				{
					frame.leyyvw(mafjye.obkybc);
				}
				else
				{
					frame.leyyvw(mafjye.kataiy(((char)left == (char)right ? 1 : 0) == maflmq.lhgaqa(1)));
				}
				return maflmq.lhgaqa(0);
			}
		}

		/// <summary>
		/// Both operands must be boxed int values. The null rules are the same as in
		/// BooleanComparison.
		/// </summary>
		internal sealed class Int32Comparison : ValueComparisonInstruction
		{
			public override int yrfkxb(mafjvh frame)
			{
				object right = frame.leyywd();
				object left = frame.leyywd();
				if (left == null)
				{
					frame.leyyvw(mafjye.kataiy(right != null));
				}
				else if (right == null)
				{
					frame.leyyvw(mafjye.obkybc);
				}
				else
				{
					frame.leyyvw(mafjye.kataiy(((int)left == (int)right ? 1 : 0) == maflmq.lhgaqa(1)));
				}
				return maflmq.lhgaqa(0);
			}
		}

		/// <summary>
		/// No widening happens: a boxed int 7 against a boxed long 7 throws at the (long) unbox.
		/// </summary>
		internal sealed class Int64Comparison : ValueComparisonInstruction
		{
			public override int yrfkxb(mafjvh frame)
			{
				object right = frame.leyywd();
				object left = frame.leyywd();
				if (left == null)
				{
					frame.leyyvw(mafjye.kataiy(right != null));
				}
				else if (right == null)
				{
					frame.leyyvw(mafjye.obkybc);
				}
				else
				{
					frame.leyyvw(mafjye.kataiy(((long)left == (long)right ? 1 : 0) == maflmq.lhgaqa(1)));
				}
				return maflmq.lhgaqa(0);
			}
		}

		/// <summary>
		/// A boxed sbyte does not unbox as byte, so mixed signed and unsigned operands throw
		/// instead of comparing.
		/// </summary>
		internal sealed class ByteComparison : ValueComparisonInstruction
		{
			public override int yrfkxb(mafjvh frame)
			{
				object right = frame.leyywd();
				object left = frame.leyywd();
				if (left == null)
				{
					frame.leyyvw(mafjye.kataiy(right != null));
				}
				else if (right == null)
				{
					frame.leyyvw(mafjye.obkybc);
				}
				else
				{
					frame.leyyvw(mafjye.kataiy(((byte)left == (byte)right ? 1 : 0) == maflmq.lhgaqa(1)));
				}
				return maflmq.lhgaqa(0);
			}
		}

		internal sealed class UInt16Comparison : ValueComparisonInstruction
		{
			public override int yrfkxb(mafjvh frame)
			{
				object right = frame.leyywd();
				object left = frame.leyywd();
				if (left == null)
				{
					frame.leyyvw(mafjye.kataiy(right != null));
				}
				else if (right == null)
				{
					frame.leyyvw(mafjye.obkybc);
				}
				else
				{
					frame.leyyvw(mafjye.kataiy(((ushort)left == (ushort)right ? 1 : 0) == maflmq.lhgaqa(1)));
				}
				return maflmq.lhgaqa(0);
			}
		}

		/// <summary>
		/// A boxed int 1 against a boxed uint 1 throws at the (uint) cast; each operand's boxed
		/// type must be uint.
		/// </summary>
		internal sealed class UInt32Comparison : ValueComparisonInstruction
		{
			public override int yrfkxb(mafjvh frame)
			{
				object right = frame.leyywd();
				object left = frame.leyywd();
				if (left == null)
				{
					frame.leyyvw(mafjye.kataiy(right != null));
				}
				else if (right == null)
				{
					frame.leyyvw(mafjye.obkybc);
				}
				else
				{
					frame.leyyvw(mafjye.kataiy(((uint)left == (uint)right ? 1 : 0) == maflmq.lhgaqa(1)));
				}
				return maflmq.lhgaqa(0);
			}
		}

		/// <summary>
		/// The comparison is unsigned, and each operand must be a boxed ulong exactly.
		/// </summary>
		internal sealed class UInt64Comparison : ValueComparisonInstruction
		{
			public override int yrfkxb(mafjvh frame)
			{
				object right = frame.leyywd();
				object left = frame.leyywd();
				if (left == null)
				{
					frame.leyyvw(mafjye.kataiy(right != null));
				}
				else if (right == null)
				{
					frame.leyyvw(mafjye.obkybc);
				}
				else
				{
					frame.leyyvw(mafjye.kataiy(((ulong)left == (ulong)right ? 1 : 0) == maflmq.lhgaqa(1)));
				}
				return maflmq.lhgaqa(0);
			}
		}

		/// <summary>
		/// float == follows IEEE rules: NaN against NaN is unequal, while 0.0f against -0.0f is
		/// equal.
		/// </summary>
		internal sealed class SingleComparison : ValueComparisonInstruction
		{
			public override int yrfkxb(mafjvh frame)
			{
				object right = frame.leyywd();
				object left = frame.leyywd();
				if (left == null)
				{
					frame.leyyvw(mafjye.kataiy(right != null));
				}
				else if (right == null)
				{
					frame.leyyvw(mafjye.obkybc);
				}
				else
				{
					// Two NaN operands give 0 here, so kataiy receives the outcome of 0 ==
					// maflmq.lhgaqa(1).
					frame.leyyvw(mafjye.kataiy(((float)left == (float)right ? 1 : 0) == maflmq.lhgaqa(1)));
				}
				return maflmq.lhgaqa(0);
			}
		}

		/// <summary>
		/// The same IEEE rules as SingleComparison apply, at double precision; a boxed float is
		/// rejected by the (double) unbox.
		/// </summary>
		internal sealed class DoubleComparison : ValueComparisonInstruction
		{
			public override int yrfkxb(mafjvh frame)
			{
				object right = frame.leyywd();
				object left = frame.leyywd();
				if (left == null)
				{
					frame.leyyvw(mafjye.kataiy(right != null));
				}
				else if (right == null)
				{
					frame.leyyvw(mafjye.obkybc);
				}
				else
				{
					frame.leyyvw(mafjye.kataiy(((double)left == (double)right ? 1 : 0) == maflmq.lhgaqa(1)));
				}
				return maflmq.lhgaqa(0);
			}
		}

		/// <summary>
		/// There are no null branches: both values go straight into object ==, which is reference
		/// equality. Two nulls compare equal, and two separately boxed 4s compare unequal.
		/// </summary>
		internal sealed class ReferenceComparison : ValueComparisonInstruction
		{
			public override int yrfkxb(mafjvh frame)
			{
				// C# evaluates the two leyywd calls left to right before comparing, so two values
				// are always read, including when both are null.
				frame.leyyvw(mafjye.kataiy((frame.leyywd() == frame.leyywd() ? 1 : 0) == maflmq.lhgaqa(1)));
				return maflmq.lhgaqa(0);
			}
		}

		/// <summary>
		/// The lifted form writes null itself through leyyvw when either operand is null. So null
		/// against null gives null here, where BooleanComparison gives kataiy(false).
		/// </summary>
		internal sealed class LiftedBooleanComparison : ValueComparisonInstruction
		{
			public override int yrfkxb(mafjvh frame)
			{
				object right = frame.leyywd();
				object left = frame.leyywd();
				// Both operands have already been read before this check, so a null left still
				// consumes the right value.
				if (left == null || right == null)
				{
					frame.leyyvw(null);
				}
				else
				{
					frame.leyyvw(mafjye.kataiy(((bool)left == (bool)right ? 1 : 0) == maflmq.lhgaqa(1)));
				}
				return maflmq.lhgaqa(0);
			}
		}

		/// <summary>
		/// Apart from the sbyte unbox, it matches LiftedBooleanComparison: one null operand is
		/// enough to write null.
		/// </summary>
		internal sealed class LiftedSByteComparison : ValueComparisonInstruction
		{
			public override int yrfkxb(mafjvh frame)
			{
				object right = frame.leyywd();
				object left = frame.leyywd();
				if (left == null || right == null)
				{
					frame.leyyvw(null);
				}
				else
				{
					frame.leyyvw(mafjye.kataiy(((sbyte)left == (sbyte)right ? 1 : 0) == maflmq.lhgaqa(1)));
				}
				return maflmq.lhgaqa(0);
			}
		}

		internal sealed class LiftedInt16Comparison : ValueComparisonInstruction
		{
			public override int yrfkxb(mafjvh frame)
			{
				object right = frame.leyywd();
				object left = frame.leyywd();
				if (left == null || right == null)
				{
					frame.leyyvw(null);
				}
				else
				{
					// This line runs only when both operands are non-null, and each must be a
					// boxed short.
					frame.leyyvw(mafjye.kataiy(((short)left == (short)right ? 1 : 0) == maflmq.lhgaqa(1)));
				}
				return maflmq.lhgaqa(0);
			}
		}

		internal sealed class LiftedCharComparison : ValueComparisonInstruction
		{
			public override int yrfkxb(mafjvh frame)
			{
				object right = frame.leyywd();
				object left = frame.leyywd();
				if (left == null || right == null)
				{
					frame.leyyvw(null);
				}
				else
				{
					frame.leyyvw(mafjye.kataiy(((char)left == (char)right ? 1 : 0) == maflmq.lhgaqa(1)));
				}
				return maflmq.lhgaqa(0);
			}
		}

		/// <summary>
		/// A null on either side gives null; otherwise the two boxed int values are compared
		/// exactly as in Int32Comparison.
		/// </summary>
		internal sealed class LiftedInt32Comparison : ValueComparisonInstruction
		{
			public override int yrfkxb(mafjvh frame)
			{
				object right = frame.leyywd();
				object left = frame.leyywd();
				if (left == null || right == null)
				{
					frame.leyyvw(null);
				}
				else
				{
					frame.leyyvw(mafjye.kataiy(((int)left == (int)right ? 1 : 0) == maflmq.lhgaqa(1)));
				}
				return maflmq.lhgaqa(0);
			}
		}

		/// <summary>
		/// A boxed long against null writes null rather than a comparison outcome.
		/// </summary>
		internal sealed class LiftedInt64Comparison : ValueComparisonInstruction
		{
			public override int yrfkxb(mafjvh frame)
			{
				object right = frame.leyywd();
				object left = frame.leyywd();
				if (left == null || right == null)
				{
					frame.leyyvw(null);
				}
				else
				{
					frame.leyyvw(mafjye.kataiy(((long)left == (long)right ? 1 : 0) == maflmq.lhgaqa(1)));
				}
				return maflmq.lhgaqa(0);
			}
		}

		/// <summary>
		/// Both operands must unbox as byte, and only then is kataiy called.
		/// </summary>
		internal sealed class LiftedByteComparison : ValueComparisonInstruction
		{
			public override int yrfkxb(mafjvh frame)
			{
				object right = frame.leyywd();
				object left = frame.leyywd();
				if (left == null || right == null)
				{
					frame.leyyvw(null);
				}
				else
				{
					frame.leyyvw(mafjye.kataiy(((byte)left == (byte)right ? 1 : 0) == maflmq.lhgaqa(1)));
				}
				return maflmq.lhgaqa(0);
			}
		}

		/// <summary>
		/// null against 0 gives null, not a bool outcome.
		/// </summary>
		internal sealed class LiftedUInt16Comparison : ValueComparisonInstruction
		{
			public override int yrfkxb(mafjvh frame)
			{
				object right = frame.leyywd();
				object left = frame.leyywd();
				if (left == null || right == null)
				{
					frame.leyyvw(null);
				}
				else
				{
					frame.leyyvw(mafjye.kataiy(((ushort)left == (ushort)right ? 1 : 0) == maflmq.lhgaqa(1)));
				}
				return maflmq.lhgaqa(0);
			}
		}

		/// <summary>
		/// The null test comes first, so a null never reaches the (uint) unbox.
		/// </summary>
		internal sealed class LiftedUInt32Comparison : ValueComparisonInstruction
		{
			public override int yrfkxb(mafjvh frame)
			{
				object right = frame.leyywd();
				object left = frame.leyywd();
				if (left == null || right == null)
				{
					frame.leyyvw(null);
				}
				else
				{
					frame.leyyvw(mafjye.kataiy(((uint)left == (uint)right ? 1 : 0) == maflmq.lhgaqa(1)));
				}
				return maflmq.lhgaqa(0);
			}
		}

		/// <summary>
		/// Unsigned 64-bit values are compared only after both pass the null test.
		/// </summary>
		internal sealed class LiftedUInt64Comparison : ValueComparisonInstruction
		{
			public override int yrfkxb(mafjvh frame)
			{
				object right = frame.leyywd();
				object left = frame.leyywd();
				if (left == null || right == null)
				{
					frame.leyyvw(null);
				}
				else
				{
					frame.leyyvw(mafjye.kataiy(((ulong)left == (ulong)right ? 1 : 0) == maflmq.lhgaqa(1)));
				}
				return maflmq.lhgaqa(0);
			}
		}

		/// <summary>
		/// NaN operands still reach the comparison because they are not null, and they give the
		/// unequal outcome.
		/// </summary>
		internal sealed class LiftedSingleComparison : ValueComparisonInstruction
		{
			public override int yrfkxb(mafjvh frame)
			{
				object right = frame.leyywd();
				object left = frame.leyywd();
				if (left == null || right == null)
				{
					frame.leyyvw(null);
				}
				else
				{
					frame.leyyvw(mafjye.kataiy(((float)left == (float)right ? 1 : 0) == maflmq.lhgaqa(1)));
				}
				return maflmq.lhgaqa(0);
			}
		}

		/// <summary>
		/// Double operands follow the same IEEE rules as DoubleComparison once both are non-null.
		/// </summary>
		internal sealed class LiftedDoubleComparison : ValueComparisonInstruction
		{
			public override int yrfkxb(mafjvh frame)
			{
				object right = frame.leyywd();
				object left = frame.leyywd();
				if (left == null || right == null)
				{
					frame.leyyvw(null);
				}
				else
				{
					frame.leyyvw(mafjye.kataiy(((double)left == (double)right ? 1 : 0) == maflmq.lhgaqa(1)));
				}
				return maflmq.lhgaqa(0);
			}
		}

		/// <summary>
		/// This class has the same body as ReferenceComparison, with no null branch. Unlike the
		/// other lifted classes, two nulls here produce an equality result rather than null.
		/// </summary>
		internal sealed class LiftedReferenceComparison : ValueComparisonInstruction
		{
			public override int yrfkxb(mafjvh frame)
			{
				frame.leyyvw(mafjye.kataiy((frame.leyywd() == frame.leyywd() ? 1 : 0) == maflmq.lhgaqa(1)));
				return maflmq.lhgaqa(0);
			}
		}
	}
}

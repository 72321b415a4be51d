/*
 * Abstract base for expression nodes. The kind is fixed by the constructor, and the result type
 * can be set only from subclasses. The other properties are unchecked storage that callers may
 * change at any time.
 */
using System.Diagnostics.CodeAnalysis;

namespace AlleNo.Extensions
{
	internal abstract class ExpressionNode
	{
		private qqyqaz resultType;

		private object tag;

		private qqyqaz originalType;

		private readonly qqypxm kind;

		private qqypxq flags;

		private bool isSynthetic;

		private string label;

		internal object Tag
		{
			get
			{
				return tag;
			}
			set
			{
				tag = value;
			}
		}

		internal qqyqaz OriginalType
		{
			get
			{
				return originalType;
			}
			set
			{
				originalType = value;
			}
		}

		public qqypxm Kind => kind;

		public qqypxq Flags
		{
			get
			{
				return flags;
			}
			set
			{
				flags = value;
			}
		}

		public bool IsSynthetic
		{
			get
			{
				return isSynthetic;
			}
			set
			{
				isSynthetic = value;
			}
		}

		public string Label
		{
			get
			{
				return label;
			}
			set
			{
				label = value;
			}
		}

		public qqyqaz ResultType
		{
			get
			{
				return resultType;
			}
			protected set
			{
				resultType = value;
			}
		}

		[ExcludeFromCodeCoverage]
		public virtual object ConstantValue
		{
			// Subclasses that can supply a constant must override this, because the base getter
			// throws whatever qqypvx.oiqgvz builds.
			get
			{
				throw qqypvx.oiqgvz();
			}
		}

		protected ExpressionNode(qqypxm nodeKind)
		{
			kind = nodeKind;
		}
	}
}

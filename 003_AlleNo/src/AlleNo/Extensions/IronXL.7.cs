/*
 * Two abstract base classes extend fkgltc and pass the context and options straight to its
 * constructor. LinkedElementBase stores a fixed source plus a changeable state and target.
 * BuildableElementBase stores a changeable owner and source and leaves Build to derived classes.
 */
namespace AlleNo.Extensions
{
    internal abstract class LinkedElementBase : fkgltc
	{
		private readonly fkglsy source;

		private fkgluu state;

		private fkglut target;

		protected LinkedElementBase(fkglqt context, fkglug options)
			: base(context, options)
		{
		}

		/// <summary>
		/// The source field is readonly, so only this constructor sets it; the two-argument
		/// constructor leaves it at its default.
		/// </summary>
		protected LinkedElementBase(fkglqt context, fkglug options, fkglsy source, fkglut target)
			: this(context, options)
		{
			this.source = source;
			Target = target;
		}

		public fkglsy Source => source;

		public fkgluu State
		{
			get
			{
				return state;
			}
			set
			{
				state = value;
			}
		}

		public fkglut Target
		{
			get
			{
				return target;
			}
			set
			{
				target = value;
			}
		}
	}
	internal abstract class BuildableElementBase : fkgltc
	{
		private fkglth owner;

		private fkglsy source;

		protected BuildableElementBase(fkglqt context, fkglug options)
			: base(context, options)
		{
		}

		public fkglth Owner
		{
			get
			{
				return owner;
			}
			set
			{
				owner = value;
			}
		}

		public fkglsy Source
		{
			get
			{
				return source;
			}
			set
			{
				source = value;
			}
		}

		/// <summary>
		/// Derived classes supply the fkglun result; nothing here checks that Owner or Source are
		/// set before it runs.
		/// </summary>
		public abstract fkglun Build();
	}

}

/*
 * Declares nested parts of yexoas: BoundEntry, a subclass of opmtqh that adds a yexogo target and
 * yexobq flags; the opmtqh constructor; three delegate types; and a mutable state holder. A
 * BoundEntry is either built from a handler or copied from another opmtqh. When copied, its target
 * is resolved through the owner's mqivrz, unless the kind is yexoan.fvuatj.
 */
namespace IronXL.Extensions
{
	internal sealed partial class yexoas
	{
		private sealed class BoundEntry : yexoas.opmtqh
		{
			private readonly yexobq flags;

			private readonly yexogo target;

			public BoundEntry(yexogo target, yexoas.opmtqd handler, yexobq flags, yexobt category)
			{
				// The kind is fixed to fvuatj, so a later copy of this entry skips target
				// resolution and gets a null target.
				jumobm = yexoan.fvuatj;
				jumobn = (yexobo)yexryu.qobowp(1);
				jumobo = yexryu.qobowp(1);
				jumobp = handler;
				jumobq = category;
				this.flags = flags;
				this.target = target;
			}

			public BoundEntry(yexoas owner, yexoas.opmtqh source)
			{
				jumobm = source.jumobm;
				jumobn = source.jumobn;
				jumobo = source.jumobo;
				jumobp = source.jumobp;
				jumobq = source.jumobq;
				// Resolution happens only for kinds other than fvuatj. For those kinds the copy
				// gets null as its target, whatever target the source held.
				target = jumobm != yexoan.fvuatj ? owner.mqivrz(jumobm) : null;
				// A copy takes a fixed flag value instead of any flags the source carries.
				flags = (yexobq)yexryu.qobowp(1);
			}

			public bool HasKind()
			{
				return (jumobm == yexoan.fvuatj ? 1 : 0) == yexryu.qobowp(1);
			}

			public bool HasFlags()
			{
				if (flags == 0 == false)
				{
					return yexryu.qobowp(0) != 0;
				}
				return yexryu.qobowp(1) != 0;
			}

			public bool HasFlag()
			{
				return (uint)((int)flags & yexryu.qobowp(5)) > (uint)yexryu.qobowp(1);
			}

			public yexogo GetTarget()
			{
				return target;
			}
		}

		private partial class opmtqh
		{
			public opmtqh(yexoan kind, yexobo mode, int index, opmtqd handler, yexobt category)
			{
				jumobm = kind;
				jumobn = mode;
				jumobo = index;
				jumobp = handler;
				jumobq = category;
			}
		}

		private delegate bool TryConvertHandler(yexoew value, yexogo origin, yexoep context, yexogo target, bool strict, out yexoew result, yexoaz options);

		private delegate yexoew BinaryHandler(yexobu evaluator, yexoby position, yexoew left, yexoew right);

		private delegate yexoew opmtqd(yexobu evaluator, yexoby position, yexoew operand);

		/// <summary>
		/// The fields are public and assigned by callers. Until they are set, first, second and
		/// owner are null and count is zero.
		/// </summary>
		private sealed class LookupState
		{
			public int count;

			public yexogo first;

			public yexogo second;

			public yexoas owner;
		}
	}
}

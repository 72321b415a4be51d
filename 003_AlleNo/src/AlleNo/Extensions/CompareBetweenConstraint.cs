/*
 * Validates that a value is a long within a fixed range. The constructors check and store a
 * minimum, maximum, step and failure mode. Validate first checks the value's type, then hands the
 * unboxed value, bounds, step and a limit flag to ConstraintValidator.CheckRange.
 */
using System;

namespace AlleNo.Extensions;

/// <summary>
/// Checks that a <see cref="long"/> value lies between a minimum and a maximum value.
/// </summary>
internal sealed class CompareBetweenConstraint : MemberConstraint
{
    private readonly ConstraintMode _mode;
    private readonly long _maximumValue;
    private readonly long _minimumValue;
    private readonly long _step;

    /// <summary>
    /// Defaults to throw mode with a step of 1.
    /// </summary>
    public CompareBetweenConstraint(long minimumValue, long maximumValue)
        : this(minimumValue, maximumValue, false, 1L)
    {
    }

    public CompareBetweenConstraint(long minimumValue, long maximumValue, bool limitOnError)
        : this(minimumValue, maximumValue, limitOnError, 1L)
    {
    }

    public CompareBetweenConstraint(long minimumValue, long maximumValue, bool limitOnError, long step)
    {
        // A zero or negative step is rejected.
        if (step <= 0L)
        {
            throw new ArgumentOutOfRangeException(nameof(step));
        }
        // Equal bounds are allowed; for example, (5, 5) is accepted but (6, 5) throws.
        if (minimumValue > maximumValue)
        {
            throw new ArgumentOutOfRangeException(nameof(minimumValue), MiscResources.ArgumentMaxMinSwitched);
        }
        _minimumValue = minimumValue;
        _maximumValue = maximumValue;
        _step = step;
        // If limitOnError is false, the mode is Throw.
        _mode = limitOnError ? ConstraintMode.Limit : ConstraintMode.Throw;
    }

    public override bool CanValidate(Type type)
    {
        // Only exactly long qualifies; int or ulong types return false.
        return type == typeof(long);
    }

    public override void Validate(object value)
    {
        ConstraintValidator.CheckType(value, typeof(long));
        ConstraintValidator.CheckRange<long>((long)value, _minimumValue, _maximumValue, _step, _mode == ConstraintMode.Limit);
    }

    private enum ConstraintMode
    {
        Throw = 0,
        Limit = 1,
    }
}

namespace AlleNo.Extensions;

/// <summary>
/// Represents a combination of six values.
/// </summary>
/// <remarks>
/// This internal class is used to encapsulate six related values into a single object.
/// </remarks>
/// <typeparam name="T1">The type of the first item.</typeparam>
/// <typeparam name="T2">The type of the second item.</typeparam>
/// <typeparam name="T3">The type of the third item.</typeparam>
/// <typeparam name="T4">The type of the fourth item.</typeparam>
/// <typeparam name="T5">The type of the fifth item.</typeparam>
/// <typeparam name="T6">The type of the sixth item.</typeparam>
internal sealed class Sextet<T1, T2, T3, T4, T5, T6>
    (T1 first, T2 second, T3 third, T4 fourth, T5 fifth, T6 sixth)
{
    /// <summary>
    /// Gets the first item of the combination.
    /// </summary>
    public T1 First { get; } = first;
    /// <summary>
    /// Gets the second item of the combination.
    /// </summary>
    public T2 Second { get; } = second;
    /// <summary>
    /// Gets the third item of the combination.
    /// </summary>
    public T3 Third { get; } = third;
    /// <summary>
    /// Gets the fourth item of the combination.
    /// </summary>
    public T4 Fourth { get; } = fourth;
    /// <summary>
    /// Gets the fifth item of the combination.
    /// </summary>
    public T5 Fifth { get; } = fifth;
    /// <summary>
    /// Gets the sixth item of the combination.
    /// </summary>
    public T6 Sixth { get; } = sixth;

    /// <summary>
    /// Determines whether the specified object is equal to the current object.
    /// </summary>
    public override bool Equals(object? obj) => 
        (obj is Sextet<T1, T2, T3, T4, T5, T6> other && 
            EqualityComparer<T1>.Default.Equals(First, other.First) && 
            EqualityComparer<T2>.Default.Equals(Second, other.Second) && 
            EqualityComparer<T3>.Default.Equals(Third, other.Third) && 
            EqualityComparer<T4>.Default.Equals(Fourth, other.Fourth) && 
            EqualityComparer<T5>.Default.Equals(Fifth, other.Fifth) && 
            EqualityComparer<T6>.Default.Equals(Sixth, other.Sixth));

    /// <summary>
    /// Returns the hash code for this instance.
    /// </summary>
    public override int GetHashCode() => 
        unchecked((((((272 * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(First)) * -1521134295 + EqualityComparer<T2>.Default.GetHashCode(Second)) * -1521134295 + EqualityComparer<T3>.Default.GetHashCode(Third)) * -1521134295 + EqualityComparer<T4>.Default.GetHashCode(Fourth)) * -1521134295 + EqualityComparer<T5>.Default.GetHashCode(Fifth)) * -1521134295 + EqualityComparer<T6>.Default.GetHashCode(Sixth));
    /// <summary>
    /// Returns a string that represents the current object.
    /// </summary>
    public override string ToString() => 
        string.Format(null, "vnhhzv_{0}, "
            + "vnhhzv_{1}, "
            + "vnhhzv_{2}, "
            + "vnhhzv_{3}, "
            + "vnhhzv_{4}, "
            + "vnhhzv_{5}", 
            new object?[]
            {
                First?.ToString(),
                Second?.ToString(),
                Third?.ToString(),
                Fourth?.ToString(),
                Fifth?.ToString(),
                Sixth?.ToString()
            });
}

namespace AlleNo.Extensions;

/// <summary>
/// Provides extension methods for IEnumerable collections.
/// </summary>
internal static class EnumerableForEachExtensions
{
    /// <summary>
    /// Applies an action to each element in the collection.
    /// </summary>
    /// <typeparam name="T">The element type</typeparam>
    /// <param name="items">The collection to iterate through</param>
    /// <param name="action">The action to perform on each element</param>
    public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
    {
        // A lazy source is enumerated exactly once here, and a null sequence throws on the first
        // iteration.
        foreach (var item in items)
        {
            // The action runs in enumeration order; an exception stops the loop and leaves later
            // items unvisited.
            action.Invoke(item);
        }
    }
}

/*
 * Small helpers that treat a List<T> as a head plus a tail, with a null-tolerant emptiness check.
 */
namespace AlleNo.Extensions
{
    using System.Collections.Generic;

    internal static class ListExtensions
    {
        public static bool IsNullOrEmpty<T>(this List<T> list)
        {
            if (list != null)
            {
                return list.Count == 0;
            }

            return true;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException from the list indexer on an empty list.
        /// </summary>
        public static T Head<T>(this List<T> list)
        {
            return list[0];
        }

        /// <summary>
        /// Copies the whole list and then drops the first element, so the caller's list is
        /// untouched; on an empty list RemoveAt(0) throws.
        /// </summary>
        public static List<T> Tail<T>(this List<T> list)
        {
            var items = new T[list.Count];
            list.CopyTo(items, 0);
            var tail = new List<T>(items);
            tail.RemoveAt(0);
            return tail;
        }
    }
}

/*
 * Extension helpers that treat a List as head and tail: an emptiness test that counts null as
 * empty, the first element, and a new list holding everything after the first element.
 */
using System.Collections.Generic;
using qqyqfp;

namespace AlleNo.Extensions
{
    internal static class qqypwx
    {
        public static bool gphncn<T>(this List<T> list)
        {
            if (list != null)
            {
                return list.Count == 0;
            }

            return true;
        }

        public static T gphnco<T>(this List<T> list)
        {
            // An empty list throws ArgumentOutOfRangeException, and a null list throws
            // NullReferenceException.
            return list[0];
        }

        public static List<T> gphncp<T>(this List<T> list)
        {
            // Copies through an array so the caller's list is left unchanged; for an empty list,
            // RemoveAt(0) throws ArgumentOutOfRangeException.
            T[] array = new T[list.Count];
            list.CopyTo(array, 0);
            List<T> rest = new List<T>(array);
            rest.RemoveAt(0);
            return rest;
        }
    }
}

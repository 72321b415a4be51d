/*
 * Passes a string unchanged and unchecked to StringHandler.Handle.
 */
using System.ComponentModel;

namespace IronXL.Extensions
{
    internal static class StringForwarder
    {
        /// <summary>
        /// Hides Forward from IDE completion lists, though callers can still call it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static void Forward(string value)
        {
            StringHandler.Handle(value);
        }
    }
}

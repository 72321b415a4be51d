/*
 * Rewrites a key as apostrophe-separated groups of a chosen length, ignoring any grouping it
 * already had.
 */
using System;
using System.Text;

namespace Babel.Licensing
{
    internal static class KeyHelpers
    {
        public static string ToReadableKey(string key, int tokenSize)
        {
            if (key == null)
                throw new ArgumentNullException(nameof(key));

            if (tokenSize < 0) 
                throw new ArgumentOutOfRangeException(nameof(tokenSize));

            // Existing apostrophes are dropped first, so regrouping an already grouped key adds no
            // extra separators.
            string[] keyTokeNs = key.Split('\'');
            key = string.Join(string.Empty, keyTokeNs);
            // Size zero yields the bare, ungrouped key.
            if (tokenSize == 0)
                return key;

            int keyLength = key.Length;
            int keyIndex = 0;

	        var buffer = new StringBuilder();
            while (keyIndex < keyLength)
            {
                if (keyIndex > 0)
	                buffer.Append('\'');

                // The final group takes whatever remains, so "ABCDEFG" with size 3 becomes
                // "ABC'DEF'G".
                if (keyIndex + tokenSize < keyLength)
                    buffer.Append(key.Substring(keyIndex, tokenSize));
                else
                    buffer.Append(key.Substring(keyIndex, keyLength - keyIndex));

                keyIndex += tokenSize;
            }

            return buffer.ToString();
        }
    }
}

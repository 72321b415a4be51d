/*
 * Keeps strings under int keys in a Hashtable. Storing a key that already exists replaces its
 * string.
 */
using System.Collections;

namespace IronXL.Extensions
{
    internal sealed class yexoww
    {
        private Hashtable values;

        public yexoww()
        {
            values = new Hashtable(yexryu.qobowp(2));
        }

        public void nbdjsd(string value, int key)
        {
            values[key] = value;
        }

        /// <summary>
        /// A key that was never stored gives null.
        /// </summary>
        public string nbdjsd(int key)
        {
            return (string)values[key];
        }
    }
}

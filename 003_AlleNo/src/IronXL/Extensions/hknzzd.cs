/*
 * Wraps one archive record, exposing its size and stored path and extracting it into a directory.
 */
using System.IO;

namespace IronXL.Extensions
{
    internal sealed class hknzzd
    {
        private readonly hknzrb entry;

        public hknzzd(hknzrb source)
        {
            entry = source;
        }

        public int bkyftf => ((int)(entry.mrudza));

        /// <summary>
        /// Name is the last segment of the stored path, and it is empty when the path ends in a
        /// separator.
        /// </summary>
        public string Name => (((string)(Path.GetFileName(entry.mrudyo))));

        public string bkyftg => ((string)(entry.mrudyo));

        internal void rqcyld(string directory, bool flag)
        {
            entry.cajaxx(directory, flag ? hknzqr.FailOnCollide : hknzqr.ConvertToOriginal);
        }
    }
}

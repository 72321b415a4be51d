/*
 * Mutable record of an int, a yexogp, a flag and a yexoew list.
 */
using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal sealed class yexobj
    {
        public int ibttsd;
        public yexogp ibttse;
        public bool ibttsf;
        /// <summary>
        /// Stays null until a caller assigns a list.
        /// </summary>
        public List<yexoew> ibttsg;
    }
}

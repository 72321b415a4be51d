/*
 * Orders XML nodes so that those for which yexmum.girtkq returns true come first, with the rest
 * sorted ordinally by local name.
 */
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Xml;

namespace IronXL.Extensions
{
    internal sealed class yexmsp : IComparer
    {
        internal yexmsp() { }

        public int Compare(object a, object b)
        {
            XmlNode first = a as XmlNode;
            XmlNode second = b as XmlNode;

            if ((a == null) || (b == null))
                throw new ArgumentException();

            bool firstMatches = yexmum.girtkq(first);
            bool secondMatches = yexmum.girtkq(second);

            // Two matching nodes compare equal, so their relative order is left to the sort.
            if (firstMatches && secondMatches)
                return 0;

            // E.g. a matching node against a non-matching node named "a" returns -1, placing the
            // match first regardless of its name.
            if (firstMatches)
                return -1;

            if (secondMatches)
                return 1;

            return String.CompareOrdinal(first.LocalName, second.LocalName);
        }
    }
}

/*
 * Orders XML nodes by namespace URI, then by local name, both compared ordinally.
 */
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Xml;

namespace IronXL.Extensions
{
    internal sealed class yexmso : IComparer
    {
        internal yexmso() { }

        public int Compare(object a, object b)
        {
            XmlNode first = a as XmlNode;
            XmlNode second = b as XmlNode;

            // Null arguments are rejected rather than sorted.
            if ((a == null) || (b == null))
                throw new ArgumentException();

            // Ordinal comparison goes by character code, so a URI starting with "Z" sorts before
            // one starting with "a"; local names break ties only when the URIs are equal.
            int result = String.CompareOrdinal(first.NamespaceURI, second.NamespaceURI);
            if (result != 0)
                return result;

            return String.CompareOrdinal(first.LocalName, second.LocalName);
        }
    }
}

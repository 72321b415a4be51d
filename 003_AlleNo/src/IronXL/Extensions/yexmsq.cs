/*
 * Keeps two tables of XML attributes, one filled through bpravv(XmlAttribute) and one through
 * bpravw(XmlAttribute), each keyed by yexmum.girtko of the attribute. Lookups by string return the
 * stored attribute or null, and bpravv() hands out the second table itself. A static bpravv(int)
 * overload maps an integer through a switch and does not touch the tables.
 */
using System.Collections;
using System.Security.Cryptography;
using System.Xml;

namespace IronXL.Extensions
{
    internal sealed class yexmsq
    {
        /// <summary>
        /// Separate tables let the same key appear once in each without clashing.
        /// </summary>
        private Hashtable localAttributes = new Hashtable();
        private Hashtable namespaceAttributes = new Hashtable();

		internal yexmsq() { }

        internal void bpravv(XmlAttribute attribute)
        {
            // Hashtable.Add throws ArgumentException when the key is already present, so each key
            // can be added only once per table.
            localAttributes.Add(yexmum.girtko(attribute), attribute);
        }

        internal XmlAttribute bpravv(string name)
        {
            // A missing name returns null rather than throwing.
            return (XmlAttribute)localAttributes[name];
        }

        internal void bpravw(XmlAttribute attribute)
        {
            namespaceAttributes.Add(yexmum.girtko(attribute), attribute);
        }

        internal XmlAttribute bpravw(string name)
        {
            return (XmlAttribute)namespaceAttributes[name];
        }

        internal Hashtable bpravv()
        {
            // Returns the live table, not a copy, so changes the caller makes show up in later
            // bpravw lookups.
            return namespaceAttributes;
        }

        internal static int bpravv(int value)
        {
            // The switch subtracts a computed base from value; offsets without a case, including
            // negative ones, take the default result.
            switch (value - (((yexryu.qobowp(419) ^ yexryu.qobowp(420)) - yexryu.qobowp(421)) + yexryu.qobowp(422)))
            {
                case 6: return -(yexryu.qobowp(423) - yexryu.qobowp(424)) - yexryu.qobowp(425);
                case 8: return -(yexryu.qobowp(426) ^ yexryu.qobowp(427));
                case 4: return ~(yexryu.qobowp(428) - yexryu.qobowp(429));
                case 1: return (((yexryu.qobowp(430) + yexryu.qobowp(431)) - yexryu.qobowp(432)) ^ yexryu.qobowp(433));
                case 9: return -~yexryu.qobowp(434) + yexryu.qobowp(435);
                case 0: return (yexryu.qobowp(436) - yexryu.qobowp(437)) >> yexryu.qobowp(5);
                case 11: return ((yexryu.qobowp(438) + yexryu.qobowp(439)) ^ yexryu.qobowp(440));
                case 10: return -yexryu.qobowp(441) - yexryu.qobowp(442);
                case 13: return -~yexryu.qobowp(443);
                case 16: return -yexryu.qobowp(444) >> yexryu.qobowp(8);
                default: return ~(-yexryu.qobowp(445) ^ yexryu.qobowp(446)) - yexryu.qobowp(447);
            }
        }
    }
}

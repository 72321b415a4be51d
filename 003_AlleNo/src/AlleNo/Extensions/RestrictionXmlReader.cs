/*
 * Helpers for loading Restriction objects from XML. CreateSerializable chooses a serializable
 * object by the runtime type of the restriction. An instance bound to one restriction sets its Id
 * and ExpireDate from attributes, and ReadElementString collects the text content of the current
 * element. ReadAttribute returns false for any attribute name it does not recognise, so the caller
 * can handle that attribute itself.
 */
using System;
using Babel.Licensing;
using System.Xml;
using System.Xml.Linq;
using System.Text;
namespace AlleNo.Extensions
{
    ///<summary>
    /// Contains methods for reading a restriction.
    ///</summary>
    ///
    internal class RestrictionXmlReader
    {
        /// <summary>
        /// The type tests run in the order shown and the first match wins. A null source, or a
        /// Restriction of any other type, yields null.
        /// </summary>
        public static ILicenseSerializable CreateSerializable(Restriction source)
        {
            if (source is BetaRestriction)
            {
                return new gfvfyf((BetaRestriction)source);
            }
            if (source is DomainRestriction)
            {
                return new gfvfyg((DomainRestriction)source);
            }
            if (source is HardwareRestriction)
            {
                return new gfvfyh((HardwareRestriction)source);
            }
            if (source is TrialRestriction)
            {
                return new gfvfyo((TrialRestriction)source);
            }
            if (source is UsageRestriction)
            {
                return new gfvfyp((UsageRestriction)source);
            }

            return null;
        }

        readonly Restriction restriction;

        public RestrictionXmlReader(Restriction restriction)
        {
            this.restriction = restriction;
        }

        public bool ReadAttribute(XmlReader reader)
        {
            string a = reader.Name;

            // The first known name sets Id and the second sets ExpireDate. Any other attribute is
            // left untouched.
            bool d = a == gfvgif.fmuscf(gfviil.cnjjig("", 59332), gfviii.cnjjhw(1329));

            if (d)
            {
                restriction.Id = reader.Value;
            }
            else if (a == gfvgif.fmuscf(gfviil.cnjjig("", 62318), gfviii.cnjjhw(1330)))
            {
                // The value is parsed with its offset, and then .DateTime drops that offset. For
                // example, 10:00 at +02:00 becomes 10:00 with Kind Unspecified. A malformed value
                // makes XmlConvert throw.
                restriction.ExpireDate = XmlConvert.ToDateTimeOffset(reader.Value).DateTime;
            }
            else
            {
                return false;
            }

            return true;
        }

        public string ReadElementString(XmlReader reader)
        {
            // Moves from an attribute back to its owning element so that reading starts at the
            // element node.
            reader.MoveToElement();

            if (reader.NodeType == XmlNodeType.Element)
            {
                // An empty element has no content and no end tag, so the result is empty and the
                // reader stays where it is.
                if (reader.IsEmptyElement)
                {
                    return String.Empty;
                }

                // Steps into the content of the element. Running out of input here is treated as
                // an error.
                if (!reader.Read())
                {
                    throw new InvalidOperationException(gfvgif.fmuscf(gfviil.cnjjig("", 58342), gfviii.cnjjhw(1331)));
                }

                if (reader.NodeType == XmlNodeType.EndElement)
                {
                    return String.Empty;
                }
            }

            var builder = new StringBuilder();

            // Joins consecutive text, CDATA and whitespace nodes, and stops at the first node of
            // any other kind. For example, <a>x<![CDATA[y]]></a> yields "xy" and leaves the reader
            // on </a>.
            while (reader.NodeType == XmlNodeType.Text
                || reader.NodeType == XmlNodeType.CDATA
                || reader.NodeType == XmlNodeType.Whitespace
                || reader.NodeType == XmlNodeType.SignificantWhitespace)
            {
                builder.Append(reader.Value);

                if (!reader.Read())
                {
                    break;
                }
            }

            return builder.ToString();
        }
    }
}

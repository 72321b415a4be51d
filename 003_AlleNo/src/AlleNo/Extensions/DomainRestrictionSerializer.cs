/*
 * Copies a DomainRestriction's domain and role to and from XML for Babel.Licensing. Read walks the
 * reader's elements and, on the element with the matching name, copies its attributes into Domain
 * and Role. Write puts both back as attributes of the writer's current element. It leaves out any
 * value for which gfvfyd.hhcmau returns true.
 */
using System.Xml;
using Babel.Licensing;

namespace AlleNo.Extensions
{
	sealed class DomainRestrictionSerializer : gfvfym, ILicenseSerializable
	{
		readonly DomainRestriction restriction;

		public DomainRestrictionSerializer(DomainRestriction domainRestriction) : base(domainRestriction)
		{
			restriction = domainRestriction;
		}

		public void Read(object source)
		{
			// A source that is not an XmlReader leaves the restriction unchanged.
			var reader = source as XmlReader;
			while (reader != null && reader.Read())
			{
				// Every matching element is processed, so a later one overwrites values from an
				// earlier one.
				if (reader.NodeType == XmlNodeType.Element && (reader.Name == gfvgif.fmuscf(gfviil.cnjjig("@}>x~up\u007f", 59668), gfviii.cnjjhw(1212))))
				{
					for (int i = 0; i < reader.AttributeCount; i++)
					{
						reader.MoveToAttribute(i);
						// Attributes for which xydvny returns false are skipped.
						if (!xydvny(reader))
							continue;

						var name = reader.Name;

						if (name == gfvgif.fmuscf(gfviil.cnjjig("Cjqf}j", 60106), gfviii.cnjjhw(395)))
						{
							restriction.Domain = reader.Value;
						}
						else if (name == gfvgif.fmuscf(gfviil.cnjjig("RbbOyg", 57630), gfviii.cnjjhw(1213)) || name == gfvgif.fmuscf(gfviil.cnjjig("HmmVk{", 62260), gfviii.cnjjhw(1214)))
						{
							restriction.Role = reader.Value;
						}
					}
				}
			}
		}

		public void Write(object target)
		{
			// A target that is not an XmlWriter writes nothing.
			var writer = target as XmlWriter;
			if (writer == null)
				return;

			if (!gfvfyd.hhcmau(restriction.Domain))
			{
				writer.WriteAttributeString(gfvgif.fmuscf(gfviil.cnjjig(":hlo|{DdiLk", 62968), gfviii.cnjjhw(1215)), restriction.Domain);
			}

			if (!gfvfyd.hhcmau(restriction.Role))
			{
				writer.WriteAttributeString(gfvgif.fmuscf(gfviil.cnjjig(";kh~z|Cgh", 58689), gfviii.cnjjhw(1216)), restriction.Role);
			}
		}
	}
}

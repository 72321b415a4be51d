/*
 * Reads and writes a BetaRestriction's build type and recent-changes text as XML through the
 * Babel.Licensing ILicenseSerializable interface. Read scans the reader's elements, taking the
 * build type from an attribute of one element and the recent changes from another element. Write
 * emits the build type as an attribute and the recent changes as a child element.
 */
using System.Xml;
using Babel.Licensing;

namespace AlleNo.Extensions
{
	sealed class BetaRestrictionSerializer : gfvfym, ILicenseSerializable
	{
		readonly BetaRestriction restriction;

		public BetaRestrictionSerializer(BetaRestriction betaRestriction) : base(betaRestriction)
		{
			restriction = betaRestriction;
		}

		public void Read(object source)
		{
			// A source that is not an XmlReader gives null, so the loop never runs and the
			// restriction is left unchanged.
			var reader = source as XmlReader;
			while (reader != null && reader.Read())
			{
				// Only element nodes are matched by name; text, whitespace and end tags are passed
				// over.
				if (reader.NodeType != XmlNodeType.Element)
					continue;

				if (reader.Name == gfvgif.fmuscf(gfviil.cnjjig("|got\u0007", 61851), gfviii.cnjjhw(1185)))
				{
					for (int i = 0; i < reader.AttributeCount; i++)
					{
						// After this move, reader.Name and reader.Value refer to the attribute
						// rather than the element.
						reader.MoveToAttribute(i);
						if (!xydvny(reader))
							continue;

						var name = reader.Name;

						if (name == gfvgif.fmuscf(gfviil.cnjjig("Pru~{", 62126), gfviii.cnjjhw(947)))
						{
							restriction.BuildType = reader.Value;
						}
					}
				}
				else if (reader.Name == gfvgif.fmuscf(gfviil.cnjjig("KlgoL.\u0001\u0001", 62520), gfviii.cnjjhw(1186)))
				{
					// If this element appears more than once, the last one read wins.
					restriction.RecentChanges = xydvnz(reader);
				}
			}
		}

		public void Write(object target)
		{
			var writer = target as XmlWriter;
			if (writer == null)
				return;

			// A value is written only when gfvfyd.hhcmau returns false for it.
			if (!gfvfyd.hhcmau(restriction.BuildType))
			{
				writer.WriteAttributeString(gfvgif.fmuscf(gfviil.cnjjig("<Ofs|ohwoW", 63050), gfviii.cnjjhw(1187)), restriction.BuildType);
			}

			// The attribute has to be written before this child element, because XmlWriter rejects
			// attributes once element content has started.
			if (!gfvfyd.hhcmau(restriction.RecentChanges))
			{
				writer.WriteElementString(gfvgif.fmuscf(gfviil.cnjjig("95LPLF\b@", 58006), gfviii.cnjjhw(1188)), restriction.RecentChanges);
			}
		}
	}
}

/*
 * Converts a UsageRestriction to and from XML. Read takes CanRunInVirtualEnvironment and Usage
 * from one element's attributes and ProcessList from another element's content. Write puts the
 * values that are set onto the caller's open element as attributes, followed by ProcessList as a
 * child element.
 */
using System.Xml;
using Babel.Licensing;

namespace AlleNo.Extensions
{
	internal sealed class UsageRestrictionSerializer : gfvfym, ILicenseSerializable
	{
		private readonly UsageRestriction restriction;

		public UsageRestrictionSerializer(UsageRestriction restriction)
			: base(restriction)
		{
			this.restriction = restriction;
		}

		public void Read(object source)
		{
			XmlReader reader = source as XmlReader;
			if (reader == null)
			{
				return;
			}
			while (reader.Read())
			{
				if (reader.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				if (reader.Name == gfvgif.fmuscf(gfviil.cnjjig("", 62251), gfviii.cnjjhw(1344)))
				{
					for (int index = 0; index < reader.AttributeCount; index++)
					{
						reader.MoveToAttribute(index);
						if (xydvny(reader))
						{
							continue;
						}
						string name = reader.Name;
						// Either of two attribute names sets CanRunInVirtualEnvironment, and if
						// both are present the later one wins. XmlConvert.ToBoolean accepts only
						// "true", "false", "1" or "0".
						if (name == gfvgif.fmuscf(gfviil.cnjjig("", 59005), gfviii.cnjjhw(1315)))
						{
							restriction.CanRunInVirtualEnvironment = XmlConvert.ToBoolean(reader.Value);
						}
						else if (name == gfvgif.fmuscf(gfviil.cnjjig("", 57566), gfviii.cnjjhw(1345)))
						{
							restriction.CanRunInVirtualEnvironment = XmlConvert.ToBoolean(reader.Value);
						}
						else if (name == gfvgif.fmuscf(gfviil.cnjjig("", 62222), gfviii.cnjjhw(1346)))
						{
							// Usage is stored as raw text without parsing.
							restriction.Usage = reader.Value;
						}
					}
				}
				else if (reader.Name == gfvgif.fmuscf(gfviil.cnjjig("", 61066), gfviii.cnjjhw(784)))
				{
					restriction.ProcessList = xydvnz(reader);
				}
			}
		}

		public void Write(object target)
		{
			XmlWriter writer = target as XmlWriter;
			if (writer == null)
			{
				return;
			}
			// Values are written only when set. Usage and ProcessList are written only when
			// gfvfyd.hhcmau returns false for them, and a null CanRunInVirtualEnvironment adds no
			// attribute, so reading the XML back leaves that property unassigned.
			if (!gfvfyd.hhcmau(restriction.Usage))
			{
				writer.WriteAttributeString(gfvgif.fmuscf(gfviil.cnjjig("", 58496), gfviii.cnjjhw(1347)), restriction.Usage);
			}
			if (restriction.CanRunInVirtualEnvironment.HasValue)
			{
				writer.WriteAttributeString(gfvgif.fmuscf(gfviil.cnjjig("", 58915), gfviii.cnjjhw(323)), XmlConvert.ToString(restriction.CanRunInVirtualEnvironment.Value));
			}
			// ProcessList is written last because once a child element has been written, no more
			// attributes can be added to the enclosing start tag.
			if (!gfvfyd.hhcmau(restriction.ProcessList))
			{
				writer.WriteElementString(gfvgif.fmuscf(gfviil.cnjjig("", 58002), gfviii.cnjjhw(1117)), restriction.ProcessList);
			}
		}
	}
}

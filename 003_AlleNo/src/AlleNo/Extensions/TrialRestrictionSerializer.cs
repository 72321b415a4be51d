/*
 * Converts a TrialRestriction to and from XML. Read walks an XmlReader, taking the four limits
 * from the attributes of one element and Terms from the content of another element. Write emits
 * the limits that have values as attributes on the writer's current element, then writes Terms as
 * a child element. Both methods return without doing anything when given a source or target of
 * another type.
 */
using System.Xml;
using Babel.Licensing;

namespace AlleNo.Extensions
{
	internal sealed class TrialRestrictionSerializer : gfvfym, ILicenseSerializable
	{
		private readonly TrialRestriction restriction;

		public TrialRestrictionSerializer(TrialRestriction restriction)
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
			// Every remaining element up to the end of the reader is examined, so the two elements
			// may come in either order and other elements are skipped.
			while (reader.Read())
			{
				if (reader.NodeType != XmlNodeType.Element)
				{
					continue;
				}
				if (reader.Name == gfvgif.fmuscf(gfviil.cnjjig("", 59964), gfviii.cnjjhw(1335)))
				{
					for (int index = 0; index < reader.AttributeCount; index++)
					{
						reader.MoveToAttribute(index);
						// Attributes for which xydvny returns true are skipped, and attribute
						// names that match none of the branches are ignored.
						if (xydvny(reader))
						{
							continue;
						}
						string name = reader.Name;
						if (name == gfvgif.fmuscf(gfviil.cnjjig("", 59957), gfviii.cnjjhw(1336)))
						{
							// XmlConvert.ToInt32 throws FormatException on text that is not an
							// integer, which stops the read.
							restriction.ExpireDays = XmlConvert.ToInt32(reader.Value);
						}
						else if (name == gfvgif.fmuscf(gfviil.cnjjig("", 58217), gfviii.cnjjhw(758)))
						{
							restriction.RunInstances = XmlConvert.ToInt32(reader.Value);
						}
						else if (name == gfvgif.fmuscf(gfviil.cnjjig("", 60876), gfviii.cnjjhw(1337)))
						{
							restriction.RunCount = XmlConvert.ToInt32(reader.Value);
						}
						else if (name == gfvgif.fmuscf(gfviil.cnjjig("", 61324), gfviii.cnjjhw(1338)))
						{
							// RunTime uses the XSD duration form: for example, "PT1H30M" is read
							// as 1 hour 30 minutes, and Write produces that same form.
							restriction.RunTime = XmlConvert.ToTimeSpan(reader.Value);
						}
					}
				}
				else if (reader.Name == gfvgif.fmuscf(gfviil.cnjjig("", 58084), gfviii.cnjjhw(1339)))
				{
					restriction.Terms = xydvnz(reader);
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
			// These attributes must be written while the caller's start tag is still open, so they
			// all come before the Terms element.
			if (restriction.ExpireDays.HasValue)
			{
				writer.WriteAttributeString(gfvgif.fmuscf(gfviil.cnjjig("", 60873), gfviii.cnjjhw(512)), XmlConvert.ToString(restriction.ExpireDays.Value));
			}
			if (restriction.RunInstances.HasValue)
			{
				writer.WriteAttributeString(gfvgif.fmuscf(gfviil.cnjjig("", 61430), gfviii.cnjjhw(1340)), XmlConvert.ToString(restriction.RunInstances.Value));
			}
			if (restriction.RunCount.HasValue)
			{
				writer.WriteAttributeString(gfvgif.fmuscf(gfviil.cnjjig("", 59457), gfviii.cnjjhw(1341)), XmlConvert.ToString(restriction.RunCount.Value));
			}
			if (restriction.RunTime.HasValue)
			{
				writer.WriteAttributeString(gfvgif.fmuscf(gfviil.cnjjig("", 57915), gfviii.cnjjhw(1342)), XmlConvert.ToString(restriction.RunTime.Value));
			}
			if (!gfvfyd.hhcmau(restriction.Terms))
			{
				writer.WriteElementString(gfvgif.fmuscf(gfviil.cnjjig("", 61763), gfviii.cnjjhw(1343)), restriction.Terms);
			}
		}
	}
}

/*
 * Maps wildcard text to regular expressions, and reads and writes three kinds of license
 * restriction as XML. Each serializer keeps the restriction it was built with and fills it in Read
 * or emits it in Write. Both methods take an object and do nothing unless it is an XmlReader or an
 * XmlWriter. Read pulls nodes until the reader is exhausted, so it consumes everything after the
 * reader's current position, not just one element.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml;
using Babel.Licensing;

namespace AlleNo.Extensions
{
	internal sealed class WildcardRegex : Regex
	{
		public static string ToPattern(string wildcard)
		{
			// The \G anchor makes a match start exactly where the search begins. Escape turns "*"
			// into "\*" and "?" into "\?", and those escaped forms are replaced: "*" becomes the
			// negated character class repeated any number of times, and "?" becomes exactly one
			// such character. For example, "a*" yields \G(a[^…]*).
			return "\\G(" + Regex.Escape(wildcard).Replace("\\*", "[^" + "\\" + "48" + "-" + "\\" + "57" + "\\" + "_" + "\\" + "W]*").Replace("\\?", "[^" + "\\" + "48" + "-" + "\\" + "57" + "\\" + "_" + "\\" + "W]") + ")";
		}

		/// <summary>
		/// Returns true only when the text contains none of the characters #?!+@&amp;[]; an empty
		/// string counts as plain.
		/// </summary>
		public static bool IsPlainPattern(string text)
		{
			return text.IndexOfAny("#?!+@&[]".ToCharArray()) == -1;
		}

		public WildcardRegex(string wildcard) : base(WildcardRegex.ToPattern(wildcard))
		{
		}

		public WildcardRegex(string wildcard, RegexOptions options) : base(WildcardRegex.ToPattern(wildcard), options)
		{
		}
	}

	internal sealed class BetaRestrictionSerializer : fkgjos, ILicenseSerializable
	{
		public BetaRestrictionSerializer(BetaRestriction restriction) : base(restriction)
		{
			this.restriction = restriction;
		}

		/// <summary>
		/// Attributes are taken only from a BetaRestriction element, while RecentChanges is read
		/// from any element with that name met later in the stream.
		/// </summary>
		public void Read(object target)
		{
			XmlReader xmlReader = target as XmlReader;
			XmlReader xmlReader2 = xmlReader;
			if (xmlReader2 != null)
			{
				while (xmlReader2.Read())
				{
					XmlNodeType nodeType = xmlReader2.NodeType;
					if (nodeType == XmlNodeType.Element)
					{
						if (xmlReader2.Name == "BetaRestriction")
						{
							int num = 0;
							while (num < xmlReader2.AttributeCount)
							{
								xmlReader2.MoveToAttribute(num);
								// An attribute is applied only when base.vquusr returns true for
								// it; the call runs first, so it sees every attribute.
								if (base.vquusr(xmlReader2) && xmlReader2.Name == "BuildType")
								{
									this.restriction.BuildType = xmlReader2.Value;
								}
								num++;
							}
						}
						else if (xmlReader2.Name == "RecentChanges")
						{
							this.restriction.RecentChanges = base.vquuss(xmlReader2);
						}
					}
				}
			}
		}

		public void Write(object target)
		{
			XmlWriter xmlWriter = target as XmlWriter;
			XmlWriter xmlWriter2 = xmlWriter;
			if (xmlWriter2 != null)
			{
				// BuildType is written before RecentChanges because XmlWriter rejects an attribute
				// once child content has been written to the current element. Values for which
				// fkgjoj.ahjdhw returns true are left out.
				if (!fkgjoj.ahjdhw(this.restriction.BuildType))
				{
					xmlWriter2.WriteAttributeString("BuildType", this.restriction.BuildType);
				}
				if (!fkgjoj.ahjdhw(this.restriction.RecentChanges))
				{
					xmlWriter2.WriteElementString("RecentChanges", this.restriction.RecentChanges);
				}
			}
		}

		private readonly BetaRestriction restriction;
	}

	internal sealed class DomainRestrictionSerializer : fkgjos, ILicenseSerializable
	{
		public DomainRestrictionSerializer(DomainRestriction restriction) : base(restriction)
		{
			this.restriction = restriction;
		}

		public void Read(object target)
		{
			XmlReader xmlReader = target as XmlReader;
			XmlReader xmlReader2 = xmlReader;
			if (xmlReader2 != null)
			{
				while (xmlReader2.Read())
				{
					XmlNodeType nodeType = xmlReader2.NodeType;
					if (nodeType == XmlNodeType.Element && xmlReader2.Name == "DomainRestriction")
					{
						int num = 0;
						while (num < xmlReader2.AttributeCount)
						{
							xmlReader2.MoveToAttribute(num);
							// Attributes for which base.vquusr returns false are skipped without
							// touching the restriction.
							if (base.vquusr(xmlReader2))
							{
								string name = xmlReader2.Name;
								if (!(name == "Domain"))
								{
									if (!(name == "Role"))
									{
										if (name == "DNSName")
										{
											this.restriction.Role = xmlReader2.Value;
										}
									}
									else
									{
										this.restriction.Role = xmlReader2.Value;
									}
								}
								else
								{
									this.restriction.Domain = xmlReader2.Value;
								}
							}
							num++;
						}
					}
				}
			}
		}

		public void Write(object target)
		{
			XmlWriter xmlWriter = target as XmlWriter;
			XmlWriter xmlWriter2 = xmlWriter;
			if (xmlWriter2 != null)
			{
				// Both values are written as attributes of the element the caller has open, so the
				// caller must start that element first.
				if (!fkgjoj.ahjdhw(this.restriction.Domain))
				{
					xmlWriter2.WriteAttributeString("Domain", this.restriction.Domain);
				}
				if (!fkgjoj.ahjdhw(this.restriction.Role))
				{
					xmlWriter2.WriteAttributeString("Role", this.restriction.Role);
				}
			}
		}

		private readonly DomainRestriction restriction;
	}

	internal sealed class HardwareRestrictionSerializer : fkgjos, ILicenseSerializable
	{
		public HardwareRestrictionSerializer(HardwareRestriction restriction) : base(restriction)
		{
			this.restriction = restriction;
		}

		public void Read(object target)
		{
			XmlReader xmlReader = target as XmlReader;
			XmlReader xmlReader2 = xmlReader;
			if (xmlReader2 != null)
			{
				while (xmlReader2.Read())
				{
					XmlNodeType nodeType = xmlReader2.NodeType;
					if (nodeType == XmlNodeType.Element)
					{
						if (xmlReader2.Name == "HardwareRestriction")
						{
							int num = 0;
							while (num < xmlReader2.AttributeCount)
							{
								xmlReader2.MoveToAttribute(num);
								// The result is ignored here; the call is still made for each
								// attribute of the HardwareRestriction element.
								base.vquusr(xmlReader2);
								num++;
							}
						}
						else if (xmlReader2.Name == "HardwareKey")
						{
							this.restriction.HardwareKey = base.vquuss(xmlReader2);
						}
						else if (xmlReader2.Name == "Data")
						{
							// When the text is one for which fkgjoj.ahjdhw returns true, Data
							// keeps its earlier value instead of being cleared.
							string text = base.vquuss(xmlReader2);
							if (!fkgjoj.ahjdhw(text))
							{
								this.restriction.Data = Convert.FromBase64String(text);
							}
						}
					}
				}
			}
		}

		public void Write(object target)
		{
			XmlWriter xmlWriter = target as XmlWriter;
			XmlWriter xmlWriter2 = xmlWriter;
			if (xmlWriter2 != null)
			{
				if (!fkgjoj.ahjdhw(this.restriction.HardwareKey))
				{
					xmlWriter2.WriteElementString("HardwareKey", this.restriction.HardwareKey);
				}
				// A null or zero-length array writes no Data element; bytes {1, 2, 3} are written
				// as "AQID".
				if (this.restriction.Data != null && this.restriction.Data.Length != 0)
				{
					xmlWriter2.WriteElementString("Data", Convert.ToBase64String(this.restriction.Data));
				}
			}
		}

		private readonly HardwareRestriction restriction;
	}

	internal sealed class XmlLicenseBuilderSource : ILicenseBuilderProvider<XmlLicense>, ILicenseBuilderProvider
	{
		/// <summary>
		/// Each call returns a new XmlLicenseBuilder, so builders are never shared between callers.
		/// </summary>
		public ILicenseBuilder GetLicenseBuilder()
		{
			return new XmlLicenseBuilder();
		}
	}
}

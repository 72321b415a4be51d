/*
 * Wraps a licensing-library hardware restriction so it can be read from and written to XML. Read
 * walks every element: one element's attributes go to ReadAttribute, another element gives the
 * hardware key, and a third gives Base64 data. Write emits the key and the data only when each is
 * non-empty.
 */
using System;
using System.Xml;


 


 
namespace AlleNo.Extensions
{
	internal sealed class HardwareRestriction : LicenseRestriction, Babel.Licensing.ILicenseSerializable
	{
		/// <summary>
		/// Read assigns into this instance, so it updates the object the caller passed to the
		/// constructor.
		/// </summary>
		readonly Babel.Licensing.HardwareRestriction m_hardwareRestriction;

		public HardwareRestriction(Babel.Licensing.HardwareRestriction rest)
			: base(rest)
		{
			this.m_hardwareRestriction = rest;
		}

		#region ILicenseSerializable Members

		public void Read(object objReader)
		{
			// Any argument that is not an XmlReader becomes null, so the loop never runs and
			// nothing changes.
			System.Xml.XmlReader reader = objReader as System.Xml.XmlReader;


			while(reader != null && reader.Read())
			{
				if(reader.NodeType != System.Xml.XmlNodeType.Element)
				{
					continue;
				}

				if(reader.Name == StringProtector.Decode(StringTable.Get(104141), OpaqueValues.Get(2067)))
				{
					for(int i=0; i < reader.AttributeCount; ++i)
					{
						reader.MoveToAttribute(i);
						this.ReadAttribute(reader);
					}
				}
				else if(reader.Name == StringProtector.Decode(StringTable.Get(104239), OpaqueValues.Get(2068)))
				{
					this.m_hardwareRestriction.HardwareKey = ReadValue(reader);
				}
				else if(reader.Name == StringProtector.Decode(StringTable.Get(104193), OpaqueValues.Get(2069)))
				{
					string localVal = ReadValue(reader);
					// Empty or missing text leaves Data as it was instead of decoding to an empty
					// array.
					if(!StringUtil.IsNullOrEmpty(localVal))
					{
						this.m_hardwareRestriction.Data = Convert.FromBase64String(localVal);
					}
				}
			}

			return;
		}



		public void Write(object objWriter)
		{
			System.Xml.XmlWriter writer = objWriter as System.Xml.XmlWriter;
			System.Xml.XmlWriter writer1 = writer;

			// A null writer writes nothing. Otherwise the loop body runs once and ends at the
			// break.
			while(writer1 != null)
			{
				if(!StringUtil.IsNullOrEmpty(this.m_hardwareRestriction.HardwareKey))
				{
					writer1.WriteElementString(StringProtector.Decode(StringTable.Get(104222), OpaqueValues.Get(2070)), this.m_hardwareRestriction.HardwareKey);
				}

				// A null or empty Data produces no element, so reading that XML back leaves Data
				// untouched.
				if(this.m_hardwareRestriction.Data != null && this.m_hardwareRestriction.Data.Length > 0)
				{
					writer1.WriteElementString(StringProtector.Decode(StringTable.Get(104304), OpaqueValues.Get(2071)), System.Convert.ToBase64String(this.m_hardwareRestriction.Data));
				}
				break;
			}
		}

		#endregion
	}
}

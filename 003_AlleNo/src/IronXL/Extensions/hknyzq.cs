using System;
using System.Linq;
using System.Xml;

namespace IronXL.Extensions
{
    /// <summary>Reads and writes license data as XML.</summary>
    internal sealed class hknyzq : hknyzy, hknzat
    {
        private readonly hknyyl license;

        /// <summary>
        /// Initializes a new instance of the <see cref="hknyzq"/> class.
        /// </summary>
        /// <param name="source">The license to use as a template for this instance.</param>
        public hknyzq(hknyyl source)
            : base(source)
        {
            this.license = source;
        }

        /// <summary>
        /// Reads the license data from the specified
        /// <see cref="System.Xml.XmlReader">XML reader.</see>
        /// </summary>
        /// <param name="readerObject">The reader to deserialize from.</param>
        public void yajcos(object readerObject)
        {
            System.Xml.XmlReader reader = readerObject as System.Xml.XmlReader;

            XmlReader xmlReader = reader;
            if (xmlReader == null) return;

            while (xmlReader.Read())
            {
                if (xmlReader.NodeType != XmlNodeType.Element) continue;

                if (xmlReader.Name == hknzkg.nwhvvs(hkocxb.eudxrw("", 60764), hkocwy.eudxrm(1143)))
                {
                    for (int i = 0; i < xmlReader.AttributeCount; i++)
                    {
                        xmlReader.MoveToAttribute(i);
                        ncwaqy(xmlReader);
                    }
                }
                else if (xmlReader.Name == hknzkg.nwhvvs(hkocxb.eudxrw("", 57591), hkocwy.eudxrm(1218)))
                {
                    license.csjojy = ncwaqz(xmlReader);
                }
                else if (xmlReader.Name == hknzkg.nwhvvs(hkocxb.eudxrw("", 57888), hkocwy.eudxrm(1219)))
                {
                    string str = ncwaqz(xmlReader);

                    if (!hknyzm.qmcenx(str))
                    {
                        license.csjojz = System.Convert.FromBase64String(str);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the license data to the specified XML writer.
        /// </summary>
        /// <param name="writerObject">The writer to serialize to.</param>
        public void yajcot(object writerObject)
        {
            System.Xml.XmlWriter writer = writerObject as System.Xml.XmlWriter;

            if (writer == null) return;

            if (!hknyzm.qmcenx(license.csjojy))
            {
                writer.WriteElementString(hknzkg.nwhvvs(hkocxb.eudxrw("", 61978), hkocwy.eudxrm(745)), license.csjojy);
            }
            if (license.csjojz != null)
            {
                if (license.csjojz.Length != 0)
                {
                    writer.WriteElementString(hknzkg.nwhvvs(hkocxb.eudxrw("", 61223), hkocwy.eudxrm(1220)), System.Convert.ToBase64String(license.csjojz));
                }
            }
        }
    }
}

/*
 * Copies two string values between an hknyyk model and XML. yajcos scans a reader to its end and
 * loads matching attributes of the expected element into ogaajd and ogaaje; yajcot writes those
 * values back as attributes.
 */
namespace IronXL.Extensions
{
    internal sealed class hknyzp : hknyzy, hknzat
    {
        private readonly hknyyk model;

        public hknyzp(hknyyk data) : base(data)
        {
            model = data;
        }

        public void yajcos(object source)
        {
            var reader = source as System.Xml.XmlReader;
            // A source that is not an XmlReader is ignored and the model stays unchanged.
            if (reader == null)
            {
                return;
            }
            // The loop consumes the whole reader, so with several matching elements the last one's
            // attributes overwrite earlier values.
            while (reader.Read())
            {
                if (reader.NodeType != System.Xml.XmlNodeType.Element) continue;
                if (reader.Name != hknzkg.nwhvvs(hkocxb.eudxrw("", 62218), hkocwy.eudxrm(1213))) continue;
                for (var m = 0; m < reader.AttributeCount; m++)
                {
                    reader.MoveToAttribute(m);
                    // Attributes for which the inherited ncwaqy returns true are skipped.
                    if (ncwaqy(reader)) continue;
                    var name = reader.Name;
                    if (name == hknzkg.nwhvvs(hkocxb.eudxrw("", 62312), hkocwy.eudxrm(396)))
                    {
                        this.model.ogaajd = reader.Value;
                    }
                    else if (name == hknzkg.nwhvvs(hkocxb.eudxrw("", 60947), hkocwy.eudxrm(1214)))
                    {
                        this.model.ogaaje = reader.Value;
                    }
                    else if (name == hknzkg.nwhvvs(hkocxb.eudxrw("", 63190), hkocwy.eudxrm(1215)))
                    {
                        // Two attribute names both feed ogaaje; whichever comes later in attribute
                        // order wins.
                        this.model.ogaaje = reader.Value;
                    }
                }
            }
        }

        public void yajcot(object target)
        {
            var writer = target as System.Xml.XmlWriter;
            if (writer == null)
            {
                return;
            }
            // WriteAttributeString needs an open start tag, so the caller must have started the
            // element; each value is written only when hknyzm.qmcenx returns false for it.
            if (!hknyzm.qmcenx(model.ogaajd))
            {
                writer.WriteAttributeString(hknzkg.nwhvvs(hkocxb.eudxrw("", 62064), hkocwy.eudxrm(1216)), model.ogaajd);
            }
            if (!hknyzm.qmcenx(model.ogaaje))
            {
                writer.WriteAttributeString(hknzkg.nwhvvs(hkocxb.eudxrw("", 62415), hkocwy.eudxrm(1217)), model.ogaaje);
            }
        }
    }
}

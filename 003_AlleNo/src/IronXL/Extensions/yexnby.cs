/*
 * Fills a yexmzx model from XML and writes it back out. wxwgoc walks every remaining element, maps
 * one element's attributes into model values and reads another element's content through zjd.
 * wxwgod writes attributes for the set values before one optional child element.
 */
using System.Xml;

namespace IronXL.Extensions
{
    internal sealed class yexnby : yexnbv, yexmww
    {
        private readonly yexmzx model;

        public yexnby(yexmzx model) : base(model)
        {
            this.model = model;
        }

        public void wxwgoc(object source)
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
                if (reader.Name == yexnkv.crgplb(yexryt.qobowp(114798), yexryu.qobowp(2046)))
                {
                    // Attributes are visited by index, and the next Read moves on from the
                    // attribute position to the following node.
                    for (int index = 0; index < reader.AttributeCount; index++)
                    {
                        reader.MoveToAttribute(index);
                        if (this.pwiqtr(reader))
                        {
                            continue;
                        }
                        string name = reader.Name;
                        if (name == yexnkv.crgplb(yexryt.qobowp(114696), yexryu.qobowp(93)))
                        {
                            // ToBoolean accepts only true, false, 1 and 0, with surrounding
                            // whitespace trimmed, and throws on anything else.
                            this.model.meddad = XmlConvert.ToBoolean(reader.Value);
                        }
                        else if (name == yexnkv.crgplb(yexryt.qobowp(114729), yexryu.qobowp(2047)))
                        {
                            this.model.meddad = XmlConvert.ToBoolean(reader.Value);
                        }
                        else if (name == yexnkv.crgplb(yexryt.qobowp(116734), yexryu.qobowp(1575)))
                        {
                            this.model.meddad = reader.Value;
                        }
                    }
                }
                else if (reader.Name == yexnkv.crgplb(yexryt.qobowp(116622), yexryu.qobowp(2048)))
                {
                    model.meddae = zjd(reader);
                }
            }
        }

        public void wxwgod(object target)
        {
            XmlWriter writer = target as XmlWriter;
            if (writer == null)
            {
                return;
            }
            // yexnbj.zin decides whether the string attribute and the child element are written;
            // when it returns true for a value, that item is omitted.
            if (!yexnbj.zin(model.meddad))
            {
                writer.WriteAttributeString(yexnkv.crgplb(yexryt.qobowp(116648), yexryu.qobowp(2049)), model.meddad);
            }
            // Attributes must come before the WriteElementString call below, because XmlWriter
            // rejects attributes once element content has started.
            if (model.meddad != null)
            {
                writer.WriteAttributeString(yexnkv.crgplb(yexryt.qobowp(116664), yexryu.qobowp(2050)), XmlConvert.ToString(model.meddad.Value));
            }
            if (!yexnbj.zin(model.meddae))
            {
                writer.WriteElementString(yexnkv.crgplb(yexryt.qobowp(116489), yexryu.qobowp(2051)), model.meddae);
            }
        }
    }
}

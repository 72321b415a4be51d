/*
 * Fills a yexmzw model from XML and writes it back out. wxwgoc scans a reader for two element
 * names, turning the first one's attributes into typed model values and the second one's content
 * into a value through zjd. wxwgod writes the set values as attributes, then one optional child
 * element. Both methods cast their object argument and return without doing anything when it is
 * not an XmlReader or XmlWriter.
 */
using System.Xml;

namespace IronXL.Extensions
{
    internal sealed class yexnbx : yexnbv, yexmww
    {
        private readonly yexmzw model;

        public yexnbx(yexmzw model) : base(model)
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
            // The loop runs until Read returns false, so it consumes the rest of the reader and
            // matches elements at any depth, not only the current element's children.
            while (reader.Read())
            {
                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                if (reader.Name == yexnkv.crgplb(yexryt.qobowp(115126), yexryu.qobowp(2036)))
                {
                    for (int index = 0; index < reader.AttributeCount; index++)
                    {
                        reader.MoveToAttribute(index);
                        // Attributes for which the base pwiqtr returns true are skipped here.
                        if (this.pwiqtr(reader))
                        {
                            continue;
                        }
                        string name = reader.Name;
                        if (name == yexnkv.crgplb(yexryt.qobowp(115024), yexryu.qobowp(2037)))
                        {
                            // XmlConvert parses culture-invariantly and throws on malformed or
                            // out-of-range text, so one bad attribute ends the whole read and
                            // leaves later attributes unread.
                            this.model.bwdiwi = XmlConvert.ToInt32(reader.Value);
                        }
                        else if (name == yexnkv.crgplb(yexryt.qobowp(115057), yexryu.qobowp(2038)))
                        {
                            this.model.bwdiwj = XmlConvert.ToInt32(reader.Value);
                        }
                        else if (name == yexnkv.crgplb(yexryt.qobowp(114988), yexryu.qobowp(2039)))
                        {
                            this.model.bwdiwk = XmlConvert.ToInt32(reader.Value);
                        }
                        else if (name == yexnkv.crgplb(yexryt.qobowp(114999), yexryu.qobowp(2040)))
                        {
                            this.model.bwdiwi = XmlConvert.ToTimeSpan(reader.Value);
                        }
                    }
                }
                else if (reader.Name == yexnkv.crgplb(yexryt.qobowp(114909), yexryu.qobowp(2041)))
                {
                    model.bwdiwi = zjd(reader);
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
            // Each attribute is written only when its nullable value is set. These calls must come
            // before the element below, because an XmlWriter accepts attributes only while a start
            // tag is still open.
            if (model.bwdiwi != null)
            {
                writer.WriteAttributeString(yexnkv.crgplb(yexryt.qobowp(114925), yexryu.qobowp(2042)), XmlConvert.ToString(model.bwdiwi.Value));
            }
            if (model.bwdiwj != null)
            {
                writer.WriteAttributeString(yexnkv.crgplb(yexryt.qobowp(114930), yexryu.qobowp(2043)), XmlConvert.ToString(model.bwdiwj.Value));
            }
            if (model.bwdiwk != null)
            {
                writer.WriteAttributeString(yexnkv.crgplb(yexryt.qobowp(114857), yexryu.qobowp(2044)), XmlConvert.ToString(model.bwdiwk.Value));
            }
            if (model.bwdiwi != null)
            {
                writer.WriteAttributeString(yexnkv.crgplb(yexryt.qobowp(114864), yexryu.qobowp(1137)), XmlConvert.ToString(model.bwdiwi.Value));
            }
            if (!yexnbj.zin(model.bwdiwi))
            {
                writer.WriteElementString(yexnkv.crgplb(yexryt.qobowp(114782), yexryu.qobowp(2045)), model.bwdiwi);
            }
        }
    }
}

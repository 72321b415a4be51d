/*
 * Maps a content block to and from the model part, with kpcbqb as its single store. Reading scans
 * the whole stream and fills kpcbqb from the text of content-set elements and from base64-decoded
 * thumbnail text, so later elements overwrite earlier ones. Writing emits a content-set element
 * when yexnbj.zin returns false, and a thumbnail element when kpcbqb is non-empty.
 */
namespace IronXL.Extensions
{
    using System;
    using System.Xml;

    internal sealed class yexnbn : yexnbv, yexmww
    {
        private readonly yexmzv model;

        public yexnbn(yexmzv part) : base(part) => model = part;

        public void wxwgoc(object source)
        {
            if (source is XmlReader reader)
            {
                while (reader.Read())
                {
                    if (reader.NodeType != XmlNodeType.Element)
                    {
                        continue;
                    }
                    if (reader.Name == "content")
                    {
                        for (int i = 0; i < reader.AttributeCount; i++)
                        {
                            reader.MoveToAttribute(i);
                            pwiqtr(reader);
                        }
                        continue;
                    }
                    if (reader.Name == "content-set")
                    {
                        model.kpcbqb = zjd(reader);
                        continue;
                    }
                    // Elements other than content, content-set and thumbnail are ignored.
                    if (reader.Name != "thumbnail")
                    {
                        continue;
                    }
                    string str = zjd(reader);
                    if (!yexnbj.zin(str))
                    {
                        // Convert.FromBase64String throws FormatException on malformed text, which
                        // stops the read.
                        model.kpcbqb = Convert.FromBase64String(str);
                    }
                }
            }
        }

        public void wxwgod(object target)
        {
            if (target is XmlWriter writer)
            {
                if (!yexnbj.zin(model.kpcbqb))
                {
                    writer.WriteElementString("content-set", model.kpcbqb);
                }
                if ((model.kpcbqb != null) && (model.kpcbqb.Length > 0))
                {
                    // Example: bytes 01 02 03 are written as AQID.
                    writer.WriteElementString("thumbnail", Convert.ToBase64String(model.kpcbqb));
                }
            }
        }
    }
}

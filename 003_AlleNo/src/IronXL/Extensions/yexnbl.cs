/*
 * Maps an XML fragment to and from the model part. Reading walks the whole stream, taking the id
 * attribute of item elements into pdfkfx and the text of image elements, via zjd, into pdfkfy.
 * Writing emits pdfkfx as an id attribute and then pdfkfy as an image element, each only when
 * yexnbj.zin returns false.
 */
namespace IronXL.Extensions
{
    using System.Xml;

    internal sealed class yexnbl : yexnbv, yexmww
    {
        private readonly yexmzt model;

        public yexnbl(yexmzt part) : base(part) => model = part;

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
                    if (reader.Name == "item")
                    {
                        for (int i = 0; i < reader.AttributeCount; i++)
                        {
                            reader.MoveToAttribute(i);
                            // Attributes for which pwiqtr returns true are passed over even when
                            // named id; if several item elements carry an id, the last one read
                            // wins.
                            if (!pwiqtr(reader) && reader.Name == "id")
                            {
                                model.pdfkfx = reader.Value;
                            }
                        }
                    }
                    else if (reader.Name == "image")
                    {
                        model.pdfkfy = zjd(reader);
                    }
                }
            }
        }

        public void wxwgod(object target)
        {
            if (target is XmlWriter writer)
            {
                if (!yexnbj.zin(model.pdfkfx))
                {
                    // WriteAttributeString needs an open start tag, so it comes before the image
                    // element.
                    writer.WriteAttributeString("id", model.pdfkfx);
                }
                if (!yexnbj.zin(model.pdfkfy))
                {
                    writer.WriteElementString("image", model.pdfkfy);
                }
            }
        }
    }
}

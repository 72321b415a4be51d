/*
 * Maps number elements to and from the model part. Reading scans the whole stream and copies the
 * size attribute into kdkvxn and the key or name attribute into kdkvxo. Writing emits them back as
 * size and key attributes on the writer's current element, each only when yexnbj.zin returns
 * false.
 */
namespace IronXL.Extensions
{
    using System.Xml;

    internal sealed class yexnbm : yexnbv, yexmww
    {
        private readonly yexmzu model;

        public yexnbm(yexmzu part) : base(part) => model = part;

        public void wxwgoc(object source)
        {
            if (source is XmlReader reader)
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "number")
                    {
                        for (int i = 0; i < reader.AttributeCount; i++)
                        {
                            reader.MoveToAttribute(i);
                            // Attributes for which pwiqtr returns true are skipped before the name
                            // test.
                            if (pwiqtr(reader))
                            {
                                continue;
                            }
                            string name = reader.Name;
                            if ((name != null) && (name == "size"))
                            {
                                model.kdkvxn = reader.Value;
                            }
                            else if (name == "key")
                            {
                                // key and name share kdkvxo, so whichever comes last across all
                                // number elements wins; a value read from name is written back
                                // under key.
                                model.kdkvxo = reader.Value;
                            }
                            else if (name == "name")
                            {
                                model.kdkvxo = reader.Value;
                            }
                        }
                    }
                }
            }
        }

        public void wxwgod(object target)
        {
            if (target is XmlWriter writer)
            {
                if (!yexnbj.zin(model.kdkvxn))
                {
                    writer.WriteAttributeString("size", model.kdkvxn);
                }
                if (!yexnbj.zin(model.kdkvxo))
                {
                    writer.WriteAttributeString("key", model.kdkvxo);
                }
            }
        }
    }
}

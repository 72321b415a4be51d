/*
 * Fills an XML template with a property group tree (qqyrnf) and a workbook (qqyrin), writing the
 * result to writer. yvedjh writes a preamble, opens the template bytes with a qqyrph reader and
 * copies the root start tag, possibly under a format-dependent name. It merges properties into the
 * template's matching element, or writes them with yvedja when no such element exists. It then
 * emits the workbook, closes the root and copies the remaining template nodes. yvedji walks
 * sibling elements recursively, replacing each with the group's value, a subgroup, or the
 * template's own content.
 */
using System.Globalization;
using System.IO;
using System.Xml;
namespace AlleNo.Extensions
{
    sealed partial class qqyrlx : qqyric
    {
        void yvedjh(qqyrnf properties, qqyrin workbook, byte[] template, string templateName, qqyrly format, qqyrpi writer)
        {
            // The preamble of wcgglc.jlrpwb goes to yvedjf before any template node is read.
            yvedjf(wcgglc.jlrpwb.GetPreamble(), writer, template);
            using (Stream stream = new MemoryStream(template))
            using (qqyrph reader = new qqyrph(stream, templateName, false))
            {
                XmlTextReader xmlTextReader = reader.ruapvt;
                xmlTextReader.WhitespaceHandling = WhitespaceHandling.All;
                // The first Read positions the reader; isEmptyElement is sampled after ptwcwi, so
                // it describes whatever node ptwcwi leaves current.
                xmlTextReader.Read();
                reader.ptwcwi(writer, false);
                bool isEmptyElement = xmlTextReader.IsEmptyElement;
                int indent = reader.ruapvs;
                int localIndent = qqytdz.bvtfwh(7);

                string rootName;
                // Only format 1 and the value from qqytdz.bvtfwh(5) give a root name; any other
                // format passes null to ptwcwn.
                if ((int)format == 1)
                {
                    rootName = string.Format(CultureInfo.InvariantCulture, qqytdy.bvtfwe(969930), qqytdy.bvtfwe(970024));
                }
                else
                {
                    rootName = (int)format == qqytdz.bvtfwh(5) ? qqytdy.bvtfwe(970012) : null;
                }

                bool hasContent = properties != null || workbook != null;
                bool propertiesWritten = false;
                // A non-null rootEnd is the end tag that must be written by hand at the end; null
                // means the template's own end tag is copied by the final drain loop.
                string rootEnd = reader.ptwcwn(writer, rootName, hasContent, indent, localIndent);

                if (!isEmptyElement)
                {
                    reader.ptwcwi(writer, true);
                    localIndent = yvedjg(localIndent, reader, writer, indent);
                    // Properties merge in place only when the first child element after the root
                    // has this name; otherwise propertiesWritten stays false and the fallback
                    // below writes them.
                    if (xmlTextReader.NodeType == XmlNodeType.Element && xmlTextReader.Name == qqytdy.bvtfwe(970094))
                    {
                        propertiesWritten = true;
                        int propertiesIndent = reader.ruapvs;
                        bool propertiesEmpty = xmlTextReader.IsEmptyElement;
                        // With no properties, the template element goes to ptwcwg instead of being
                        // merged.
                        if (properties == null)
                        {
                            reader.ptwcwg(writer, true);
                        }
                        else
                        {
                            string endTag = reader.ptwcwn(writer, null, true, propertiesIndent, localIndent);
                            if (!propertiesEmpty)
                            {
                                reader.ptwcwi(writer, true);
                                yvedji(properties, reader, writer, string.Empty, propertiesIndent, localIndent);
                            }
                            if (properties.glfgwb())
                            {
                                // closeIndent is read from the reader only when ptwcwn returned no
                                // end tag, because then the template's own end tag follows and
                                // axuosm receives that indent.
                                int closeIndent = 0;
                                if (endTag == null)
                                {
                                    closeIndent = reader.ruapvs;
                                }
                                if (!writer.nhqwcb)
                                {
                                    writer.axuosn();
                                }
                                // The extra output starts one localIndent deeper than the
                                // properties element, for example 4 + 2 = 6.
                                yvedjb(properties, writer, propertiesIndent + localIndent, localIndent, false);
                                if (endTag == null)
                                {
                                    writer.axuosm(closeIndent);
                                }
                            }
                            if (endTag == null)
                            {
                                reader.ptwcwl(writer);
                            }
                            else
                            {
                                writer.axuory(endTag);
                            }
                            reader.ptwcwi(writer, true);
                        }
                    }
                }

                if (!propertiesWritten && properties != null)
                {
                    // nested is true only when the reader sits on an element below the root; then
                    // the reader's indent is used, otherwise indent + localIndent.
                    bool nested = xmlTextReader.Depth > 0 && xmlTextReader.NodeType == XmlNodeType.Element;
                    int propertiesIndent = nested ? reader.ruapvs : indent + localIndent;
                    yvedja(properties, writer, propertiesIndent, localIndent, nested);
                }

                if (workbook != null)
                {
                    bool searchSheet = false;
                    qqyrlu sheet = null;
                    qqyrnf sheetValues = null;
                    // The sheet search runs only when the wcgglb field is false; otherwise yvedjj
                    // receives searchSheet false and null sheet and sheetValues.
                    if (!wcgglb)
                    {
                        searchSheet = true;
                        sheet = workbook.nxqnby(qqyrme.ncjkvp, true);
                        if (sheet != null)
                        {
                            sheetValues = sheet.kqwbtv;
                        }
                    }
                    yvedjj(workbook, reader, writer, searchSheet, sheet, sheetValues, true, string.Empty, indent, localIndent);
                    // yvedjd runs after yvedjj, one localIndent below the root.
                    yvedjd(workbook, writer, indent + localIndent, localIndent);
                }

                // rootEnd is written only after the properties and workbook output, so it closes
                // the root after all generated content.
                if (rootEnd != null)
                {
                    if (!writer.nhqwcb)
                    {
                        writer.axuosn();
                    }
                    writer.axuory(rootEnd);
                }

                // ptwcwl is called until it returns false, copying whatever the template still
                // holds after the root.
                while (reader.ptwcwl(writer))
                {
                }
            }
        }

        /// <summary>
        /// Returns whether anything was written for group. text is the name prefix for this level
        /// and is extended per element with yhjcxo before values are looked up.
        /// </summary>
        private bool yvedji(qqyrnf group, qqyrph reader, qqyrpi writer, string text, int parentIndent, int parentLocalIndent)
        {
            bool written = false;
            XmlTextReader xmlTextReader = reader.ruapvt;
            int localIndent = yvedjg(parentLocalIndent, reader, writer, parentIndent);
            int indent;
            int endIndent;
            XmlNodeType nodeType = xmlTextReader.NodeType;
            // The indent for group names depends on the current node: an element supplies its own
            // indent, while other nodes use parentIndent + localIndent, e.g. 4 + 2 = 6, with
            // endIndent set to the reader's indent, parentIndent, or 0.
            if (nodeType == XmlNodeType.Element)
            {
                indent = reader.ruapvs;
                endIndent = indent;
            }
            else if ((int)nodeType == qqytdz.bvtfwh(26))
            {
                indent = parentIndent + localIndent;
                endIndent = writer.nhqwcb ? reader.ruapvs : parentIndent;
            }
            else
            {
                indent = parentIndent + localIndent;
                endIndent = 0;
            }

            // Each name from glfgwg is written on its own line using the value text from glfgvz,
            // followed by axuosm with endIndent.
            string[] names = group != null ? group.glfgwg() : null;
            if (names != null)
            {
                if (!writer.nhqwcb)
                {
                    writer.axuosn();
                }
                foreach (string name in names)
                {
                    qqyrkl nameValue = group.glfgvz(name);
                    writer.axuosm(indent);
                    writer.axuory(nameValue.iqnict);
                    writer.axuosn();
                    written = true;
                }
                writer.axuosm(endIndent);
            }

            // When the reader is not on an element there are no children to merge, so only the
            // name output counts.
            if (xmlTextReader.NodeType != XmlNodeType.Element)
            {
                return written;
            }

            int depth = xmlTextReader.Depth;
            // The loop covers the siblings at the first element's depth; every branch must move
            // the reader past its element or the loop would not end.
            while (xmlTextReader.Depth == depth)
            {
                localIndent = yvedjg(localIndent, reader, writer, parentIndent);
                indent = reader.ruapvs;
                string elementName = xmlTextReader.Name;
                string attributeName = xmlTextReader.GetAttribute(qqytdy.bvtfwe(970109));
                string fullName = qqyric.yhjcxo(text, attributeName);
                qqyrnf foundGroup = null;
                qqyrkl value = null;
                qqyrkl groupValue = null;
                bool isGroup = false;

                // An element with this name stands for a subgroup looked up by its attribute
                // alone; any other element is looked up by the prefixed fullName.
                if (elementName == qqytdy.bvtfwe(970098))
                {
                    foundGroup = group.glfgwa(attributeName);
                    if (foundGroup != null)
                    {
                        groupValue = foundGroup.glfgvx();
                        if (foundGroup.glfgwb())
                        {
                            isGroup = true;
                        }
                    }
                }
                else
                {
                    value = group.glfgvz(fullName);
                }

                // hasGroupValue is true only when a subgroup was found and its glfgvx value
                // carries text.
                bool hasGroupValue = (groupValue != null ? groupValue.iqnict : null) != null;

                if (isGroup)
                {
                    // The mark is taken before any subgroup output so that axuoss can get it back
                    // when the subgroup wrote nothing.
                    object mark = writer.axuosr();
                    string endTag = null;
                    // Group text replaces the template start tag, and Read skips that tag; without
                    // text, ptwcwn copies the start and may return an end tag to write later.
                    if (hasGroupValue)
                    {
                        writer.axuory(groupValue.iqnict);
                        xmlTextReader.Read();
                    }
                    else
                    {
                        endTag = reader.ptwcwn(writer, null, true, indent, localIndent);
                    }
                    if (endTag == null)
                    {
                        reader.ptwcwi(writer, true);
                    }
                    // The recursion uses fullName as the new prefix and this element's indent as
                    // the parent indent.
                    bool childWritten = yvedji(foundGroup, reader, writer, fullName, indent, localIndent);
                    if (endTag != null)
                    {
                        writer.axuosm(indent);
                        writer.axuory(endTag);
                        writer.axuosm(parentIndent);
                    }
                    else
                    {
                        reader.ptwcwl(writer);
                    }
                    // The non-short-circuit | still gives the group credit for its own text even
                    // when no child was written.
                    if (childWritten | hasGroupValue)
                    {
                        written = true;
                    }
                    else
                    {
                        writer.axuoss(mark);
                    }
                    reader.ptwcwi(writer, true);
                    continue;
                }

                bool closeElement = false;
                bool skipContent;
                // With no value, a subgroup with text but glfgwb false writes that text plus a
                // fixed line; a found subgroup without text keeps the template content through
                // ptwcwh; otherwise the element is skipped.
                if (value == null)
                {
                    skipContent = true;
                    if (hasGroupValue)
                    {
                        written = true;
                        writer.axuosm(indent);
                        writer.axuory(groupValue.iqnict);
                        writer.axuosn();
                        writer.axuosm(indent);
                        writer.axuory(qqytdy.bvtfwe(970063));
                        writer.axuosn();
                    }
                    else if (groupValue != null)
                    {
                        written = true;
                        skipContent = false;
                        closeElement = true;
                    }
                }
                else
                {
                    written = true;
                    // A value with null text keeps the template's content via ptwcwg; a value with
                    // text is written and the template element is skipped.
                    if (value.iqnict == null)
                    {
                        skipContent = false;
                    }
                    else
                    {
                        skipContent = true;
                        writer.axuory(value.iqnict);
                    }
                }

                if (skipContent)
                {
                    reader.ptwcwj(writer, true);
                }
                else if (closeElement)
                {
                    reader.ptwcwh(writer);
                }
                else
                {
                    reader.ptwcwg(writer, true);
                }
            }
            return written;
        }
    }
}

/*
 * Writes a tree of qqyrnf nodes through a qqyrpi writer, with each nested level indented by step
 * beyond its parent. yvedja wraps the output of yvedjc between two fixed strings. yvedjc writes a
 * node's entries and then each child as an opening line, its nested contents and a closing line.
 * yvedjd walks a qqyrin group and passes each entry's node to yvedje, which writes attributes and
 * named child blocks and sets nrunlb on every node it finishes; yvedjd relies on that flag to skip
 * nodes already written. When wcgglo is set, children whose resolved target rejects it are removed
 * with glfgwd instead of written.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
namespace AlleNo.Extensions
{
    internal sealed partial class qqyrlx : qqyric
    {
        /// <summary>
        /// skipIndent means the caller has already written this indent, so the indent is written
        /// after the closing string instead, leaving the next output indented.
        /// </summary>
        private void yvedja(qqyrnf node, qqyrpi writer, int indent, int step, bool skipIndent)
        {
            if (!skipIndent)
            {
                writer.axuosm(indent);
            }
            writer.axuory(qqytdy.bvtfwe(969760));
            // Contents go one step deeper, and false makes their first line write its own indent.
            yvedjb(node, writer, indent + step, step, false);
            writer.axuosm(indent);
            writer.axuory(qqytdy.bvtfwe(969779));
            if (skipIndent)
            {
                writer.axuosm(indent);
            }
        }
        /// <summary>
        /// Forwards all arguments unchanged to yvedjc.
        /// </summary>
        private void yvedjb(qqyrnf node, qqyrpi writer, int indent, int step, bool skipIndent)
        {
            yvedjc(node, writer, indent, step, skipIndent);
        }
        private void yvedjc(qqyrnf node, qqyrpi writer, int indent, int step, bool skipIndent)
        {
            qqyrnf child = null;
            qqyrkl childInfo = null;
            string[] entries = node.glfgwf();
            if (entries != null)
            {
                for (int i = 0; i < entries.Length; i += 1)
                {
                    string text = entries[i];
                    if (!skipIndent)
                    {
                        writer.axuosm(indent);
                    }
                    // Cleared after the first entry even when that entry writes nothing, so
                    // skipIndent can only suppress the indent of the first line position.
                    skipIndent = false;
                    qqyrkl info = node.glfgvz(text);
                    if (!string.IsNullOrEmpty((info != null) ? info.iqnict : null))
                    {
                        writer.axuory(info.iqnict);
                        writer.axuosn();
                    }
                }
            }
            string[] childNames = node.glfgwh();
            if (childNames == null)
            {
                return;
            }
            for (int j = 0; j < childNames.Length; j += 1)
            {
                string name = childNames[j];
                int num;
                // num and num2 are flags where 0 means the test held. Filtering applies only when
                // wcgglo is set and yvedhv resolves the name; a name that does not resolve is
                // written normally.
                if (this.wcgglo != null)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                if (num == 0)
                {
                    qqyrjn target = yvedhv(name);
                    int num2;
                    if (target != null)
                    {
                        num2 = 0;
                    }
                    else
                    {
                        num2 = 1;
                    }
                    if (num2 == 0 && !target.fchfnl(this.wcgglo))
                    {
                        // Skipping a child also removes it from node, so writing changes the tree.
                        // skipIndent is left untouched here, so the next child that is written
                        // still omits its indent.
                        node.glfgwd(name);
                        continue;
                    }
                }
                if (!skipIndent)
                {
                    writer.axuosm(indent);
                }
                skipIndent = false;
                child = node.glfgwa(name);
                childInfo = child.glfgvx();
                // Without info for the child, a fallback line is built from the name between two
                // fixed strings.
                if (childInfo == null)
                {
                    writer.axuory(string.Concat(new string[]
                    {
                        qqytdy.bvtfwe(969735),
                        name,
                        qqytdy.bvtfwe(969836)
                    }));
                }
                else
                {
                    writer.axuory(childInfo.iqnict);
                }
                writer.axuosn();
                // The child's contents go at indent + step, and its closing string returns to the
                // parent's indent.
                yvedjc(child, writer, indent + step, step, false);
                writer.axuosm(indent);
                writer.axuory(qqytdy.bvtfwe(969839));
            }
        }
        private void yvedjd(qqyrin group, qqyrpi writer, int indent, int step)
        {
            int innerIndent = 0;
            if (group == null)
            {
                return;
            }
            IEnumerator enumerator = group.xirfdt.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    qqyrlu entry = (qqyrlu)enumerator.Current;
                    qqyrnf node = entry.kqwbtv;
                    // yvedje sets nrunlb on every node it finishes, so a node already written
                    // through another entry is not written twice.
                    if (node.nrunlc || node.nrunlb)
                    {
                        continue;
                    }
                    // Called once for each entry actually written, and once more for the trailing
                    // block below.
                    group.nxqncb();
                    // The wrapper is forced whenever sbpmsb is set. For example, with sbpmsb null
                    // and kqwbtw true, no header is written and the node's content starts at
                    // indent.
                    bool wrap = (this.sbpmsb != null) ? true : !entry.kqwbtw;
                    innerIndent = indent;
                    writer.axuosm(indent);
                    if (wrap)
                    {
                        if (this.sbpmsb == null)
                        {
                            writer.axuory(string.Format(CultureInfo.InvariantCulture, qqytdy.bvtfwe(969841), new object[]
                            {
                                entry.kqwbtt.uclahw,
                                yvedjo(entry.kqwbtu)
                            }));
                        }
                        else
                        {
                            writer.axuory(string.Format(CultureInfo.InvariantCulture, qqytdy.bvtfwe(969891), new object[]
                            {
                                entry.kqwbtt.uclahw,
                                yvedjo(entry.kqwbtu),
                                this.sbpmsb
                            }));
                        }
                        // The header is followed by an indent at the deeper level, so yvedje is
                        // called with skipIndent true and does not indent again.
                        innerIndent += step;
                        writer.axuosm(innerIndent);
                    }
                    yvedje(writer, entry.kqwbtv, innerIndent, step, true);
                    if (wrap)
                    {
                        writer.axuosm(indent);
                        writer.axuory(qqytdy.bvtfwe(969952));
                        writer.axuosn();
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            // xirfdu requests a trailing block. If sbpmsb is null there, string.Format renders
            // that argument as empty text.
            if (!group.xirfdu)
            {
                return;
            }
            group.nxqncb();
            writer.axuosm(indent);
            writer.axuory(string.Format(CultureInfo.InvariantCulture, qqytdy.bvtfwe(969891), new object[]
            {
                qqyrme.ncjkvp.uclahw,
                qqytdy.bvtfwe(969980),
                this.sbpmsb
            }));
            writer.axuosm(indent);
            writer.axuory(qqytdy.bvtfwe(969952));
            writer.axuosn();
        }
        /// <summary>
        /// Returns true only if this node or some descendant returned a non-null glfgwg array, even
        /// an empty one. Child blocks with no keys anywhere beneath them leave the result false.
        /// </summary>
        private bool yvedje(qqyrpi writer, qqyrnf node, int indent, int step, bool skipIndent)
        {
            bool wroteContent = false;
            string[] keys = node.glfgwg();
            if (keys != null)
            {
                wroteContent = true;
                for (int i = 0; i < keys.Length; i += 1)
                {
                    string key = keys[i];
                    qqyrkp attribute = node.glfgvy(key);
                    // skipIndent is passed only for the first attribute, because the caller may
                    // already have placed the indent for that line.
                    yvedjk(writer, attribute, indent, step, skipIndent);
                    writer.axuosn();
                    skipIndent = false;
                }
            }
            string[] childNames = node.glfgwi();
            if (childNames != null)
            {
                for (int j = 0; j < childNames.Length; j += 1)
                {
                    string name = childNames[j];
                    int num;
                    if (this.wcgglo != null)
                    {
                        num = 0;
                    }
                    else
                    {
                        num = 1;
                    }
                    if (num == 0)
                    {
                        qqyrjn target = yvedhv(name);
                        int num2;
                        if (target != null)
                        {
                            num2 = 0;
                        }
                        else
                        {
                            num2 = 1;
                        }
                        if (num2 == 0 && !target.fchfnl(this.wcgglo))
                        {
                            node.glfgwd(name);
                            continue;
                        }
                    }
                    if (!skipIndent)
                    {
                        writer.axuosm(indent);
                    }
                    skipIndent = false;
                    writer.axuory(string.Concat(new string[]
                    {
                        qqytdy.bvtfwe(969969),
                        name,
                        qqytdy.bvtfwe(969971)
                    }));
                    // No line break follows the opening string, so the child's first output
                    // continues on that line, which is why skipIndent is true.
                    if (yvedje(writer, node.glfgwa(name), indent + step, step, true))
                    {
                        wroteContent = true;
                    }
                    writer.axuosm(indent);
                    writer.axuory(string.Concat(new string[]
                    {
                        qqytdy.bvtfwe(969975),
                        name,
                        qqytdy.bvtfwe(969971)
                    }));
                }
            }
            // Set after the node's whole subtree is written, so yvedjd skips this node when it
            // meets it as a later entry.
            node.nrunlb = true;
            return wroteContent;
        }
        /// <summary>
        /// Checks whether data begins with the bytes of expected. If data is shorter, Read returns
        /// fewer bytes and the check fails. An empty expected array always matches, so nothing is
        /// written in that case.
        /// </summary>
        private void yvedjf(byte[] expected, qqyrpi writer, byte[] data)
        {
            bool matches = false;
            using (Stream stream = new MemoryStream(data))
            {
                byte[] buffer = new byte[expected.Length];
                if (stream.Read(buffer, 0, buffer.Length) == buffer.Length)
                {
                    matches = true;
                    for (int i = 0; i < buffer.Length; i += 1)
                    {
                        if (buffer[i] != expected[i])
                        {
                            matches = false;
                            break;
                        }
                    }
                }
            }
            if (matches)
            {
                return;
            }
            // On a mismatch, one character from qqytdz.bvtfwh(335) is written between axuosr and
            // axuoss. The state returned by axuosr before the write is passed back afterwards.
            object state = writer.axuosr();
            writer.axuorz((char)qqytdz.bvtfwh(335));
            writer.axuoss(state);
        }
        /// <summary>
        /// Returns value unchanged unless the reader is on an element and writer.nhqwcb is true.
        /// </summary>
        private int yvedjg(int value, qqyrph reader, qqyrpi writer, int baseIndent)
        {
            int result = value;
            System.Xml.XmlNodeType nodeType = reader.ruapvt.NodeType;
            if (nodeType == System.Xml.XmlNodeType.Element && writer.nhqwcb)
            {
                int position = reader.ruapvs;
                // The reader position replaces value only when it lies past baseIndent and within
                // the limit from qqytdz.bvtfwh(18). For example, baseIndent 4 and position 6 give
                // 2 if that limit is at least 2, while position 4 keeps value.
                if (baseIndent < position && position <= baseIndent + qqytdz.bvtfwh(18))
                {
                    result = position - baseIndent;
                }
            }
            return result;
        }
    }
}

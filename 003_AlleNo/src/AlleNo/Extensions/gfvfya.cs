/*
 * Parses a JSON-like text into a tree of gfvfxv nodes in one left-to-right pass: '{' starts a
 * gfvfxy, '[' a gfvfxx, and a quoted name followed by ':' a gfvfxw added to the enclosing gfvfxy.
 * A stack holds the open containers, while current tracks the node that receives the next value.
 * Scalar text collects in one shared StringBuilder, token, which ParseValue turns into a typed
 * value; ReadQuoted decodes string escapes into the same buffer. Malformed input raises gfvfxz
 * with a message and, in most cases, the character position. The largest stack size reached is
 * kept in hwwxpd.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace AlleNo.Extensions
{
    internal sealed class gfvfya
    {
        /// <summary>
        /// Largest stack depth seen by wdgqyo. It is only ever raised, never reset, so across
        /// several calls on one instance it holds the maximum over all of them.
        /// </summary>
        private int maxDepth;

        public gfvfya()
        {
        }

        public int hwwxpd
        {
            get
            {
                return this.maxDepth;
            }
            set
            {
                this.maxDepth = value;
            }
        }

        /// <summary>
        /// Returns the root node, or null when text is empty or only whitespace. Whitespace outside
        /// quotes is skipped before it reaches token, so unquoted values cannot hold spaces: tr ue
        /// reads as the bool true.
        /// </summary>
        public gfvfxv wdgqyo(string text)
        {
            gfvfxv current = (gfvfxv)null;
            Stack<gfvfxv> stack = new Stack<gfvfxv>();
            // Marks whether the text in token came from a quoted string. ParseValue keeps quoted
            // text as a string, and the ':' branch accepts only quoted names.
            bool quoted = false;
            StringBuilder token = new StringBuilder();
            for (int pos = 0; pos < text.Length; ++pos)
            {
                char ch = text[pos];
                if (char.IsWhiteSpace(ch))
                    continue;
                if (ch == '"')
                {
                    quoted = true;
                    // ReadQuoted returns the index of the closing quote, so the loop's ++pos
                    // resumes just after it. When no node is open yet, the text stays in token.
                    pos = gfvfya.ReadQuoted(token, pos, text);
                    if (current == null)
                        continue;
                    if (current.xhnjti || current.xhnjtj)
                    {
                        current.Add(gfvfya.ParseValue(token, quoted));
                        token.Length = 0;
                    }
                    // Unless current.xhnjti is set, current moves back to the node on top of the
                    // stack.
                    if (!current.xhnjti)
                        current = stack.Peek();
                }
                else if (ch == ',')
                {
                    // After a ',' current stays put when xhnjti is set; otherwise it returns to
                    // the top of the stack, which must not be empty.
                    bool backToParent = true;
                    // A pending unquoted token, such as 42 in [42,1], is stored before the
                    // separator is handled.
                    if (token.Length > 0)
                    {
                        if (current == null || current.xhnjth)
                            throw new gfvfxz("Additional field definition clause found before type is specified", pos);
                        current.Add(gfvfya.ParseValue(token, quoted));
                        token.Length = 0;
                    }
                    if (current.xhnjti)
                        backToParent = false;
                    if (backToParent)
                    {
                        if (stack.Count == 0)
                            throw new gfvfxz("Additional field definition clause found in non-generic, non-array type", pos);
                        current = stack.Peek();
                    }
                }
                else if (ch == ':')
                {
                    if (token.Length == 0)
                        throw new gfvfxz("Invalid type argument separator, expected type argument; possibly a misplaced comma?", pos);
                    // Names must come from a double-quoted string: in {a:1} the a was appended
                    // unquoted, so quoted is false and this throws.
                    if (!quoted)
                        throw new gfvfxz(string.Format("Invalid type name \"{0}\"; did you use single-quotes (they must be double quotes)?", (object)token), pos);
                    string name = token.ToString();
                    token.Length = 0;
                    gfvfxw property = new gfvfxw(name, (object)null);
                    gfvfxy owner = current as gfvfxy;
                    if (!(current is gfvfxy))
                        throw new gfvfxz("Invalid position for additional field definition clause delimiter", pos);
                    owner.Add(property);
                    // The property becomes current so that the value after the colon is stored
                    // into it.
                    current = property;
                }
                else if (ch == '[')
                {
                    gfvfxx array = new gfvfxx();
                    // A nested array pushes its parent, while a root array pushes itself. The
                    // matching ']' therefore pops back to the parent in the first case, and to the
                    // array itself in the second, which then stays current and is returned as the
                    // root.
                    if (current != null)
                    {
                        current.Add(array);
                        stack.Push(current);
                    }
                    else if (stack.Count == 0)
                    {
                        stack.Push((gfvfxv)array);
                    }
                    else
                    {
                        throw new gfvfxz("Invalid type argument separator, expected type argument; possibly a misplaced comma?", pos);
                    }
                    token.Length = 0;
                    current = array;
                    // Depth counts stack entries: in {"a":[1]} the '{' pushes the object (count 1)
                    // and the '[' inside property a pushes that property (count 2), so hwwxpd
                    // becomes 2.
                    if (stack.Count > this.hwwxpd)
                        this.hwwxpd = stack.Count;
                }
                else if (ch == ']')
                {
                    if (stack.Count == 0)
                        throw new gfvfxz("Invalid nested type definition clause; possibly a missing opening brace ('{')");
                    // A trailing unquoted token, like the 2 in [1,2], is added to the array before
                    // it closes.
                    if (current is gfvfxx && token.Length != 0)
                        current.Add(gfvfya.ParseValue(token, quoted));
                    current = stack.Pop();
                    token.Length = 0;
                }
                else if (ch == '{')
                {
                    gfvfxy obj = new gfvfxy();
                    // Unlike '[', an object pushes itself rather than its parent, so the matching
                    // '}' pops this same object and it stays current after closing.
                    stack.Push((gfvfxv)obj);
                    if (current != null)
                    {
                        if (current.xhnjth)
                            throw new gfvfxz("Invalid additional field definition clause; possibly a missing opening ('{') brace", pos);
                        current.Add(obj);
                    }
                    token.Length = 0;
                    current = obj;
                    if (stack.Count > this.hwwxpd)
                        this.hwwxpd = stack.Count;
                }
                else if (ch == '}')
                {
                    if (stack.Count == 0)
                        throw new gfvfxz("Invalid nested type definition clause; possibly a missing opening brace ('{')", pos);
                    gfvfxw property = current as gfvfxw;
                    // A pending token is the value of an open property, as the 5 in {"n":5}; a
                    // pending token with no property open throws.
                    if (token.Length != 0)
                    {
                        if (property != null)
                            property.ttrprw = gfvfya.ParseValue(token, quoted);
                        else
                            throw new gfvfxz(string.Format("Invalid class name, did you forget the class ('|') or and-ing type separator ('&')?", (object)token), pos);
                    }
                    else if (property != null && property.ttrprw == null)
                    {
                        throw new gfvfxz("Additional field definition clause found without additional field definition", pos);
                    }
                    // If the popped entry is not a gfvfxy, for example a property pushed by a '['
                    // that was never closed, this throws.
                    current = stack.Pop() as gfvfxy;
                    if (current == null)
                        throw new gfvfxz("Invalid additional field definition clause; possibly a missing opening ('{') brace", pos);
                    token.Length = 0;
                }
                else
                {
                    token.Append(text[pos]);
                    quoted = false;
                }
            }
            // Any container still open at the end of text is an error, reported at position
            // text.Length.
            if (stack.Count != 0)
                throw new gfvfxz("Mismatch servicetype clauses; likely missing a closing ('}') brace", text.Length);
            return current;
        }

        /// <summary>
        /// Tries the narrowest type first: "42" gives int 42, "3000000000" overflows int and gives
        /// long, "1.5" gives double, "true" gives bool, and anything else, such as null, stays a
        /// string. The int and long parses use the current culture; only the double parse is fixed
        /// to the invariant culture.
        /// </summary>
        private static object ParseValue(StringBuilder token, bool quoted)
        {
            string s = token.ToString();
            if (quoted)
                return (object)s;
            int result1;
            if (int.TryParse(s, out result1))
                return (object)result1;
            long result2;
            if (long.TryParse(s, out result2))
                return (object)result2;
            double result3;
            if (double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result3))
                return (object)result3;
            bool result4;
            return bool.TryParse(s, out result4) ? (object)result4 : (object)s;
        }

        private static int ReadQuoted(StringBuilder target, int start, string text)
        {
            int index = start + 1;
            for (; index < text.Length; ++index)
            {
                char ch = text[index];
                if (ch == '\\')
                {
                    ch = text[++index];
                    switch (ch)
                    {
                        case '"':
                        case '/':
                        case '\\':
                            target.Append(ch);
                            break;
                        case 'b':
                            target.Append('\b');
                            break;
                        case 'f':
                            target.Append('\f');
                            break;
                        case 'n':
                            target.Append('\n');
                            break;
                        case 'r':
                            target.Append('\r');
                            break;
                        case 't':
                            target.Append('\t');
                            break;
                        case 'u':
                            string hex = text.Substring(index + 1, 4);
                            index += 4;
                            target.Append((char)int.Parse(hex, NumberStyles.HexNumber));
                            break;
                        default:
                            target.Append('\\');
                            target.Append(ch);
                            break;
                    }
                }
                else if (ch == '"')
                {
                    return index;
                }
                else
                {
                    target.Append(ch);
                }
            }
            // Reached only when no closing quote occurs before the text ends; the error position
            // is text.Length.
            throw new gfvfxz("Missing closing brace ('])' )", index);
        }
    }
}

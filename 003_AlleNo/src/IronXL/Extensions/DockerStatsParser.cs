/*
 * Turns JSON-shaped text into a tree of DockerStatsNode objects in one left-to-right pass, with no
 * separate tokenizer. Parse keeps a current node that receives values, plus a stack of enclosing
 * nodes to return to when a property is finished or a bracket closes. Unquoted characters collect
 * in a shared buffer until a structural character decides where they go. Extract turns a finished
 * buffer into a string, number or bool, and ReadString copies a quoted string with its escapes
 * into the same buffer.
 */
#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

#endregion

namespace IronXL.Extensions
{
    internal sealed class DockerStatsParser
    {
        #region Constructors

        public DockerStatsParser()
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Largest stack count seen after opening a '{' or '['. Parse only ever raises it and never
        /// resets it, so a reused instance keeps the maximum across all calls.
        /// </summary>
        public int m_end_subnetmask
        {
            get;
            set;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the root node, or null for empty or whitespace-only text, because the loop then
        /// never runs and the stack stays empty. Structural errors throw DockerStatsParseException,
        /// mostly with the character index.
        /// </summary>
        public DockerStatsNode Parse(string text)
        {
            DockerStatsNode current = null;
            var stack = new Stack<DockerStatsNode>();
            var buffer = new StringBuilder();
            // Set when ReadString filled the buffer and cleared by any unquoted character, so
            // Extract knows whether to keep the text as a string or try numbers and bools.
            bool quoted = false;
            int index = 0;

            while (index < text.Length)
            {
                char c = text[index];
                // Whitespace outside strings is dropped entirely, so it never separates characters
                // gathered in the buffer.
                if (char.IsWhiteSpace(c))
                {
                    index++;
                    continue;
                }

                switch (c)
                {
                    case '{':
                    {
                        // The object itself goes on the stack, so a key read by ReadString or a
                        // finished property can Peek back to it.
                        var obj = new DockerStatsObject();
                        stack.Push(obj);
                        if (current != null)
                        {
                            // An object may only be a property value or an array element; placed
                            // directly inside another object it would have no name.
                            if (current.IsObject)
                            {
                                throw new DockerStatsParseException("Object not expected here.", index);
                            }

                            current.Add(obj);
                        }

                        buffer.Length = 0;
                        current = obj;
                        if (stack.Count > m_end_subnetmask)
                        {
                            m_end_subnetmask = stack.Count;
                        }

                        break;
                    }
                    case '[':
                    {
                        var array = new DockerStatsArray();
                        // Unlike '{', a nested array pushes its parent, so the matching ']' pops
                        // straight back to the node that held it. Only a root array pushes itself,
                        // which gives the final stack check something to balance.
                        if (current != null)
                        {
                            current.Add(array);
                            stack.Push(current);
                        }
                        else if (stack.Count == 0)
                        {
                            stack.Push(array);
                        }
                        else
                        {
                            throw new DockerStatsParseException("Unexpected token.", index);
                        }

                        buffer.Length = 0;
                        current = array;
                        if (stack.Count > m_end_subnetmask)
                        {
                            m_end_subnetmask = stack.Count;
                        }

                        break;
                    }
                    case '}':
                    {
                        if (stack.Count == 0)
                        {
                            throw new DockerStatsParseException("Closing bracket without matching opening bracket.", index);
                        }

                        // A pending unquoted buffer, such as the 7 in {"a":7}, becomes the value
                        // of the property being closed. An empty buffer is accepted unless the
                        // property never received a value.
                        var property = current as DockerStatsProperty;
                        if (buffer.Length != 0)
                        {
                            if (property != null)
                            {
                                property.Value = Extract(buffer, quoted);
                            }
                            else
                            {
                                throw new DockerStatsParseException(string.Format("Value '{0}' has no property.", buffer), index);
                            }
                        }
                        else if (property != null && property.Value == null)
                        {
                            throw new DockerStatsParseException("Property has no value.", index);
                        }

                        // The popped entry must be an object, and it becomes current.
                        current = stack.Pop() as DockerStatsObject;
                        if (current == null)
                        {
                            throw new DockerStatsParseException("Object not expected here.", index);
                        }

                        buffer.Length = 0;
                        break;
                    }
                    case ']':
                    {
                        if (stack.Count == 0)
                        {
                            throw new DockerStatsParseException("Closing bracket without matching opening bracket.");
                        }

                        // The last unquoted element of an array, as in [1,2], is still in the
                        // buffer because no comma followed it.
                        if (current is DockerStatsArray && buffer.Length != 0)
                        {
                            current.Add(Extract(buffer, quoted));
                        }

                        // Returns to the node saved when '[' ran, or to the root array itself.
                        current = stack.Pop();
                        buffer.Length = 0;
                        break;
                    }
                    case ':':
                    {
                        if (buffer.Length == 0)
                        {
                            throw new DockerStatsParseException("Unexpected token.", index);
                        }

                        // Keys must come from ReadString; any unquoted character after the closing
                        // quote clears the flag and ends up here.
                        if (!quoted)
                        {
                            throw new DockerStatsParseException(string.Format("Property name '{0}' must be quoted.", buffer), index);
                        }

                        string name = buffer.ToString();
                        buffer.Length = 0;
                        // The property starts with a null value and becomes current, so the next
                        // value lands in it.
                        var property = new DockerStatsProperty(name, null);
                        var owner = current as DockerStatsObject;
                        if (owner == null)
                        {
                            throw new DockerStatsParseException("Property outside of an object.", index);
                        }

                        owner.Add(property);
                        current = property;
                        break;
                    }
                    case '"':
                    {
                        quoted = true;
                        index = ReadString(buffer, index, text);
                        // Inside an array or after ':', the string is a value and is added at
                        // once. Otherwise it is a key and stays in the buffer for ':'. Any
                        // non-array node then yields to the stack top, the enclosing object.
                        if (current != null)
                        {
                            if (current.IsArray || current.IsProperty)
                            {
                                current.Add(Extract(buffer, quoted));
                                buffer.Length = 0;
                            }

                            if (!current.IsArray)
                            {
                                current = stack.Peek();
                            }
                        }

                        break;
                    }
                    case ',':
                    {
                        // A pending unquoted value goes to the current array or property. Anything
                        // but an array then returns to the stack top, so the next key or value
                        // starts from the container.
                        bool returnToParent = false;
                        if (buffer.Length > 0)
                        {
                            if (current == null || current.IsObject)
                            {
                                throw new DockerStatsParseException("Value not expected here.", index);
                            }

                            current.Add(Extract(buffer, quoted));
                            buffer.Length = 0;
                        }

                        if (!current.IsArray)
                        {
                            returnToParent = true;
                        }

                        if (returnToParent)
                        {
                            if (stack.Count == 0)
                            {
                                throw new DockerStatsParseException("Separator outside of a container.", index);
                            }

                            current = stack.Peek();
                        }

                        break;
                    }
                    default:
                    {
                        // Unquoted characters gather here until a structural character decides
                        // what they are.
                        buffer.Append(text[index]);
                        quoted = false;
                        break;
                    }
                }

                // Also steps past the closing quote whose index ReadString returned.
                index++;
            }

            // Every '{' and every root '[' must have been popped by now.
            if (stack.Count != 0)
            {
                throw new DockerStatsParseException("Unclosed bracket.", index);
            }

            // After a balanced parse, this is the node the final closing bracket left current,
            // normally the root object or array.
            return current;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Quoted text stays a string. Otherwise the first successful conversion wins: "42" gives
        /// int 42, "3000000000" exceeds int.MaxValue 2147483647 and gives long, "1.5e3" gives
        /// double 1500, "true" gives bool, and "null" falls through as the string "null".
        /// </summary>
        private static object Extract(System.Text.StringBuilder value, bool quoted)
        {
            string text = value.ToString();
            if (quoted)
            {
                return text;
            }

            int intValue;
            if (int.TryParse(text, out intValue))
            {
                return intValue;
            }

            long longValue;
            if (long.TryParse(text, out longValue))
            {
                return longValue;
            }

            double doubleValue;
            // Unlike the integer attempts, which use the current culture, doubles are read with
            // the invariant culture, so '.' is always the decimal point.
            if (double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out doubleValue))
            {
                return doubleValue;
            }

            bool boolValue;
            if (bool.TryParse(text, out boolValue))
            {
                return boolValue;
            }

            return text;
        }

        /// <summary>
        /// Appends the contents of the string whose opening quote is at index to builder, decoding
        /// escapes. Returns the index of the closing quote, and Parse's index++ then moves past it.
        /// </summary>
        private static int ReadString(StringBuilder builder, int index, string text)
        {
            int position = index + 1;
            while (position < text.Length)
            {
                char c = text[position];
                // A backslash consumes the next character as the escape code, so an escaped quote
                // never ends the string.
                if (c == '\\')
                {
                    c = text[++position];
                    switch (c)
                    {
                        case '"':
                        case '/':
                        case '\\':
                            builder.Append(c);
                            break;
                        case 'b':
                            builder.Append('\b');
                            break;
                        case 'f':
                            builder.Append('\f');
                            break;
                        case 'n':
                            builder.Append('\n');
                            break;
                        case 'r':
                            builder.Append('\r');
                            break;
                        case 't':
                            builder.Append('\t');
                            break;
                        case 'u':
                            // Position is on 'u'. The four hex digits follow it, and adding 4
                            // leaves position on the last digit so the loop's increment moves past
                            // it.
                            string hex = text.Substring(position + 1, 4);
                            position += 4;
                            builder.Append((char)int.Parse(hex, NumberStyles.HexNumber));
                            break;
                        default:
                            // Unknown escapes are kept literally, so \q stays as backslash plus q.
                            builder.Append('\\');
                            builder.Append(c);
                            break;
                    }
                }
                else if (c == '"')
                {
                    return position;
                }
                else
                {
                    builder.Append(c);
                }

                position++;
            }

            // Reached when no closing quote exists, with position equal to text.Length.
            throw new DockerStatsParseException("Unterminated string.", position);
        }

        #endregion
    }
}

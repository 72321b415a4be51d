/*
 * Builds a tree of NoiMap, NoiList and NoiPair nodes from text of nested objects, arrays, keyed
 * pairs and scalar values, in one left-to-right pass. Tokenize switches on each structural
 * character and gathers unquoted characters in a shared StringBuilder. Quoted runs go to
 * ParseString, and each finished chunk becomes an int, long, double, bool or string through
 * ParseObject. A stack of open containers and a current-container reference decide where each
 * value is attached.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using AlleNo.Extensions.FormulaCalculation;
namespace AlleNo.Extensions
{
    internal sealed class NoiTokeniser
    {
        /// <summary>
        /// Raised to the stack count whenever an object or array opens deeper than before. Tokenize
        /// never lowers it, so a reused instance keeps the maximum over all inputs.
        /// </summary>
        public int GlobalObjectLevel { get; set; }

        /// <summary>
        /// Returns the root container, or null for empty or whitespace-only input. Errors throw
        /// NoiException with the character position.
        /// </summary>
        public NoiObject Tokenize(string s)
        {
            // The node that receives the next value; after a key separator this is a NoiPair
            // waiting for its value.
            NoiObject currentContainer = null;
            // True when the builder's current chunk last came from quoted text, which keeps it a
            // string and allows it as a key.
            bool chunkProtected = false;
            // Holds maps themselves, but for a nested array it holds the array's parent, so a pop
            // on a close yields the closed map or the array's parent.
            Stack<NoiObject> Stack = new Stack<NoiObject>();

            StringBuilder builder = new StringBuilder();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                // Whitespace outside quotes is dropped entirely, so the unquoted text 1 2 becomes
                // the single chunk 12.
                if (char.IsWhiteSpace(c)) { i++; continue; }
                switch (c)
                {
                    case (char)NoiToken.BEGIN_OBJECT:
                        {
                            var obj = new NoiMap();
                            Stack.Push(obj);
                            if (currentContainer != null)
                            {
                                if (currentContainer.IsMap)
                                {
                                    throw new NoiException("Current container is not an object!", i);
                                }
                                currentContainer.Add(obj);
                            }
                            builder.Length = 0;
                            currentContainer = obj;
                            // Pushing happened before this check, so the count already includes
                            // the new object.
                            if (Stack.Count > GlobalObjectLevel)
                            {
                                GlobalObjectLevel = Stack.Count;
                            }
                            break;
                        }
                    case (char)NoiToken.BEGIN_ARRAY:
                        {
                            var obj = new NoiList();
                            // Only a top-level array is pushed itself, so the final pop returns it
                            // as the result; a nested one pushes its parent so the close returns
                            // there.
                            if (currentContainer != null)
                            {
                                currentContainer.Add(obj);
                                Stack.Push(currentContainer);
                            }
                            else if (Stack.Count == 0)
                            {
                                Stack.Push(obj);
                            }
                            else
                            {
                                throw new NoiException("Found a KEY_SEPARATOR in a state where not valid.", i);
                            }
                            builder.Length = 0;
                            currentContainer = obj;
                            if (Stack.Count > GlobalObjectLevel)
                            {
                                GlobalObjectLevel = Stack.Count;
                            }
                            break;
                        }
                    case (char)NoiToken.END_OBJECT:
                        {
                            if (Stack.Count == 0)
                            {
                                throw new NoiException("Found a closing token in a state where not valid.", i);
                            }

                            // A pending chunk here is an unquoted value that still belongs to the
                            // pair being filled.
                            var pair = currentContainer as NoiPair;
                            if (builder.Length > 0)
                            {
                                if (pair == null) throw new NoiException(string.Format("Found a KEY_SEPARATOR and value but current container is not an object!", builder.ToString()), i);
                                pair.Value = ParseObject(builder, chunkProtected);
                            }
                            else
                            {
                                // A pair whose key was read but which got no value before the
                                // close is rejected.
                                if (pair != null && pair.Value == null) throw new NoiException("Found a KEY_SEPARATOR without a value.", i);
                            }

                            // Tracing {"a":{"b":1}}: the inner close pops the inner map, which
                            // stays current until the next close pops the outer map, leaving the
                            // stack empty.
                            currentContainer = Stack.Pop() as NoiMap;
                            if (currentContainer == null) throw new NoiException("Current container is not an object!", i);
                            builder.Length = 0;
                            break;
                        }
                    case (char)NoiToken.END_ARRAY:
                        {
                            if (Stack.Count == 0)
                            {
                                throw new NoiException("Found a closing token in a state where not valid.");
                            }
                            // A trailing unquoted item such as the 2 in [1,2] is flushed here,
                            // since no separator follows it.
                            if (currentContainer is NoiList)
                            {
                                if (builder.Length > 0)
                                {
                                    currentContainer.Add(ParseObject(builder, chunkProtected));
                                }
                            }
                            // Tracing [[1]]: the outer list is pushed twice, so the inner close
                            // pops back to it and the outer close pops it again as the result.
                            currentContainer = Stack.Pop();
                            builder.Length = 0;
                            break;
                        }
                    case (char)NoiToken.KEY_SEPARATOR:
                        {
                            // A key must be non-empty and must have come from quoted text.
                            if (builder.Length == 0)
                            {
                                throw new NoiException("Found a KEY_SEPARATOR in a state where not valid.", i);
                            }
                            if (!chunkProtected)
                            {
                                throw new NoiException(string.Format("Found a KEY_SEPARATOR but the key {0} is not a string.", builder.ToString()), i);
                            }

                            string key = builder.ToString();
                            builder.Length = 0;
                            // The pair starts without a value and becomes current, so the next
                            // value or nested container lands in it.
                            var pair = new NoiPair(key, null);
                            var obj = currentContainer as NoiMap;
                            if (!(currentContainer is NoiMap))
                            {
                                throw new NoiException("Found a KEY_SEPARATOR but current container is not an object!", i);
                            }
                            obj.Add(pair);
                            currentContainer = pair;
                            break;
                        }
                    case (char)NoiToken.ITEM_SEPARATOR:
                        {
                            // Flushes the pending unquoted chunk into the current pair or list
                            // before moving on.
                            if (builder.Length > 0)
                            {
                                if (currentContainer == null || currentContainer.IsMap) throw new NoiException(string.Format("Found an invalid or missing ITEM_SEPARATOR"), i);
                                currentContainer.Add(ParseObject(builder, chunkProtected));
                                builder.Length = 0;
                            }
                            // Lists stay current for their next item; anything else climbs back to
                            // the stack top. Tracing {"a":1,"b":2}: at the comma, 1 goes into pair
                            // a and the map becomes current again.
                            if (!currentContainer.IsList)
                            {
                                if (Stack.Count == 0)
                                {
                                    throw new NoiException("Found an ITEM_SEPARATOR in a state where not valid.", i);
                                }
                                currentContainer = Stack.Peek();
                            }
                            break;
                        }
                    case (char)NoiToken.LITERAL_BEGIN:
                        {
                            chunkProtected = true;
                            // ParseString returns the index of the closing quote; the shared
                            // increment at the loop end steps past it.
                            i = ParseString(builder, i, s);
                            // A quoted string with no enclosing container stays in the builder and
                            // is not attached anywhere.
                            if (currentContainer == null)
                            {
                                break;
                            }
                            // When the text is not added here, it stays in the builder as a
                            // pending key for the next KEY_SEPARATOR.
                            if (currentContainer.IsList || !currentContainer.AcceptsKey)
                            {
                                currentContainer.Add(ParseObject(builder, chunkProtected));
                                builder.Length = 0;
                            }
                            // Keys stay pending on the enclosing container at the stack top, and a
                            // pair that just got its value hands control back there.
                            if (!currentContainer.IsList)
                            {
                                currentContainer = Stack.Peek();
                            }
                            break;
                        }
                    default:
                        {
                            builder.Append(s[i]);
                            // Any unquoted character after quoted text clears the protection, so
                            // the whole chunk is then parsed as unquoted.
                            chunkProtected = false;
                            break;
                        }
                }
                i++;
            }

            // Every opened container must have been closed
            if (Stack.Count != 0) throw new NoiException(string.Format(Translator.Eval("NoiTokeniser_StackNotEmpty", 138)), s.Length);

            // After balanced input this is the last container popped, which is the root.
            return currentContainer;
        }


        /// <summary>
        /// Quoted chunks always stay strings, so "42" in quotes remains text. Unquoted chunks are
        /// tried in order int, long, double (invariant culture), bool, using the current culture otherwise. For example, 42 gives
        /// int, 3000000000 gives long (above int.MaxValue), 1.5 gives double and true gives bool.
        /// Anything else stays a string.
        /// </summary>
        private static object ParseObject(StringBuilder builder, bool chunkProtected)
        {
            string s = builder.ToString();

            if (!chunkProtected)
            {
                int intResult;
                // Integer parsing runs before double so 42 stays integral, and int before long
                // keeps small values as int.
                if (int.TryParse(s, out intResult))
                    return intResult;

                long longResult;
                if (long.TryParse(s, out longResult))
                    return longResult;

                double doubleResult;
                if (double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out doubleResult))
                    return doubleResult;

                bool boolResult;
                if (bool.TryParse(s, out boolResult))
                    return boolResult;
            }

            return s;
        }


        /// <summary>
        /// Appends the quoted text after the opening quote at index onto the builder, resolving
        /// escapes, and returns the index of the closing token.
        /// </summary>
        private static int ParseString(StringBuilder builder, int index, string s)
        {
            index++;
            for (; index < s.Length; index++)
            {
                var ch = s[index];

                if (ch == (char)NoiToken.LITERAL_END)
                {
                    return index;  //-V3042
                }
                else
                if (ch == '\\')
                {
                    // The escape character is consumed here and the loop increment moves past it.
                    ch = s[++index];
                    switch (ch)
                    {
                        case '"':
                        case '\\':
                            {
                                builder.Append(ch);
                                break;
                            }
                        case 'b':
                            {
                                builder.Append('\b');
                                break;
                            }
                        case 'f':
                            {
                                builder.Append('\f');
                                break;
                            }
                        case 'n':
                            {
                                builder.Append('\n');
                                break;
                            }
                        case 'r':
                            {
                                builder.Append('\r');
                                break;
                            }
                        case 't':
                            {
                                builder.Append('\t');
                                break;
                            }
                        case 'u':
                            {
                                string esc = s.Substring(index + 1, 4);
                                builder.Append((char)int.Parse(esc, NumberStyles.HexNumber));
                                index += 4;
                                break;
                            }
                        default:
                            {
                                // Unknown escapes keep both characters, so \q stays as backslash
                                // followed by q.
                                builder.Append('\\');
                                builder.Append(ch);
                                break;
                            }
                    }
                }
                else
                {
                    builder.Append(ch);
                }
            }
            // Reached only when the text ends before a closing token; the reported position is
            // then the string length.
            throw new NoiException(string.Format(Translator.Eval("NoiTokeniser_NoEndTokenType", 139)), index);
        }
    }
}

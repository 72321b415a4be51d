/*
 * Builds a text rendering of objects, member lists, dictionaries and sequences by appending
 * everything to one shared StringBuilder, which ToString returns. Visit and Dump methods call one
 * another, and each value is passed to cxvgkk. Every container follows the same order: write an
 * opening character, raise mDepth, write the entries with separators and optional indentation,
 * lower mDepth, indent again, then write the closing character. The indentation width comes from
 * mDepth times TabSize, so depth has to be lowered before the closing indent.
 */
using System;
using System.Collections;
using System.Text;
using System.Globalization;

namespace AlleNo.Extensions
{
    sealed partial class maffor
    {
        /// <summary>
        /// Current nesting level. Containers raise it on entry and lower it before their closing
        /// indent, and DoTab multiplies it by TabSize.
        /// </summary>
        int mDepth;

        /// <summary>
        /// Collects all output. Nothing here clears it, so repeated visits keep appending to the
        /// same text.
        /// </summary>
        StringBuilder mStringBuilder;

        string mNewLine;

        /// <summary>
        /// When true, each entry and each closing character is preceded by a line break and
        /// depth-based padding.
        /// </summary>
        bool mIndent;

        /// <summary>
        /// Padding characters per nesting level; for example, depth 2 with TabSize 4 pads 8
        /// characters.
        /// </summary>
        int mTabSize;

        public string NewLine
        {
            get { return mNewLine; }
            set { mNewLine = value; }
        }

        public bool Indent
        {
            get { return mIndent; }
            set { mIndent = value; }
        }

        public int TabSize
        {
            get { return mTabSize; }
            set { mTabSize = value; }
        }

        public maffor()
        {
            mStringBuilder = new StringBuilder();

            NewLine = Environment.NewLine;

            TabSize = maflmq.lhgaqa(7);
        }

        public override string ToString() => mStringBuilder.ToString();

        public void VisitObject(maffov obj)
        {
            // An empty member list writes a fixed string and returns without changing mDepth.
            if (obj.kpamkz.Count == 0)
            {
                mStringBuilder.Append(maffyx.tirrdy(maflmp.lhgapx(68420), maflmq.lhgaqa(1798)));
                return;
            }

            mStringBuilder.Append((char)maflmq.lhgaqa(331));

            mDepth += maflmq.lhgaqa(0);

            for (int i = maflmq.lhgaqa(1); i < obj.kpamkz.Count; i += maflmq.lhgaqa(0))
            {
                // The separator goes before every entry whose index is non-zero, so it falls
                // between entries and never follows the last one.
                if (i != 0)
                {
                    mStringBuilder.Append((char)maflmq.lhgaqa(324));
                }

                maffot member = obj.kpamkz[i];

                if (Indent)
                {
                    DoIndent();
                }

                VisitMember(member);
            }

            // Depth is lowered before the final DoIndent so the closing character lines up with
            // the enclosing level.
            mDepth -= maflmq.lhgaqa(0);

            if (Indent)
            {
                DoIndent();
            }

            mStringBuilder.Append(maffyx.tirrdy(maflmp.lhgapx(68419), maflmq.lhgaqa(1799)));
        }

        public void VisitArray(maffou array)
        {
            DumpArray(array.mopbes);
        }

        public void VisitMember(maffot member)
        {
            DumpTag(member.rrnrvm, member.rrnrvn);
        }

        /// <summary>
        /// A null name throws before anything is appended, which leaves the builder unchanged. The
        /// name is wrapped without escaping, followed by a separator character and, when Indent is
        /// on, one padding character, then the value.
        /// </summary>
        public void DumpTag(string name, object value)
        {
            if (name == null)
            {
                throw new ArgumentNullException(maffyx.tirrdy(maflmp.lhgapx(68415), maflmq.lhgaqa(1800)));
            }

            DumpQuoted(name);

            mStringBuilder.Append((char)maflmq.lhgaqa(290));

            if (Indent)
            {
                mStringBuilder.Append((char)maflmq.lhgaqa(28));
            }

            cxvgkk(value);
        }

        void DumpDictionary(IDictionary dictionary)
        {
            // The empty shortcut checks Count, so a dictionary whose keys are all non-strings
            // still writes its opening, indentation and closing.
            if (dictionary.Count == 0)
            {
                mStringBuilder.Append(maffyx.tirrdy(maflmp.lhgapx(67832), maflmq.lhgaqa(500)));
                return;
            }

            mStringBuilder.Append((char)maflmq.lhgaqa(331));

            mDepth += maflmq.lhgaqa(0);

            int index = maflmq.lhgaqa(1);

            foreach (DictionaryEntry entry in dictionary)
            {
                // Non-string keys are skipped entirely. Index advances only for written entries,
                // so separators stay correct around skipped keys.
                if (entry.Key is string)
                {
                    if (index != 0)
                    {
                        mStringBuilder.Append((char)maflmq.lhgaqa(324));
                    }

                    index += maflmq.lhgaqa(0);

                    if (Indent)
                    {
                        DoIndent();
                    }

                    DumpTag((string)entry.Key, entry.Value);
                }
            }

            mDepth -= maflmq.lhgaqa(0);

            if (Indent)
            {
                DoIndent();
            }

            mStringBuilder.Append((char)maflmq.lhgaqa(394));
        }

        void DumpArray(IEnumerable items)
        {
            mStringBuilder.Append((char)maflmq.lhgaqa(410));

            mDepth += maflmq.lhgaqa(0);

            int index = maflmq.lhgaqa(1);

            foreach (object item in items)
            {
                if (index != 0)
                {
                    mStringBuilder.Append((char)maflmq.lhgaqa(324));
                }

                index += maflmq.lhgaqa(0);

                if (Indent)
                {
                    DoIndent();
                }

                cxvgkk(item);
            }

            mDepth -= maflmq.lhgaqa(0);

            // The closing indent runs only when index is non-zero, so an empty sequence writes its
            // two brackets with nothing between them.
            if (Indent && index != 0)
            {
                DoIndent();
            }

            mStringBuilder.Append((char)maflmq.lhgaqa(411));
        }

        void DumpQuoted(string text)
        {
            mStringBuilder.Append((char)maflmq.lhgaqa(287));
            mStringBuilder.Append(text);
            mStringBuilder.Append((char)maflmq.lhgaqa(287));
        }

        /// <summary>
        /// Unlike DumpQuoted, which DumpTag uses for names, the content here goes through
        /// DumpEscaped.
        /// </summary>
        void DumpString(string text)
        {
            mStringBuilder.Append((char)maflmq.lhgaqa(287));
            DumpEscaped(text);
            mStringBuilder.Append((char)maflmq.lhgaqa(287));
        }

        void DumpEscaped(string text)
        {
            // Each character falls into exactly one case: it is prefixed, replaced by a fixed
            // string, written as a numeric code, or copied as it is.
            for (int i = maflmq.lhgaqa(1); i < text.Length; i += maflmq.lhgaqa(0))
            {
                char c = text[i];

                if (c == maflmq.lhgaqa(287))
                {
                    mStringBuilder.Append((char)maflmq.lhgaqa(352));
                    mStringBuilder.Append(c);
                    continue;
                }

                // The switch works on the offset from a base value. Offsets 0, 1, 2, 4 and 5 get
                // fixed replacements, while offset 3 and all other offsets fall through to the
                // checks below.
                switch (c - maflmq.lhgaqa(8))
                {
                    case 0:
                        mStringBuilder.Append(maffyx.tirrdy(maflmp.lhgapx(67831), maflmq.lhgaqa(1805)));
                        continue;
                    case 1:
                        mStringBuilder.Append(maffyx.tirrdy(maflmp.lhgapx(67822), maflmq.lhgaqa(537)));
                        continue;
                    case 2:
                        mStringBuilder.Append(maffyx.tirrdy(maflmp.lhgapx(67813), maflmq.lhgaqa(1806)));
                        continue;
                    case 4:
                        mStringBuilder.Append(maffyx.tirrdy(maflmp.lhgapx(67804), maflmq.lhgaqa(1807)));
                        continue;
                    case 5:
                        mStringBuilder.Append(maffyx.tirrdy(maflmp.lhgapx(67803), maflmq.lhgaqa(1015)));
                        continue;
                }

                if (c > maflmq.lhgaqa(287) && (c == maflmq.lhgaqa(45) || c == maflmq.lhgaqa(352)))
                {
                    mStringBuilder.Append((char)maflmq.lhgaqa(352));
                    mStringBuilder.Append(c);
                }
                else if (c < maflmq.lhgaqa(28))
                {
                    mStringBuilder.Append(maffyx.tirrdy(maflmp.lhgapx(67794), maflmq.lhgaqa(1808)));
                    // InvariantCulture keeps the numeric code independent of the current thread's
                    // culture.
                    mStringBuilder.Append(((int)c).ToString(maffyx.tirrdy(maflmp.lhgapx(67785), maflmq.lhgaqa(1809)), CultureInfo.InvariantCulture));
                }
                else
                {
                    mStringBuilder.Append(c);
                }
            }
        }

        void DoIndent()
        {
            // The newline has to come before the padding so that the padding starts the new line.
            DoNewLine();

            DoTab();
        }

        void DoTab()
        {
            // At depth zero this appends an empty string. A negative product makes the string
            // constructor throw ArgumentOutOfRangeException.
            mStringBuilder.Append(new string((char)maflmq.lhgaqa(28), mDepth * TabSize));
        }

        void DoNewLine()
        {
            mStringBuilder.Append(NewLine);
        }

        public static string FormatDate(DateTime date)
        {
            // The date is converted to UTC first, so the result does not depend on the local
            // offset. Dates with Unspecified kind are treated as local by ToUniversalTime.
            return date.ToUniversalTime().ToString(maffyx.tirrdy(maflmp.lhgapx(67776), maflmq.lhgaqa(1810)));
        }

        /// <summary>
        /// TimeSpan.ToString() uses the culture-invariant constant format.
        /// </summary>
        internal static string FormatTime(TimeSpan time) => time.ToString();
    }
}

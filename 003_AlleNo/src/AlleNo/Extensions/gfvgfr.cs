/*
 * Wraps one immutable string that comes either straight from text or from bytes converted by
 * gfvgas.flodhy, and can check it with isldly before storing it. ygrytn returns the text, isldlx
 * turns it back into bytes through gfvgas.flodhz, and ygrytl passes those bytes to the output
 * writer. ygrytm compares the stored text with another instance of this class.
 */
using System;

namespace AlleNo.Extensions
{
    internal sealed  class gfvgfr : gfvgga
    {
        public gfvgfr(byte[] data) : this(gfvgas.flodhy(data), gfviii.cnjjhw(1) != 0)
        {
        }

        public gfvgfr(string text, bool validate)
        {
            if (((text == null ? gfviii.cnjjhw(1) : gfviii.cnjjhw(0)) == 0 ? 0 : 1) == 0)
            {
                throw new System.ArgumentNullException(gfvgif.fmuscf(gfviil.cnjjig("᱓᱔᱒", 61091), gfviii.cnjjhw(1924)));
            }
            else if (((validate && !isldly(text) ? gfviii.cnjjhw(1) : gfviii.cnjjhw(0)) == 0 ? 0 : 1) == 0)
            {
                throw new System.ArgumentException(gfvgif.fmuscf(gfviil.cnjjig("ճմղթծէԠգկծմաթծճԠթլլեէալԠգըաղագմեղճ", 60137), gfviii.cnjjhw(1925)), gfvgif.fmuscf(gfviil.cnjjig("᱓᱔᱒", 61091), gfviii.cnjjhw(1924)));
            }
            // The text is stored only after both checks have passed without throwing.
            content = text;
        }

        public override string ygrytn()
        {
            return content;
        }

        public byte[] isldlx()
        {
            return gfvgas.flodhz(content);
        }

        internal override void ygrytl(gfvgfv output)
        {
            // The bytes are rebuilt from content on every call; nothing is cached.
            output.brktnv(gfviii.cnjjhw(38), isldlx());
        }

        static public bool isldly(string text)
        {
            // The start index, the step and the character limits all come from gfviii.cnjjhw. A
            // character is rejected if it is above one limit, or if it is not a digit and not one
            // particular code.
            for (int index = gfviii.cnjjhw(1); index < text.Length; index += gfviii.cnjjhw(0))
            {
                char ch = text[index];
                if (ch > gfviii.cnjjhw(248))
                {
                    return gfviii.cnjjhw(1) != 0;
                }
                if (ch != gfviii.cnjjhw(31) && !char.IsDigit(ch))
                {
                    return gfviii.cnjjhw(1) != 0;
                }
            }
            return gfviii.cnjjhw(0) != 0;
        }

        protected override bool ygrytm(gfvgef other)
        {
            // The as cast gives null when other is null or of another type, so those cases fall
            // through to the constant result.
            gfvgfr otherValue = other as gfvgfr;
            if (otherValue != null)
            {
                // string.Equals here is an ordinal, case-sensitive comparison.
                return content.Equals(otherValue.content);
            }
            return gfviii.cnjjhw(1) != 0;
        }

        // Fields
        private readonly string content;
    }
}

/*
 * Holds a cell reference as an optional sheet name, start cell and end cell, and rebuilds it as
 * text with separator strings fetched from hkocxb.eudxrw. Cell text is split at its first digit:
 * qljucx turns the leading letters into a number through qljudc, and qljucv parses the digits,
 * with both giving -1 for text they reject. qljudd turns a number back into letters, so the
 * four-number constructor and qljucs can build cell text from numbers. The span, equality and
 * validity members all rest on those two parsers and their -1 result.
 */
using System;
using System.Globalization;
using System.Text;
namespace IronXL.Extensions
{
    internal sealed partial class hkobub
    {
        private const int NotFound = -1;
        private const int Limit = 66666;
        /// <summary>
        /// Each of the three parts may be null on its own, and the getters treat null as absent
        /// rather than as empty text.
        /// </summary>
        private string sheetName;
        private string startCell;
        private string endCell;
        /// <summary>
        /// Parsing the reference and filling the fields is left to qljuct.
        /// </summary>
        public hkobub(string reference)
        {
            qljuct(reference);
        }
        /// <summary>
        /// Fills an array whose slots are chosen by hkocwy.eudxrm indices: start column as letters,
        /// start row, a separator from hkocxb.eudxrw, end column as letters and end row. It then
        /// joins the array in slot order and parses the result like the string constructor, so the
        /// text order follows those indices and not the order of the assignments.
        /// </summary>
        public hkobub(int startColumn, int startRow, int endColumn, int endRow)
        {
            string[] b = new string[hkocwy.eudxrm(2)];
            b[hkocwy.eudxrm(1)] = qljudd(startColumn);
            b[hkocwy.eudxrm(0)] = startRow.ToString();
            b[hkocwy.eudxrm(3)] = hkocxb.eudxrw("", 57655);
            b[hkocwy.eudxrm(4)] = qljudd(endColumn);
            b[hkocwy.eudxrm(5)] = endRow.ToString();
            qljuct(string.Concat(b));
        }
        /// <summary>
        /// Sheet name plus a separator comes first when a sheet is set, then the start cell, then a
        /// second separator and the end cell only if an end cell exists. With no start cell the end
        /// cell is dropped even when it is set, and with nothing set the result is empty.
        /// </summary>
        public string nnbybz
        {
            get
            {
                string a = "";
                if (sheetName != null)
                {
                    a = a + sheetName + hkocxb.eudxrw("", 59710);
                }
                if (startCell == null)
                {
                    return a;
                }
                a += startCell;
                if (endCell != null)
                {
                    a = a + hkocxb.eudxrw("", 59705) + endCell;
                }
                return a;
            }
        }
        public string nnbyca
        {
            get
            {
                return sheetName;
            }
        }
        /// <summary>
        /// Same assembly as nnbybz but without the sheet part, and with its own separator lookup
        /// key.
        /// </summary>
        public string nnbycb
        {
            get
            {
                string a = "";
                if (startCell == null)
                {
                    return a;
                }
                a += startCell;
                if (endCell != null)
                {
                    a = a + hkocxb.eudxrw("", 63651) + endCell;
                }
                return a;
            }
        }
        /// <summary>
        /// A null cell, a letter part that qljucx rejects and a digit part that qljucv rejects all
        /// give the same result; only a cell passing both checks gives the other.
        /// </summary>
        public bool qljuco(string cell)
        {
            if (cell == null)
            {
                return hkocwy.eudxrm(1) != 0;
            }
            if (qljucx(cell) == -1)
            {
                return hkocwy.eudxrm(1) != 0;
            }
            if (qljucv(cell) == -1)
            {
                return hkocwy.eudxrm(1) != 0;
            }
            return hkocwy.eudxrm(0) != 0;
        }
        /// <summary>
        /// Applies the static qljucr name check to the stored sheet name, so a null or empty sheet
        /// takes qljucr's early branch.
        /// </summary>
        public bool qljucp()
        {
            return qljucr(sheetName);
        }
        /// <summary>
        /// Letters, digits and the character from eudxrm(30) pass unconditionally, and the
        /// character from eudxrm(31) passes only when allowExtraCharacter is set. The first other
        /// character ends the scan with the failing result.
        /// </summary>
        private static bool HasValidNameCharacters(string name, bool allowExtraCharacter)
        {
            for (int i = hkocwy.eudxrm(1); i < name.Length; i += hkocwy.eudxrm(0))
            {
                char c = name[i];
                if (char.IsLetterOrDigit(c))
                {
                    continue;
                }
                if (c == hkocwy.eudxrm(30))
                {
                    continue;
                }
                if (!allowExtraCharacter || c != hkocwy.eudxrm(31))
                {
                    return hkocwy.eudxrm(1) != 0;
                }
            }
            return hkocwy.eudxrm(0) != 0;
        }
        /// <summary>
        /// Null or empty names return before the character scan, so the scan never sees a null
        /// string.
        /// </summary>
        public static bool qljucr(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return hkocwy.eudxrm(0) != 0;
            }
            return HasValidNameCharacters(name, hkocwy.eudxrm(0) != 0);
        }
        public string nnbycc
        {
            get
            {
                return startCell;
            }
        }
        public string nnbycd
        {
            get
            {
                return endCell;
            }
        }
        /// <summary>
        /// The end cell's column number minus the start cell's, plus an eudxrm(0) offset. One fixed
        /// fallback is returned when either cell is missing or either column parse gives -1.
        /// </summary>
        public int nnbyce
        {
            get
            {
                if (startCell == null || endCell == null)
                {
                    return hkocwy.eudxrm(1);
                }
                int a = qljucx(endCell);
                if (a == -1)
                {
                    return hkocwy.eudxrm(1);
                }
                int b = qljucx(startCell);
                if (b == -1)
                {
                    return hkocwy.eudxrm(1);
                }
                return a - b + hkocwy.eudxrm(0);
            }
        }
        /// <summary>
        /// Row counterpart of nnbyce: it applies the same fallback rules to the qljucv results.
        /// </summary>
        public int nnbycf
        {
            get
            {
                if (startCell == null || endCell == null)
                {
                    return hkocwy.eudxrm(1);
                }
                int a = qljucv(endCell);
                if (a == -1)
                {
                    return hkocwy.eudxrm(1);
                }
                int b = qljucv(startCell);
                if (b == -1)
                {
                    return hkocwy.eudxrm(1);
                }
                return a - b + hkocwy.eudxrm(0);
            }
        }
        /// <summary>
        /// Writes the end cell from the start cell's column and row, each moved by columns or rows
        /// less an eudxrm(0) offset. When no start cell exists, one is first assigned from
        /// hkocxb.eudxrw, so this call can change startCell as well as endCell. The row is
        /// formatted with the invariant culture.
        /// </summary>
        public void qljucs(int columns, int rows)
        {
            if (startCell == null)
            {
                startCell = hkocxb.eudxrw("", 62626);
            }
            int a = qljucx(startCell);
            int b = qljucv(startCell);
            endCell = qljudd(a + columns - hkocwy.eudxrm(0));
            endCell += (b + rows - hkocwy.eudxrm(0)).ToString(CultureInfo.InvariantCulture);
        }
        public bool nnbycg
        {
            get
            {
                if (sheetName == null)
                {
                    return hkocwy.eudxrm(1) != 0;
                }
                return hkocwy.eudxrm(0) != 0;
            }
        }
        /// <summary>
        /// Missing either cell gives the fixed result; otherwise the two texts are compared with
        /// string.Equals, which is ordinal and case-sensitive, and the outcome is mapped through
        /// eudxrm(1).
        /// </summary>
        public bool nnbych
        {
            get
            {
                if (startCell == null || endCell == null)
                {
                    return hkocwy.eudxrm(1) != 0;
                }
                return (startCell.Equals(endCell) ? 1 : 0) == hkocwy.eudxrm(1);
            }
        }
        public bool nnbyci
        {
            get
            {
                if (startCell == null)
                {
                    return hkocwy.eudxrm(1) != 0;
                }
                return hkocwy.eudxrm(0) != 0;
            }
        }
        /// <summary>
        /// Fills an array sized by eudxrm(4). It first looks for the character (char)eudxrm(118);
        /// if that is absent, the character (char)eudxrm(93) divides a leading slot from the rest,
        /// or the whole text goes into one slot. When the first character is found, the text ahead
        /// of it is divided the same way, and for the text after it only the part following the
        /// second character is kept.
        /// </summary>
        private string[] SplitReference(string reference)
        {
            string[] parts = new string[hkocwy.eudxrm(4)];
            int index = reference.IndexOf((char)hkocwy.eudxrm(118));
            if (index < hkocwy.eudxrm(1))
            {
                index = reference.IndexOf((char)hkocwy.eudxrm(93));
                if (index >= hkocwy.eudxrm(1))
                {
                    parts[hkocwy.eudxrm(1)] = reference.Substring(hkocwy.eudxrm(1), index);
                    parts[hkocwy.eudxrm(0)] = reference.Substring(index + hkocwy.eudxrm(0));
                }
                else
                {
                    parts[hkocwy.eudxrm(0)] = reference;
                }
                return parts;
            }
            string head = reference.Substring(hkocwy.eudxrm(1), index);
            string tail = reference.Substring(index + hkocwy.eudxrm(0));
            index = head.IndexOf((char)hkocwy.eudxrm(93));
            if (index < hkocwy.eudxrm(1))
            {
                parts[hkocwy.eudxrm(0)] = head;
            }
            else
            {
                parts[hkocwy.eudxrm(1)] = head.Substring(hkocwy.eudxrm(1), index);
                parts[hkocwy.eudxrm(0)] = head.Substring(index + hkocwy.eudxrm(0));
            }
            index = tail.IndexOf((char)hkocwy.eudxrm(93));
            if (index >= hkocwy.eudxrm(1))
            {
                parts[hkocwy.eudxrm(3)] = tail.Substring(index + hkocwy.eudxrm(0));
            }
            else
            {
                parts[hkocwy.eudxrm(3)] = tail;
            }
            return parts;
        }
        /// <summary>
        /// Trims the text and parses from the first digit on with the invariant culture. Empty
        /// text, text without digits (int.Parse throws on empty input), trailing non-digits,
        /// overflow or a value above eudxrm(3420) all become -1. A null cell throws at Trim, which
        /// lies outside the try.
        /// </summary>
        public int qljucv(string cell)
        {
            int result = -1;
            cell = cell.Trim();
            if (cell.Length == 0)
            {
                return result;
            }
            string digits = qljucy(cell);
            try
            {
                result = int.Parse(digits, CultureInfo.InvariantCulture);
                if (result > hkocwy.eudxrm(3420))
                {
                    result = -1;
                }
            }
            catch (Exception)
            {
                result = -1;
            }
            return result;
        }
        /// <summary>
        /// Null or empty text fails, as does any non-letter; char.IsLetter is Unicode-aware, so
        /// letters outside ASCII pass.
        /// </summary>
        private static bool IsAllLetters(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return hkocwy.eudxrm(1) != 0;
            }
            for (int i = hkocwy.eudxrm(1); i < text.Length; i += hkocwy.eudxrm(0))
            {
                if (!char.IsLetter(text[i]))
                {
                    return hkocwy.eudxrm(1) != 0;
                }
            }
            return hkocwy.eudxrm(0) != 0;
        }
        /// <summary>
        /// Drops the eudxrm(1542) character, keeps the text ahead of the first digit, and converts
        /// it with qljudc only if it is letters only and its length equals eudxrm(3) or eudxrm(0).
        /// A cell with no digit yields empty letters and so -1.
        /// </summary>
        public int qljucx(string cell)
        {
            int result = -1;
            string text = RemoveMarkerCharacters(cell);
            text = qljucz(text);
            if (!IsAllLetters(text))
            {
                return result;
            }
            if (text.Length == hkocwy.eudxrm(3) || text.Length == hkocwy.eudxrm(0))
            {
                result = qljudc(text);
            }
            return result;
        }
        public string qljucy(string cell)
        {
            string text = "";
            int index = IndexOfFirstDigit(cell);
            if (index >= hkocwy.eudxrm(1))
            {
                text = cell.Substring(index);
            }
            return text;
        }
        public string qljucz(string cell)
        {
            string text = "";
            int index = IndexOfFirstDigit(cell);
            if (index >= hkocwy.eudxrm(1))
            {
                text = cell.Substring(hkocwy.eudxrm(1), index);
            }
            return text;
        }
        private string RemoveMarkerCharacters(string text)
        {
            string result = "";
            for (int i = hkocwy.eudxrm(1); i < text.Length; i += hkocwy.eudxrm(0))
            {
                char c = text[i];
                if (c != hkocwy.eudxrm(1542))
                {
                    result += c.ToString();
                }
            }
            return result;
        }
        /// <summary>
        /// Whitespace-only text gives -1 at once, while null passes that test and then throws at
        /// Trim. char.IsDigit also accepts non-ASCII decimal digits, which invariant-culture
        /// int.Parse rejects, so qljucv turns such input into -1.
        /// </summary>
        private int IndexOfFirstDigit(string text)
        {
            if (text != null && text.Trim().Length == 0)
            {
                return -1;
            }
            text = text.Trim();
            int length = text.Length;
            for (int i = hkocwy.eudxrm(1); i < length; i += hkocwy.eudxrm(0))
            {
                if (char.IsDigit(text[i]))
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Reads the letters from the last character backwards. Each upper-cased character becomes
        /// its code less eudxrm(48) plus eudxrp(8) and is multiplied by a running factor, and the
        /// factor is multiplied by eudxrm(47) at each position. Null or empty gives -1, and
        /// characters are not validated here, since qljucx checks them first.
        /// </summary>
        public int qljudc(string letters)
        {
            if (string.IsNullOrEmpty(letters))
            {
                return -1;
            }
            int result = hkocwy.eudxrm(1);
            int factor = hkocwy.eudxrm(0);
            for (int i = letters.Length - hkocwy.eudxrm(0); i >= hkocwy.eudxrm(1); i -= hkocwy.eudxrm(0))
            {
                int value = (int)(char.ToUpperInvariant(letters[i]) - hkocwy.eudxrm(48) + hkocwy.eudxrp(8));
                result += value * factor;
                factor *= hkocwy.eudxrm(47);
            }
            return result;
        }
        /// <summary>
        /// Repeatedly takes the remainder and quotient by eudxrm(47), turns each remainder into the
        /// character at eudxrm(48) plus that remainder, and prepends it. The loop stops once the
        /// quotient is not above eudxrm(1); otherwise it decrements the quotient before the next
        /// digit, which shifts every higher digit by one.
        /// </summary>
        public string qljudd(int column)
        {
            string text = "";
            column -= hkocwy.eudxrm(0);
            while (true)
            {
                int remainder = column % hkocwy.eudxrm(47);
                column /= hkocwy.eudxrm(47);
                char c = (char)(hkocwy.eudxrm(48) + remainder);
                text = c.ToString() + text;
                if (column <= hkocwy.eudxrm(1))
                {
                    return text;
                }
                column -= hkocwy.eudxrm(0);
            }
        }
        /// <summary>
        /// StringBuilder.Replace substitutes every ordinal occurrence of oldValue; a null or empty
        /// oldValue makes it throw.
        /// </summary>
        public string qljude(string text, string oldValue, string newValue)
        {
            return new StringBuilder(text).Replace(oldValue, newValue).ToString();
        }
        /// <summary>
        /// Removes all occurrences of value by replacing them with empty text, with the same
        /// argument rules as qljude.
        /// </summary>
        public string qljudf(string text, string value)
        {
            return qljude(text, value, "");
        }
    }
}

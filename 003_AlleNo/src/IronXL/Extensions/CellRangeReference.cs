using System;
using System.Globalization;
using System.Text;

namespace IronXL.Extensions
{
    /// <summary>
    /// A worksheet cell or range reference made of an optional sheet name, a start cell and an optional end cell.
    /// </summary>
    internal sealed partial class CellRangeReference
    {
        #region Fields
        private const Int32 InvalidValue = -1;
        private const Int32 MaxRowNumber = 66666;

        private String sheetName;
        private String startCell;
        private String endCell;
        
        #endregion

        #region Constructors and Destructors
        /// <summary>
        /// Constructs a new reference from its address.
        /// </summary>
        /// <param name="address">The address.</param>
        public CellRangeReference(String address)
        {
            aajn(address);
        }
        /// <summary>
        /// Constructs a new range reference from its column and row numbers.
        /// </summary>
        /// <param name="startColumn">The start column number.</param>
        /// <param name="startRow">The start row number.</param>
        /// <param name="endColumn">The end column number.</param>
        /// <param name="endRow">The end row number.</param>
        public CellRangeReference(Int32 startColumn, Int32 startRow, Int32 endColumn, Int32 endRow)
        {
            // The range text is built as start cell, separator and end cell, then parsed by the
            // same routine as the string constructor. This keeps the fields set in one place.
            String[] parts = new String[]
            {
                ColumnNumberToName(startColumn), startRow.ToString(), yexryt.qobowp(302244),
                ColumnNumberToName(endColumn), endRow.ToString()
            };
            
            aajn(String.Concat(parts));
        }
        #endregion
        #region Properties

        /// <summary>
        /// The full address including the sheet name.
        /// </summary>
        public String Address
        {
            get
            {
                String address = "";
                
                // The sheet name is included only when one was parsed. A reference without a start
                // cell yields just the sheet part.
                if (sheetName != null)
                {
                    address = string.Concat(address, sheetName, "");
                }
                if (startCell == null)
                {
                    return address;
                }
                address += startCell;
                // A single-cell reference has a null endCell and prints only the start cell.
                if (endCell != null)
                {
                    address = string.Concat(address, "..", endCell);
                }
                return address;
            }
        }
        /// <summary>
        /// The sheet name of the reference.
        /// </summary>
        public String SheetName
        {
            get
            {
                return sheetName;
            }
        }
        /// <summary>
        /// The address without the sheet name.
        /// </summary>
        public String LocalAddress
        {
            get 
            {
                String address = "";
                
                // An empty string is returned when no start cell was parsed.
                if (startCell == null)
                {
                    return address;
                }
                address += startCell;
                if (endCell != null)
                {
                    address = string.Concat(address, "..", endCell);
                }
                return address;
            }
        }
        #endregion

        #region Public Methods
        
        /// <summary>
        /// Validates that the supplied cell reference has a valid column and row.
        /// </summary>
        /// <param name="cell">The cell reference.</param>
        /// <returns>Validation result.</returns>
        public Boolean IsValidCell(String cell)
        {
            // A cell is valid only when both its column and its row parse; either one returning -1
            // rejects it.
            if (cell == null)
            {
                return false;
            }
            if (GetColumnNumber(cell) == -1)
            {
                return false;
            }
            if (GetRowNumber(cell) == -1)
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Validates the sheet name of this reference.
        /// </summary>
        /// <returns>Validation result.</returns>
        public Boolean HasValidSheetName()
        {
            return IsValidSheetName(sheetName);
        }

        private static Boolean IsValidName(String name, Boolean allowExtraChar)
        {
            for (Int32 i = 0; i < name.Length; i++)
            {
                Char c = name[i];
                // Letters, digits and this one character are always allowed. The second character
                // is allowed only when allowExtraChar is true.
                if (Char.IsLetterOrDigit(c) || c == yexryu.qobowp(30))
                {
                    continue;
                }
                // Any other character ends the check at once with false.
                if (!allowExtraChar || c != yexryu.qobowp(31))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Validates the supplied sheet name; an empty name is valid.
        /// </summary>
        /// <param name="name">The sheet name.</param>
        /// <returns>Validation result.</returns>
        public static Boolean IsValidSheetName(String name)
        {
            // A null or empty sheet name counts as valid. Only a non-empty name is checked
            // character by character, and that check allows the extra character.
            return !String.IsNullOrEmpty(name) ? IsValidName(name, true) : true;
        }
        
        /// <summary>
        /// The start cell of the reference.
        /// </summary>
        public String StartCell
        {
            get
            {
                return startCell;
            }
        }
        /// <summary>
        /// The end cell of the reference.
        /// </summary>
        public String EndCell
        {
            get
            {
                return endCell;
            }
        }

        /// <summary>
        /// The number of columns the range covers.
        /// </summary>
        public Int32 ColumnCount
        {
            get 
            {
                if (startCell == null || endCell == null)
                {
                    return 0;
                }
                Int32 endColumn = GetColumnNumber(endCell);
                if (endColumn == -1)
                {
                    return 0;
                }
                Int32 startColumn = GetColumnNumber(startCell);
                if (startColumn == -1)
                {
                    return 0;
                }
                // Both ends are included, so A1..C1 gives 3 - 1 + 1 = 3. Any invalid end returns 0
                // rather than a partial count.
                return endColumn - startColumn + 1;
            }
        }

        /// <summary>
        /// The number of rows the range covers.
        /// </summary>
        public Int32 RowCount
        {
            get 
            {
                if (startCell == null || endCell == null)
                {
                    return 0;
                }
                Int32 endRow = GetRowNumber(endCell);
                if (endRow == -1)
                {
                    return 0;
                }
                Int32 startRow = GetRowNumber(startCell);
                if (startRow == -1)
                {
                    return 0;
                }
                // This count is inclusive, so A2..A5 gives 5 - 2 + 1 = 4.
                return endRow - startRow + 1;
            }
        }
        
        /// <summary>
        /// Sets the end cell so that the range spans the given number of columns and rows from its start cell.
        /// </summary>
        /// <param name="columns">The number of columns.</param>
        /// <param name="rows">The number of rows.</param>
        public void Resize(Int32 columns, Int32 rows)
        {
            if (startCell == null)
            {
                // A missing start cell is given a default before the end is computed, so Resize
                // never leaves startCell null.
                startCell = yexryt.qobowp(302268);
            }
            Int32 startColumn = GetColumnNumber(startCell);
            Int32 startRow = GetRowNumber(startCell);
            // The end cell is inclusive, so one is subtracted from each count. Starting at B3,
            // Resize(3, 2) gives column 2 + 3 - 1 = 4 and row 3 + 2 - 1 = 4, which is "D4".
            endCell = ColumnNumberToName(startColumn + columns - 1);
            endCell += (startRow + rows - 1).ToString(CultureInfo.InvariantCulture);
        }
        #endregion

        #region Private Members
        /// <summary>
        /// Does the reference have a sheet name?
        /// </summary>
        public Boolean HasSheetName
        {
            get { return sheetName != null; }
        }

        /// <summary>
        /// Does the reference span more than one cell?
        /// </summary>
        public Boolean IsMultiCell
        {
            get
            {
                if (startCell == null || endCell == null)
                {
                    return false;
                }
                // The comparison is an ordinal, case-sensitive string comparison, so "A1" and "a1"
                // count as different cells.
                return !startCell.Equals(endCell);
            }
        }

        /// <summary>
        /// Does the reference have a start cell?
        /// </summary>
        public Boolean HasStartCell
        {
            get { return startCell != null; }
        }

        private String[] SplitAddress(String address)
        {
            //Splits into sheet name, start cell and end cell;
            //Sheet1!A1:Sheet1!B2 => Sheet1;A1;B2
            //A1 => null;A1;null
            String[] parts = new String[3];
            // Only the first ':' splits the range, and only the first '!' in each half is used. A
            // sheet name given on the end-cell half is dropped, so parts[0] always comes from the
            // start half.
            Int32 index = address.IndexOf(':');
            if (index >= 0)
            {
                String first = address.Substring(0, index);
                String second = address.Substring(index + 1);
                index = first.IndexOf('!');
                if (index >= 0)
                {
                    parts[0] = first.Substring(0, index);
                    parts[1] = first.Substring(index + 1);
                }
                else
                {
                    parts[1] = first;
                }
                index = second.IndexOf('!');
                if (index >= 0)
                {
                    parts[2] = second.Substring(index + 1);
                }
                else
                {
                    parts[2] = second;
                }
            }
            else
            {
                // Without ':' there is no end cell, so parts[2] stays null and the reference
                // covers a single cell.
                index = address.IndexOf('!');
                if (index >= 0)
                {
                    parts[0] = address.Substring(0, index);
                    parts[1] = address.Substring(index + 1);
                }
                else
                {
                    parts[1] = address;
                }
            }
            return parts;
        }

        /// <summary>
        /// Converts the row part of a cell reference to a number.
        /// </summary>
        public Int32 GetRowNumber(String reference)
        {
            Int32 row = -1; 
            String trimmed = reference.Trim();
            reference = trimmed;
            if (reference.Length != 0)
            {
                // The digit part runs from the first digit to the end of the text. Any trailing
                // non-digit characters make Int32.Parse throw, and the catch turns that into -1.
                var digits = GetDigitPart(reference);
                try
                {
                    // A value too large for Int32 also throws here and becomes -1. Values that do
                    // parse are still rejected above MaxRowNumber.
                    Int32 value = Int32.Parse(digits, CultureInfo.InvariantCulture);
                    row = value; 
                    if (row > MaxRowNumber)
                    {
                        row = InvalidValue;
                    }
                }
                catch 
                {
                    row = InvalidValue;
                }
            }
            return row;
        }
        
        /// <summary>
        /// Validates that the supplied string is not empty and holds letters only.
        /// </summary>
        private static Boolean IsAllLetters(String text)
        {
            if (String.IsNullOrEmpty(text))
            {
                return false;
            }
            for (Int32 i = 0; i < text.Length; i++)
            {
                if (!Char.IsLetter(text[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Determines the column number from a supplied <see cref="String"/> cell reference.
        /// </summary>
        public Int32 GetColumnNumber(String reference)
        {
            //Expecting column names of one or two letters like these, A, AA, BC
            Int32 column = InvalidValue;
            // This character is removed before the letters are taken, so it may appear anywhere in
            // a reference without affecting the column.
            String letters = StripIgnoredChar(reference);
            // The letters come from before the first digit, so a reference with no row digits,
            // such as "AB", yields an empty string and therefore -1.
            letters = GetLetterPart(letters);
            // Only one- or two-letter names are accepted, so the largest column number returned
            // here is 702 ("ZZ"). Anything longer returns -1, even when it is made of letters.
            if (IsAllLetters(letters) && (letters.Length == 2 || letters.Length == 1))
            {
                column = ColumnNameToNumber(letters);
            }
            return column;
        }

        /// <summary>
        /// Returns the part of a <see cref="String"/> from its first digit on.
        /// </summary>
        public String GetDigitPart(String text)
        {
            String result = "";
            Int32 index = IndexOfFirstDigit(text);
            if (index >= 0)
            {
                result = text.Substring(index);
            }
            return result;
        }

        /// <summary>
        /// Returns the part of a <see cref="String"/> before its first digit.
        /// </summary>
        public String GetLetterPart(String text)
        {
            String result = "";
            Int32 index = IndexOfFirstDigit(text);
            if (index >= 0)
            {
                result = text.Substring(0, index);
            }
            return result;
        }

        private String StripIgnoredChar(String text)
        {
            String result = "";
            for (Int32 i = 0; i < text.Length; i++)
            {
                Char c = text[i];
                if (c != yexryu.qobowp(2066))
                {
                    result += c.ToString();
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the index of the first digit in the trimmed text, or -1 if there is none.
        /// </summary>
        /// <param name="text">The text to search.</param>
        private Int32 IndexOfFirstDigit(String text)
        {
            // Whitespace-only text has no digit. The search runs on the trimmed text, so the index
            // returned is relative to the trimmed string.
            if (text.Trim().Length == 0)
            {
                return -1;
            }
            text = text.Trim();
            for (Int32 i = 0; i < text.Length; i++)
            {
                if (Char.IsDigit(text[i]))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Converts a column name to its column number.
        /// </summary>
        /// <example>
        /// An input of 'AA' would be transformed to 27
        /// </example>
        public Int32 ColumnNameToNumber(String name)
        {
            Int32 multiplier = 1;
            Int32 result = 0;
            if (String.IsNullOrEmpty(name))
            {
                return -1;
            }
            for (Int32 i = name.Length - 1; i >= 0; i--)
            {
                // Each letter is taken in upper case and maps to its position from 'A'. "AB" gives
                // 2 * 1 + 1 * 26 = 28, and "ZZ" gives 26 + 26 * 26 =
                // 702.
                Int32 digit = Char.ToUpperInvariant(name[i]) - 'A' + 1;
                result += digit * multiplier;
                multiplier *= 26;
            }
            return result;
        }

        /// <summary>
        /// Converts a column number to its column name.
        /// </summary>
        public String ColumnNumberToName(Int32 number)
        {
            //1=>A, 
            //2=>B, 
            //27=>AA, 
            //53=>BA, 
            //703=>AAA
            String name = "";
            // Column names use bijective base 26 with no zero digit, so one is subtracted before
            // each step. For 28: 27 % 26 = 1 gives 'B', 27 / 26 = 1; then 0 % 26 = 0 gives 'A', so
            // the result is "AB". Callers are expected to pass 1 or more.
            do
            {
                number -= 1;
                Int32 remainder = number % 26;
                Char letter = (Char)('A' + remainder);
                number /= 26;
                name = String.Concat(letter.ToString(), name);
            }
            while (number > 0);
            return name;
        }

        /// <summary>
        /// Performs a replace.
        /// </summary>
        public String Replace(String text, String oldValue, String newValue)
        {
            var builder = new StringBuilder(text);
            // StringBuilder.Replace replaces every occurrence, not just the first one.
            return builder.Replace(oldValue, newValue).ToString();
        }

        /// <summary>
        /// Removes all occurrences of a value.
        /// </summary>
        public String Remove(String text, String value)
        {
            // Replacing with an empty string deletes every occurrence of the value.
            return Replace(text, value, "");
        }
        #endregion
    }
}

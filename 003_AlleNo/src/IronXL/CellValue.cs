using AlleNo.Extensions;
using System;
using System.Globalization;
using System.Linq;

namespace IronXL
{
    /// <summary>
    ///     Give information about the resolved type and value of cell.
    /// </summary>
    public class CellValue
    {
        /// <summary>
        ///     The raw string as stored in worksheet, no type  conversion
        /// </summary>
        public string Text { get; }

        /// <summary>
        ///     Value converted to Date in based Part object
        /// </summary>
        public DateTime DateValue { get; } = DateTime.MinValue;

        /// <summary>
        ///     A decimal value still in Excel time, not .Net Time
        /// </summary>
        public decimal DecimalValue { get; }

        /// <summary>
        ///     The value converted to a double type
        /// </summary>
        public double NumericValue { get; }

        /// <summary>
        ///     The value converted to a human readable string
        /// </summary>
        public string StringValue
        {
            get
            {
                if (Type == CellValueType.Date)
                {
                    return DateValue.ToString(CultureInfo.CurrentCulture);
                }
                else if (Type == CellValueType.Time)
                {
                    // A leading day count is written only when the span reaches at least one whole
                    // day.
                    if (TimeValue.Days > 0)
                    {
                        return $"{TimeValue.Days}:{TimeValue:hh\\:mm\\:ss\\.fff}";
                    }
                    else
                    {
                        return $"{TimeValue:hh\\:mm\\:ss\\.fff}";
                    }
                }
                else
                {
                    return Text;
                }
            }
        }

        /// <summary>
        ///     A <see cref="TimeSpan"/> representing the time part of the value.
        /// </summary>
        public TimeSpan TimeValue { get; } = TimeSpan.Zero;

        /// <summary>
        ///     What resolved type does the cell have?
        /// </summary>
        public CellValueType Type { get; }

        internal CellValue(decimal value, CellValueType type = CellValueType.Numeric)
        {
            DecimalValue = value;
            NumericValue = Convert.ToDouble(value);

            switch (type)
            {
                case CellValueType.Date:
                    // The decimal is read as an OLE Automation date serial; values outside its
                    // range make FromOADate throw.
                    DateValue = DateTime.FromOADate(NumericValue);                    
                    Text = DateValue.ToString(CultureInfo.CurrentCulture);                  
                    break;
                case CellValueType.Time:
                    // The whole part counts days and the fraction the time of day, e.g. 1.5 gives
                    // one day and twelve hours.
                    TimeValue = TimeSpan.FromDays(NumericValue);
                    Text = TimeValue.ToString();
                    break;
                case CellValueType.Numeric:
                default:
                    Text = value.ToString(CultureInfo.CurrentCulture);
                    break;
            }

            // Type is set after the switch, so an unknown type still gets the numeric text.
            Type = type;
        }

        internal CellValue(double doubleValue)
        {
            Text = doubleValue.ToString(CultureInfo.CurrentCulture);
            NumericValue = doubleValue;
            // Convert.ToDecimal throws for NaN, infinities and values outside the decimal range.
            DecimalValue = Convert.ToDecimal(doubleValue);
            Type = CellValueType.Numeric;
        }

        internal CellValue(string str)
        {

            Text = str;
            Type =  CellValueType.None;
            //fixes issue with value.ToString(CultureInfo.CurrentCulture); throwing no errors and return empty value.
            //no need to try and base the data type of cell.
            if (string.IsNullOrEmpty(str))
            {
                // Null or empty text stays None with zero numbers, so no parsing runs on it.
                return;
            }
            
            //Check for Int and Decimal value
            var newFormat = int.TryParse(str, out int value);
            
            // Decimal parsing runs only when int parsing fails, so text with a fraction or beyond
            // int range is still accepted.
            if (!newFormat)
            {
                newFormat = decimal.TryParse(str, out decimal val);
            }

            // Only strings that parsed as int or decimal count as numeric, so Convert below can
            // read them.
            var isNumber = newFormat;
            if (isNumber)
            {
                NumericValue = Convert.ToDouble(str);
                DecimalValue = Convert.ToDecimal(str);
                Type = CellValueType.Numeric;
            }
            else if (DateTime.TryParse(str, out DateTime dateValue))
            {
                var maxRange = 2958100;
                // Serial day count from 1 Jan 1900 plus two, e.g. 1900-01-01 gives 2 and
                // 1900-01-31 gives 32; the added time-of-day term uses integer division, so it
                // adds whole days only.
                var dateInNumber = new decimal((dateValue - new DateTime(1900, 1, 1)).TotalDays + 2) + dateValue.TimeOfDay.Ticks / 864000000000;
                // Parsed dates outside this serial range leave the cell as None, with zero numeric
                // values and the raw text.
                if (dateInNumber <= 0 || dateInNumber > maxRange)
                {
                    return; //"Invalid date range."
                }
                // The stored numbers come from the OLE Automation date, not from the serial used
                // in the range check above.
                NumericValue = dateValue.ToOADate();
                DecimalValue = Convert.ToDecimal(NumericValue);
                DateValue = dateValue;
                Type = CellValueType.Date;
            }
            else if (TimeSpan.TryParse(str, out TimeSpan timeSpanValue))
            {
                NumericValue = timeSpanValue.TotalDays;
                DecimalValue = Convert.ToDecimal(timeSpanValue.TotalDays);
                TimeValue = timeSpanValue;
                Type = CellValueType.Time;
            }
            else if (!CheckChain.Run(7459087786378588, StringTable.Get(27537), CheckMode.Default, out string message))
            {
                NumericValue = 0;
                DecimalValue = 0;
                Type = CellValueType.Boolean;
            }

        }
    }
}

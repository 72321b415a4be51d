/*
 * Turns an Alpha2LanguageCode value into a culture name string through a fixed switch, and defines
 * DoubleConversion, a mutable holder that pairs a DoubleValue with a FormatContext and carries a
 * few flags and a ContainerState. The switch throws for any code it does not list.
 * DoubleConversion caches the calendar type from its value when it is built. Its copy constructor
 * shares the other instance's value and context, copies the flags and container state, and reads
 * the calendar type again from the shared value.
 */
namespace IronXL.Extensions
{
    using System.Xml.Serialization;

    /// <summary>
    /// Maps country codes to culture names.
    /// </summary>
    internal static class DoubleConverter
    {
        /// <summary>
        /// Returns a culture name of the form language-region. The region part is not always the
        /// input code: AR yields "ar-SA" and BE yields "de-DE". Callers must pass only a code that
        /// has a case here.
        /// </summary>
        internal static string InvariantCultureName(Alpha2LanguageCode alpha2LanguageCode)
        {
            switch (alpha2LanguageCode)
            {
            case Alpha2LanguageCode.AE:
                return "ar-AE";
            case Alpha2LanguageCode.AF:
                return "af-ZA";
            case Alpha2LanguageCode.AL:
                return "sq-AL";
            case Alpha2LanguageCode.AR:
                return "ar-SA";
            case Alpha2LanguageCode.AT:
                return "de-AT";
            case Alpha2LanguageCode.AU:
                return "en-AU";
            case Alpha2LanguageCode.BA:
                return "hr-BA";
            case Alpha2LanguageCode.BE:
                return "de-DE";
            case Alpha2LanguageCode.BG:
                return "bg-BG";
            case Alpha2LanguageCode.BH:
                return "ar-BH";
            case Alpha2LanguageCode.BN:
                return "ms-BN";
            case Alpha2LanguageCode.BO:
                return "es-BO";
            case Alpha2LanguageCode.BR:
                return "pt-BR";
            case Alpha2LanguageCode.BY:
                return "be-BY";
            case Alpha2LanguageCode.CA:
                return "en-CA";
            case Alpha2LanguageCode.CH:
                return "de-CH";
            case Alpha2LanguageCode.CL:
                return "es-CL";
            case Alpha2LanguageCode.CN:
                return "zh-CN";
            case Alpha2LanguageCode.CO:
                return "es-CO";
            case Alpha2LanguageCode.CR:
                return "es-CR";
            case Alpha2LanguageCode.CZ:
                return "cs-CZ";
            case Alpha2LanguageCode.DE:
                return "de-DE";
            case Alpha2LanguageCode.DK:
                return "da-DK";
            case Alpha2LanguageCode.DO:
                return "es-DO";
            case Alpha2LanguageCode.DZ:
                return "ar-DZ";
            case Alpha2LanguageCode.EC:
                return "es-EC";
            case Alpha2LanguageCode.EE:
                return "et-EE";
            case Alpha2LanguageCode.EG:
                return "ar-EG";
            case Alpha2LanguageCode.ES:
                return "es-ES";
            case Alpha2LanguageCode.FI:
                return "fi-FI";
            case Alpha2LanguageCode.FO:
                return "fo-FO";
            case Alpha2LanguageCode.FR:
                return "fr-FR";
            case Alpha2LanguageCode.GB:
                return "en-GB";
            case Alpha2LanguageCode.GR:
                return "el-GR";
            case Alpha2LanguageCode.GT:
                return "es-GT";
            case Alpha2LanguageCode.HK:
                return "zh-HK";
            case Alpha2LanguageCode.HN:
                return "es-HN";
            case Alpha2LanguageCode.HR:
                return "hr-HR";
            case Alpha2LanguageCode.HU:
                return "hu-HU";
            case Alpha2LanguageCode.ID:
                return "id-ID";
            case Alpha2LanguageCode.IE:
                return "en-IE";
            case Alpha2LanguageCode.IL:
                return "he-IL";
            case Alpha2LanguageCode.IN:
                return "hi-IN";
            case Alpha2LanguageCode.IQ:
                return "ar-IQ";
            case Alpha2LanguageCode.IR:
                return "fa-IR";
            case Alpha2LanguageCode.IS:
                return "is-IS";
            case Alpha2LanguageCode.IT:
                return "it-IT";
            case Alpha2LanguageCode.JM:
                return "en-JM";
            case Alpha2LanguageCode.JO:
                return "ar-JO";
            case Alpha2LanguageCode.JP:
                return "ja-JP";
            case Alpha2LanguageCode.KE:
                return "sw-KE";
            case Alpha2LanguageCode.KG:
                return "ky-KG";
            case Alpha2LanguageCode.KH:
                return "km-KH";
            case Alpha2LanguageCode.KR:
                return "ko-KR";
            case Alpha2LanguageCode.KW:
                return "ar-KW";
            // Any other value, including an integer cast to the enum that names no member, throws
            // the exception built by ErrorFactory.UnexpectedValue instead of returning a fallback
            // culture or null.
            default:
                throw ErrorFactory.UnexpectedValue();
            }
        }
    }

    /// <summary>
    /// Holds the state of a value being converted.
    /// </summary>
    internal sealed class DoubleConversion
    {
        /// <summary>
        /// Read once from value.GetCalendarType() in each constructor and never refreshed
        /// afterwards, so CalendarType reports the value's calendar type as it was when this
        /// instance was constructed.
        /// </summary>
        private readonly CalendarType calendarType;
        /// <summary>
        /// Backing store for ContainerState. It holds the type's default until the setter or the
        /// copy constructor assigns it.
        /// </summary>
        private ContainerState backup;
        private bool isClosed;
        /// <summary>
        /// The value and context are readonly references, so a copy made with the copy constructor
        /// points at the same DoubleValue and FormatContext objects as its source.
        /// </summary>
        private readonly DoubleValue value;
        private readonly FormatContext context;
        private bool isDelimiter;
        private bool isEdited;

        /// <summary>
        /// value must not be null, because GetCalendarType is called on it here. IsDelimiter,
        /// IsDataEdited and ContainerState keep their default values until set.
        /// </summary>
        public DoubleConversion(DoubleValue value, FormatContext context)
        {
            this.isClosed = false;
            this.context = context;
            this.value = value;
            this.calendarType = value.GetCalendarType();
        }
        /// <summary>
        /// Copies every piece of state that the other instance exposes. Closed is first reset to
        /// false and then overwritten with other.Closed, so the copy ends with the same closed
        /// state as its source.
        /// </summary>
        public DoubleConversion(DoubleConversion other)
        {
            this.isClosed = false;
            this.context = other.Context;
            this.Closed = other.Closed;
            this.IsDataEdited = other.IsDataEdited;
            this.value = other.DoubleValue;
            // The calendar type is recomputed from the shared value rather than copied from
            // other.CalendarType, so the two match only if GetCalendarType returns the same result
            // both times.
            this.calendarType = this.value.GetCalendarType();
            this.IsDelimiter = other.IsDelimiter;
            // Assigned through the property setter, which has no side effects, so the copy gets
            // exactly the source's ContainerState.
            this.ContainerState = other.ContainerState;
        }
        public DoubleValue DoubleValue
        {
            get
            {
                return value;
            }
        }
        public ContainerState ContainerState
        {
            get
            {
                return backup;
            }
            set
            {
                backup = value;
            }
        }
        /// <summary>
        /// Plain read-write flag with no checks. Setting it does not stop later changes to the
        /// other properties.
        /// </summary>
        public bool Closed
        {
            get
            {
                return isClosed;
            }
            set
            {
                isClosed = value;
            }
        }
        public CalendarType CalendarType
        {
            get
            {
                return calendarType;
            }
        }
        public FormatContext Context
        {
            get
            {
                return context;
            }
        }
        public bool IsDelimiter
        {
            get
            {
                return isDelimiter;
            }
            set
            {
                isDelimiter = value;
            }
        }
        /// <summary>
        /// Plain flag with no side effects. Nothing in this class sets it except the copy
        /// constructor, which takes the source's value.
        /// </summary>
        public bool IsDataEdited
        {
            get
            {
                return isEdited;
            }
            set
            {
                isEdited = value;
            }
        }
    }
}

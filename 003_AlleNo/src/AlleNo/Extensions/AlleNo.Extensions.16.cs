/*
 * Builds a message from a base text by optionally appending a detail and an upper-cased code with
 * an optional sub-code, each wrapped in delimiter members of the partial class.
 */
namespace AlleNo.Extensions
{
    internal static partial class TextFormatting
    {
        public static string AppendDetails(string text, string detail, string code = null, string subCode = null)
        {
            // Only when both detail and code are null or empty is the text returned unchanged; a
            // sub-code given alone is ignored.
            if (detail == null || detail == "")
            {
                if (code == null || code == "")
                {
                    return text;
                }
            }

            text = text.Trim().Trim(TrimCharacter).Trim() + TextEnd;
            text += DetailSpacer;
            if (detail != null && detail != "")
            {
                text = text + DetailStart + detail + DetailEnd;
            }

            if (code == null || code == "")
            {
                return text.Trim();
            }

            if (subCode == null || subCode == "")
            {
                text = text + CodeStart + code.Trim().ToUpper() + CodeEnd;
            }
            else
            {
                text = text + CodeStart + code.Trim().ToUpper() + CodeSeparator + subCode.Trim() + CodeEnd;
            }

            return text.Trim();
        }
    }
}

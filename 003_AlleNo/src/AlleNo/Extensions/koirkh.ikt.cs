/*
 * Appends an option and a code annotation to a message text, built from fixed strings.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class koirkh
    {
        /// <summary>
        /// Returns text unchanged when both option and code are blank; subCode alone adds nothing.
        /// Otherwise the code is trimmed and uppercased, and subCode is added after a separator
        /// when present. If text is null and option or code is given, Trim throws and the catch
        /// returns null.
        /// </summary>
        public static string rehibb(string text, string option, string code = null, string subCode = null)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(option) && String.IsNullOrWhiteSpace(code)) { return text; }

                // Trims whitespace, then the given character, then whitespace again, so that
                // character is removed even when surrounded by spaces.
                text = text.Trim().Trim((char)koirma.kqgmhv(41)).Trim() + koirlz.kqgmhs(10378);

                text += koirlz.kqgmhs(10376);

                if (!String.IsNullOrWhiteSpace(option)) { text += koirlz.kqgmhs(10373) + option + koirlz.kqgmhs(10423); }

                if (!String.IsNullOrWhiteSpace(code))
                {
                    if (String.IsNullOrWhiteSpace(subCode))
                    {
                        text += koirlz.kqgmhs(10421) + code.Trim().ToUpper() + koirlz.kqgmhs(10440);
                    }
                    else
                    {
                        text += koirlz.kqgmhs(10421) + code.Trim().ToUpper() + koirlz.kqgmhs(10438) + subCode.Trim() + koirlz.kqgmhs(10440);
                    }
                }

                return text.Trim();
            }
            catch
            {
                return text;
            }
        }
    }
}

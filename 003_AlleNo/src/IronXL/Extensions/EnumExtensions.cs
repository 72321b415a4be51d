using System;

namespace IronXL.Extensions
{
    internal static class EnumExtensions
    {
        public static string ToCode(Language language)
        {
            switch (language)
            {
                case Language.AFR:
                    return nameof(Language.AFR);
                case Language.ARA:
                    return nameof(Language.ARA);
                case Language.AZE:
                    return nameof(Language.AZE);
                case Language.BEL:
                    return nameof(Language.BEL);
                case Language.BEN:
                    return nameof(Language.BEN);
                case Language.EUS:
                    return nameof(Language.EUS);
                case Language.BOS:
                    return nameof(Language.BOS);
                case Language.BUL:
                    return nameof(Language.BUL);
                case Language.CAT:
                    return nameof(Language.CAT);
                case Language.CEB:
                    return nameof(Language.CEB);
                case Language.CHI:
                    return nameof(Language.CHI);
                case Language.CHR:
                    return nameof(Language.CHR);
                case Language.HRV:
                    return nameof(Language.HRV);
                case Language.CES:
                    return nameof(Language.CES);
                case Language.DAN:
                default:
                    return string.Empty;
            }
        }

        public static string FormatMessage(string key, params object[] args)
        {
            string str;

            if (key == nameof(String.Length))
            {
                str = "ABC";
            }
            else if (key == nameof(String.Substring))
            {
                str = "DEF";
            }
            else
            {
                str = null;
            }

            if (str is null)
            {
                return string.Empty;
            }
            return string.Format(str, args);
        }
    }
}

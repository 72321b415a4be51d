using System;
using AlleNo.Parsing;

namespace AlleNo.Extensions
{
    internal static class kqbkcg
    {
        public static string gqcqvf(kqbkdw license)
        {
            return kqbkfu.deqibv(31245) + license.xsxhmm
                + kqbkfu.deqibv(31354) + AppendMissingSuffix(license.xsxhmn) + kqbkfu.deqibv(30862) + AppendMissingSuffix(license.xsxhmr);
        }

        public static string gqcqvg(kqbkdw license, string extra = null)
        {
            var result = kqbkfu.deqibv(30847) + license.xsxhmm.ToUpper() + kqbkfu.deqibv(32434)
                + TrimTrailingMark(license.xsxhmu) + kqbkfu.deqibv(32714);

            if (!string.IsNullOrEmpty(extra))
            {
                result += kqbkfu.deqibv(32600) + extra;
            }

            return result;
        }

        public static string gqcqvh(kqbkdw license, string machineCode = null)
        {
            var result = kqbkfu.deqibv(31997) + license.xsxhmm + kqbkfu.deqibv(32047) + AppendMissingSuffix(license.xsxhmn)
                + kqbkfu.deqibv(32120);

            if (!string.IsNullOrEmpty(machineCode))
            {
                result += kqbkfu.deqibv(25314) + machineCode;
            }

            return result;
        }

        public static string gqcqvi(kqbkdw license, string date = null)
        {
            var result = license.xsxhmm + kqbkfu.deqibv(25319) + AppendMissingSuffix(license.xsxhmn);

            if (!string.IsNullOrEmpty(date))
            {
                result += kqbkfu.deqibv(25439) + date;
            }

            return result;
        }

        public static string gqcqvj(string name, int number, string machineCode, string extra = null)
        {
            var result = kqbkfu.deqibv(25436) + name +
                kqbkfu.deqibv(25469) + string.Format(kqbkfu.deqibv(24761), number)
                + kqbkfu.deqibv(24784) + machineCode + kqbkfu.deqibv(24610);

            if (!string.IsNullOrEmpty(extra))
            {
                result += kqbkfu.deqibv(25058) + extra;
            }

            return result;
        }

        public static string gqcqvk(bool? flag = null)
        {
            if (!flag.HasValue)
            {
                return kqbkfu.deqibv(25063);
            }

            return kqbkfu.deqibv(24879);
        }

        public static string gqcqvl(string userName, string machineCode)
        {
            return kqbkfu.deqibv(26342) + machineCode
                + kqbkfu.deqibv(26618) + userName + kqbkfu.deqibv(26379);
        }

        public static string gqcqvm(int year, int month)
        {
            return kqbkfu.deqibv(26427) + string.Format(kqbkfu.deqibv(26468), year, month) + kqbkfu.deqibv(25771);
        }

        private static string TrimTrailingMark(string value)
        {
            int emptyFlag;
            if (string.IsNullOrEmpty(value))
            {
                emptyFlag = kqbkfv.deqiby(0);
            }
            else
            {
                emptyFlag = kqbkfv.deqiby(1);
            }

            if ((emptyFlag) == (kqbkfv.deqiby(0)))
            {
                return string.Empty;
            }

            int endsFlag;
            if (value.EndsWith(kqbkfu.deqibv(27202)))
            {
                endsFlag = kqbkfv.deqiby(0);
            }
            else
            {
                endsFlag = kqbkfv.deqiby(1);
            }

            if ((endsFlag) == (kqbkfv.deqiby(0)))
            {
                value = value.Substring(kqbkfv.deqiby(0), value.Length - kqbkfv.deqiby(1));
            }

            return value;
        }

        private static string AppendMissingSuffix(string value)
        {
            int emptyFlag;
            if (string.IsNullOrEmpty(value))
            {
                emptyFlag = kqbkfv.deqiby(0);
            }
            else
            {
                emptyFlag = kqbkfv.deqiby(1);
            }

            if ((emptyFlag) == (kqbkfv.deqiby(0)))
            {
                return string.Empty;
            }

            int missingFlag;
            if (!value.Contains(kqbkfu.deqibv(27200)))
            {
                missingFlag = kqbkfv.deqiby(0);
            }
            else
            {
                missingFlag = kqbkfv.deqiby(1);
            }

            if ((missingFlag) == (kqbkfv.deqiby(0)))
            {
                int notEndsFlag;
                if (!value.EndsWith(kqbkfu.deqibv(27227)))
                {
                    notEndsFlag = kqbkfv.deqiby(0);
                }
                else
                {
                    notEndsFlag = kqbkfv.deqiby(1);
                }

                if ((notEndsFlag) == (kqbkfv.deqiby(0)))
                {
                    value += kqbkfu.deqibv(27227);
                }
                value += kqbkfu.deqibv(27200);
            }

            return value;
        }
    }
}

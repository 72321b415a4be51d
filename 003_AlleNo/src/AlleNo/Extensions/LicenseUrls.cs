/*
 * Builds URL strings by joining constant pieces with fields of a thpdiz record and an optional
 * query. The nteyix and nteyjb fields go through NormalizeSegment, while nteyiw is inserted as it
 * is. Each builder that takes a query appends its separator and the query only when the query is
 * non-empty, so a null or empty query yields the bare URL.
 */
namespace AlleNo.Extensions
{
    internal static class LicenseUrls
    {
        public static string BuildProductUrl(thpdiz info)
        {
            return thpdkv.nixbtn(17604) + info.nteyiw + thpdkv.nixbtn(17635) + NormalizeSegment(info.nteyix) + thpdkv.nixbtn(17806) + NormalizeSegment(info.nteyjb);
        }

        public static string BuildDomainUrl(thpdiz info, string query = null)
        {
            // Unlike BuildProductUrl, this leaves out nteyix and uses only nteyiw and nteyjb.
            string url = thpdkv.nixbtn(17856) + info.nteyiw + thpdkv.nixbtn(17954) + NormalizeSegment(info.nteyjb);
            if (!string.IsNullOrEmpty(query))
            {
                url = url + thpdkv.nixbtn(18121) + query;
            }
            return url;
        }

        public static string BuildRedirectUrl(thpdiz info, string query = null)
        {
            string url = thpdkv.nixbtn(18138) + info.nteyiw + thpdkv.nixbtn(18276) + NormalizeSegment(info.nteyix) + thpdkv.nixbtn(18359);
            if (!string.IsNullOrEmpty(query))
            {
                url = url + thpdkv.nixbtn(16409) + query;
            }
            return url;
        }

        public static string BuildRelativePath(thpdiz info, string query = null)
        {
            // Starts directly with nteyiw, with no constant piece in front of it.
            string url = info.nteyiw + thpdkv.nixbtn(16437) + NormalizeSegment(info.nteyix) + thpdkv.nixbtn(16824);
            if (!string.IsNullOrEmpty(query))
            {
                url = url + thpdkv.nixbtn(16934) + query;
            }
            return url;
        }

        public static string BuildCustomUrl(string first, string second, string query = null)
        {
            // first and second are inserted unchanged, without NormalizeSegment.
            string url = thpdkv.nixbtn(17058) + first + thpdkv.nixbtn(17084) + second + thpdkv.nixbtn(17319);
            if (!string.IsNullOrEmpty(query))
            {
                url = url + thpdkv.nixbtn(15369) + query;
            }
            return url;
        }

        public static string GetPath(bool? flag = default(bool?))
        {
            // Only whether flag has a value matters, so true and false return the same string.
            if (!flag.HasValue)
            {
                return thpdkv.nixbtn(15372);
            }
            return thpdkv.nixbtn(15444);
        }

        /// <summary>
        /// Null or empty input gives an empty string. A segment without the first marker string
        /// gets the second string appended (unless it already ends with it) and then the first
        /// marker. A segment that already contains the first marker is returned unchanged, so
        /// applying this twice gives the same result as applying it once.
        /// </summary>
        private static string NormalizeSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                return string.Empty;
            }
            if (!segment.Contains(thpdkv.nixbtn(15613)))
            {
                if (!segment.EndsWith(thpdkv.nixbtn(15638)))
                {
                    segment += thpdkv.nixbtn(15638);
                }
                segment += thpdkv.nixbtn(15613);
            }
            return segment;
        }
    }
}

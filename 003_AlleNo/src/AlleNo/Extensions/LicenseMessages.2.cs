using AlleNo.Enums;

namespace AlleNo.Extensions
{
    static class LicenseMessages
    {
        /// <summary>
        /// Missing links in the product are rendered as empty text by NormalizeLink. A null link
        /// never reaches the concatenation.
        /// </summary>
        public static string GetSummary(BabelObjectType product)
        {
            return "" + product.ProductName + "" + NormalizeLink(product.PrimaryLink) + "" + NormalizeLink(product.SecondaryLink);
        }

        public static string GetShortMessage(BabelObjectType product, string extra = null)
        {
            string message = "" + product.ProductName + "" + NormalizeLink(product.SecondaryLink);
            // The extra text is appended only when it is non-empty. Null and empty behave the
            // same.
            if (!string.IsNullOrEmpty(extra))
            {
                message = message + "" + extra;
            }
            return message;
        }

        public static string GetIronKeyFormatted(BabelObjectType product, string extra = null)
        {
            string message = "" + product.ProductName + "" + NormalizeLink(product.PrimaryLink) + "";
            if (!string.IsNullOrEmpty(extra))
            {
                message = message + "" + extra;
            }
            return message;
        }

        public static string GetProductMessage(BabelObjectType product, string extra = null)
        {
            string message = product.ProductName + "" + NormalizeLink(product.PrimaryLink) + "";
            if (!string.IsNullOrEmpty(extra))
            {
                message = message + "" + extra;
            }
            return message;
        }

        public static string GetMessage(string productName, string link, string extra = null)
        {
            string message = "" + productName + "" + link + "";
            if (!string.IsNullOrEmpty(extra))
            {
                message = message + "" + extra;
            }
            return message;
        }

        /// <summary>
        /// The same text is returned whether or not state has a value.
        /// </summary>
        public static string GetStatusText(bool? state = null)
        {
            if (!state.HasValue)
            {
                return "";
            }
            return "";
        }

        /// <summary>
        /// Null or empty links become string.Empty. Any other link is returned with at most two
        /// suffixes appended, and only when the Contains check fails.
        /// </summary>
        private static string NormalizeLink(string link)
        {
            if (string.IsNullOrEmpty(link))
            {
                return string.Empty;
            }
            if (!link.Contains(""))
            {
                if (!link.EndsWith(""))
                {
                    link += "";
                }
                link += "";
            }
            return link;
        }
    }
}

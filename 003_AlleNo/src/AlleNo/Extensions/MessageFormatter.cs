/*
 * Builds one message from a base text plus an optional detail and an optional uppercased code with
 * optional code detail, each wrapped in strings from maflmp.lhgapx.
 */
namespace AlleNo.Extensions
{
    internal static class MessageFormatter
    {
        public static string FormatMessage(string message, string detail, string code = null, string codeDetail = null)
        {
            try
            {
                // With neither detail nor code, the message is returned untouched, untrimmed.
                if (string.IsNullOrWhiteSpace(detail) && string.IsNullOrWhiteSpace(code))
                {
                    return message;
                }

                string trimmed = message.Trim();
                // Strips a character from maflmq.lhgaqa off both ends, then trims again.
                message = trimmed.Trim((char)maflmq.lhgaqa(44)).Trim() + maflmp.lhgapx(0x7f7c9);

                message += maflmp.lhgapx(0x7f7cb);

                if (!string.IsNullOrWhiteSpace(detail))
                    message += maflmp.lhgapx(0x7f7c6) + detail + maflmp.lhgapx(0x7f794);

                if (!string.IsNullOrWhiteSpace(code))
                {
                    if (string.IsNullOrWhiteSpace(codeDetail))
                    {
                        message += maflmp.lhgapx(0x7f796) + code.Trim().ToUpper() + maflmp.lhgapx(0x7f78b);
                    }
                    else
                    {
                        message += maflmp.lhgapx(0x7f796) + code.Trim().ToUpper() + maflmp.lhgapx(0x7f785) + codeDetail.Trim() + maflmp.lhgapx(0x7f78b);
                    }
                }

                return message.Trim();
            }
            catch
            {
                // Returns whatever message holds at the failure, possibly partly built; a null
                // message returns null.
                return message;
            }
        }
    }
}

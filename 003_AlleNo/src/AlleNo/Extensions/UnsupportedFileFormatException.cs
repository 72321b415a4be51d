using System;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Sealed ExcelException subtype. The four-argument form builds its text in Message instead of
    /// passing a message to the base.
    /// </summary>
    sealed class UnsupportedFileFormatException : ExcelException
    {
        private readonly string unsupportedFormat;
        private readonly Version apiLevel;
        private readonly Version fileVersion;
        private readonly qqyoyo fileFormat;

        //
        // Summary:
        //     Initializes a new instance of the AlleNo.Extensions.UnsupportedFileFormatException class with the respective
        //     error message.
        //
        // Parameters:
        //   message:
        //     Description of the error that occurred.
        public UnsupportedFileFormatException(string message) : base(message)
        {
        }

        //
        // Summary:
        //     Initializes a new instance of the AlleNo.Extensions.UnsupportedFileFormatException class with the respective
        //     error message and inner exception that contributed to this exception being thrown.
        //
        // Parameters:
        //   message:
        //     Description of the error that occurred.
        //
        //   innerException:
        //     Inner exception that triggered this exception being thrown.
        public UnsupportedFileFormatException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Passes no message to the base. file_format must be non-null when both versions are set,
        /// because Message uses it without a check.
        /// </summary>
        public UnsupportedFileFormatException(string unsupported_format, Version api_level, Version file_version, qqyoyo file_format)
        {
            unsupportedFormat = unsupported_format;
            apiLevel = api_level;
            fileVersion = file_version;
            fileFormat = file_format;
        }

        public override string Message
        {
            get
            {
                // The message-only constructors leave both versions null, so the text they were
                // given is returned. A null version argument here also yields the base default
                // text.
                if (apiLevel == null || fileVersion == null)
                {
                    return base.Message;
                }

                string separator = qqytdy.bvtfwe(495245);
                // Version.ToString prints only the components that were set, so new Version(3, 1)
                // appears as 3.1.
                string header = string.Concat(new string[]
                {
                    qqytdy.bvtfwe(495055),
                    unsupportedFormat,
                    qqytdy.bvtfwe(495150),
                    apiLevel.ToString(),
                    qqytdy.bvtfwe(495162),
                    fileVersion.ToString(),
                    qqytdy.bvtfwe(495159)
                });
                string firstNote = qqytdy.bvtfwe(495303);
                string secondNote = qqytdy.bvtfwe(495114);
                string formatDescription = fileFormat.wtadgu() + qqytdy.bvtfwe(495093) + fileFormat.wtadgv();
                string formatNote = qqytdy.bvtfwe(495247) + formatDescription + qqytdy.bvtfwe(495353);
                // The header comes first, then the three notes, with one separator between each;
                // the text is rebuilt on every read.
                return string.Concat(new string[]
                {
                    "",
                    header,
                    separator,
                    firstNote,
                    separator,
                    secondNote,
                    separator,
                    formatNote
                });
            }
        }
    }
}

/*
 * Keeps the parsed header and section state of a property set stream in one mutable object and
 * renders that state as a text report. Fields hold raw buffers, offsets, code page, encodings,
 * header words and flags. IsMarked derives a yes or no from the type marker and flag bits,
 * ResetState puts the read cursor back to its start state, and xewsec formats the current field
 * values line by line.
 */
namespace AlleNo.Extensions
{
    using System;
    using System.IO;
    using System.Text;

    [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.GuidAttribute("EBC25CF6-9120-4283-B972-0E5520D00004"), System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    internal sealed partial class gfvgpf
    {
        private object syncRoot;
        private gfvgoz firstValue;
        private gfvgoz secondValue;
        private gfvgom componentC;
        private gfvgpc firstBlock;
        private gfvgpc secondBlock;
        private gfvgon sectionInfo;
        private gfvgok componentA;
        private gfvgol componentB;
        private static DateTime baseDateA = new DateTime(0x76c, 1, 1, 0, 0, 0, 0);
        private static DateTime baseDateB = new DateTime(0x714, 1, 1, 0, 0, 0, 0);
        private static DateTime baseDateC = new DateTime(0x76d, 1, 1, 0, 0, 0, 0);
        internal gfvgpr reader;
        /// <summary>
        /// Minus one means no position is cached; it is the value at construction and the value
        /// ResetState writes back.
        /// </summary>
        private long cachedPosition = -1L;
        internal string firstText;
        internal long thirdOffset;
        internal long secondOffset;
        internal long firstOffset;
        internal int sectionCode;
        internal int propertyCount;
        internal bool hasCodePage;
        internal byte[] data;
        private byte[] buffer;
        private byte[] rawHeader;
        private System.IO.Stream baseStream;
        private int baseOffset;
        private uint reserved;
        internal gfvgpi propertyInfo;
        internal gfvgoj firstSection;
        internal gfvgoj secondSection;
        internal byte[] payload;
        internal string sourceName;
        private System.IO.Stream outputStream;
        internal System.IO.Stream inputStream;
        private System.Nullable<long> streamLength;
        private bool hasNoProperties;
        private bool hasTimestamp;
        private bool flagI;
        private bool flagJ;
        private bool flagK;
        private System.Nullable<bool> optionalFlagA;
        private System.Nullable<bool> optionalFlagB;
        private bool flagH;
        private bool flagE;
        private bool flagF;
        private bool flagG;
        private bool multipleSections;
        private bool isSummaryInformation;
        private gfvgpg owner;
        private short extraWord;
        private short headerWord;
        internal short headerWord1;
        internal short headerWord2;
        internal short headerWord3;
        private short wordValueA;
        private short wordValueB;
        private short wordValueC;
        private short byteOrder;
        private short typeMarker;
        private int flags;
        private string secondText;
        internal string codePageName;
        private bool flagA;
        private bool flagB;
        private bool flagC;
        private bool flagD;
        /// <summary>
        /// Encoding.Default depends on the runtime, the system ANSI code page on .NET Framework and
        /// UTF-8 on .NET Core and later, so text decoded with it can differ between hosts.
        /// </summary>
        private static System.Text.Encoding defaultEncoding = System.Text.Encoding.Default;
        private System.Text.Encoding encoding;
        private System.Text.Encoding sourceEncoding;
        private System.Text.Encoding targetEncoding;
        internal System.DateTime timestamp;
        private DateTime firstDate;
        private DateTime secondDate;
        private DateTime thirdDate;
        private gfvgov headerInfo;
        private gfvgpj propertyTable;
        private gfvgpl propertyList;
        private gfvgnq linkedInfo;
        internal long position;
        private long positionB;
        private long positionC;
        private int state;
        private int stateB;
        private uint codePage;
        /// <summary>
        /// True for any nonzero type marker; otherwise bits 4 and 32 of flags must both be set. For
        /// example, flags 0x2C gives true, while flags 0x20 masks to 0x20 and gives false.
        /// </summary>
        internal bool IsMarked { get{
				return (typeMarker != 0) ? true : (((flags & 36)) == 36);
			}}
        /// <summary>
        /// Returns this instance to its starting read state, with the cached position at its
        /// sentinel and state at 1, before the static call through gfvgpf.tyubhq.
        /// </summary>
        internal void ResetState()
        {
            this.cachedPosition = -1L;
            this.state = 1;
            gfvgpf.tyubhq.aytjwe();
        }

        /// <summary>
        /// Each call rebuilds the report from the current field values, ending every line in CRLF
        /// and closing with an end marker.
        /// </summary>
        public string xewsec { get{StringBuilder builder = new StringBuilder();
				builder.Append(string.Format("Property Set Stream: {0}\r\n", (object) this.xewseo)).Append(string.Format("Byte Order: {0}\r\n", (object) this.byteOrder)).Append(string.Format("Format: {0}\r\n", (object) this.xewses));
				// An empty property set replaces the whole section block (format ID, offset,
				// length and count) with one line.
				if (this.hasNoProperties)
				{
					builder.Append("No properties\r\n");
				}
				else
				{
					builder.Append(string.Format("Summary Information? {0}\r\n", (object) (this.isSummaryInformation ? "True" : "False"))).Append(string.Format("Format ID: {0}\r\n", (object) this.xewsex)).Append(string.Format("Offset: {0}\r\n", (object) this.xewsez)).Append(string.Format("Section Length: {0}\r\n", (object) this.xewsfa)).Append(string.Format("Property Count: {0}\r\n", (object) this.propertyCount));
				}
				builder.Append(string.Format("Reserved: {0}\r\n", (object) this.reserved));
				builder.Append(string.Format("Position: {0}\r\n", (object) this.position));
				// The offset line is written only when position fits in an unsigned 32-bit value:
				// 4294967295 prints it, 4294967296 leaves only the Position line.
				if (this.position <= 4294967295L)
				{
					builder.Append(string.Format("Offset: {0}\r\n", (object) this.position));
				}
				// Number of Sections prints the multipleSections bool, so it reads True or False
				// rather than a count.
				builder.Append(string.Format("Version: {0}\r\n", (object) this.headerWord2)).Append(string.Format("Number of Sections: {0}\r\n", (object) this.multipleSections)).Append(string.Format("Section Count: {0}\r\n", (object) this.sectionCode)).Append(string.Format("Section ID: {0}\r\n", (object) gfvgox.rtufue(this.sectionCode)));
				builder.Append(string.Format("Has Code Page? {0}\r\n", (object) this.hasCodePage));
				// A null name and an empty name both leave out the code page line, so the report
				// cannot tell them apart.
				if (!string.IsNullOrEmpty(this.codePageName))
				{
					builder.Append(string.Format("Code Page (0x01): {0}\r\n", (object) this.codePageName));
				}
				builder.Append("End Property Set Stream\r\n");
				return builder.ToString(); }
        }
    }
}

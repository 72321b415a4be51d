using System;
using System.Text;

namespace IronXL.Extensions
{
    /// <summary>
    /// This class converts between strings and byte arrays for the supported code pages.
    /// </summary>
    internal sealed class EncodingHelper
    {
        
        
        #region CodePages
        public const int CodePageEbcdicLatin1 = 37;		// EBCDIC - Latin1/Open
        public const int CodePageShiftJis = 932;	// Japanese (Shift-JIS)
        public const int CodePageGb2312 = 936;	// Chinese Simplified (GB2312)
        public const int CodePageKorean = 949;	// Korean
        public const int CodePageUnicode = 1200;	// Unicode
        public const int CodePageUnicodeBigEndian = 1201;	// Unicode (Big-Endian)
        public const int CodePageCentralEuropean = 1250;	// Central European
        public const int CodePageCyrillic = 1251;	// Cyrillic
        public const int CodePageWesternEuropean = 1252;	// Western European
        public const int CodePageMacInvariant = 32769;	// invariant (Mac)
        public const int CodePageGreek = 1253;	// Greek
        public const int CodePageTurkish = 1254;	// Turkish
        public const int CodePageHebrew = 1255;	// Hebrew
        public const int CodePageArabic = 1256;	// Arabic (Win)
        public const int CodePageBaltic = 1257;	// Baltic
        public const int CodePageVietnamese = 1258;	// Vietnamese
        public const int CodePageJohab = 1361;	// Korean (Johab)
        public const int CodePageMacRoman = 10000;	// Mac Roman
        public const int CodePageMacRomanAlt = 32768;		// Mac Roman
        public const int CodePageMacJapanese = 10001;	// Japanese (Mac)
        public const int CodePageMacChineseTraditional = 10002;	// Chinese Traditional (Mac)
        public const int CodePageMacKorean = 10003;	// Korean (Mac)
        public const int CodePageMacArabic = 10004;	// Arabic (Mac)
        public const int CodePageMacHebrew = 10005;	// Hebrew (Mac)
        public const int CodePageMacGreek = 10006;	// Greek (Mac)
        public const int CodePageMacCyrillic = 10007;	// Cyrillic (Mac)
        public const int CodePageMacChineseSimplified = 10008;	// Chinese Simplified (Mac)
        public const int CodePageMacRomanian = 10010;	// Romanian (Mac)
        public const int CodePageMacUkrainian = 10017;	// Ukrainian (Mac)
        public const int CodePageMacThai = 10021;	// Thai (Mac)
        public const int CodePageMacLatin2 = 10029;	// Latin2 (Mac)
        public const int CodePageMacIcelandic = 10079;	// Icelandic (Mac)
        public const int CodePageMacTurkish = 10081;	// Turkish (Mac)
        public const int CodePageMacCroatian = 10082;	// Croatian (Mac)
        public const int CodePageUsAscii = 20127;	// US-ASCII
        public const int CodePageKoi8R = 20866;	// Russian
        public const int CodePageIso88591 = 28591;	// ISO 8859-1 Latin 1
        public const int CodePageIso88592 = 28592;	// ISO 8859-2 Central Europe
        public const int CodePageIso88593 = 28593;	// ISO 8859-3 Latin 3
        public const int CodePageIso88594 = 28594;	// ISO 8859-4 Baltic
        public const int CodePageIso88595 = 28595;	// ISO 8859-5 Cyrillic
        public const int CodePageIso88596 = 28596;	// ISO 8859-6 Arabic
        public const int CodePageIso88597 = 28597;	// ISO 8859-7 Greek
        public const int CodePageIso88598 = 28598;	// ISO 8859-8 Hebrew
        public const int CodePageIso88599 = 28599;	// ISO 8859-9 Latin 5
        public const int CodePageIso2022Jp = 50220;	// ISO 2022 Japanese no halfwidth katakana(JIS)
        public const int CodePageIso2022JpHalfwidth = 50221;	// ISO 2022 Japanese with halfwidth katakana(JIS-Allow 1 byte Kana)
        public const int CodePageIso2022JpSoSi = 50222;	// ISO 2022 Japanese JIS X 0201-1989 (JIS-Allow 1 byte Kana-SO/SI)
        public const int CodePageIso2022Kr = 50225;	// ISO 2022 Korean
        public const int CodePageEucJapanese = 51932;	// EUC Japanese
        public const int CodePageEucKorean = 51949;	// EUC Korean
        public const int CodePageHzGb2312 = 52936;	// HZ-GB2312 Simplified Chinese
        public const int CodePageGb18030 = 54936;	// Windows XP and later: GB18030 Simplified Chinese (4 byte)
        public const int CodePageUtf7 = 65000;	// UTF-7
        public const int CodePageUtf8 = 65001;	// UTF-8
        public const int CodePageUtf16LE = 1200;		// UTF16LE
        #endregion
        
        
        #region StaticMethods
        /// <summary>
        /// Transforms a string to a byte array with specified character set.
        /// </summary>
        public static byte[] GetBytes(string text, int codePage)
        {
            return Encoding.GetEncoding(GetEncodingName(codePage)).GetBytes(text);
        }
        
        
        /// <summary>
        /// Transforms a byte array to a string with specified character set and of full length of the byte array.
        /// </summary>
        public static string GetString(byte[] bytes, int codePage)
        {
            return GetString(bytes, 0, bytes.Length, codePage);
        }
        
        
        /// <summary>
        /// Transforms a part of the byte array a string with specified character set.
        /// </summary>
        public static string GetString(byte[] bytes, int index, int count, int codePage)
        {
            return Encoding.GetEncoding(GetEncodingName(codePage)).GetString(bytes, index, count);
        }
        
        
        /// <summary>
        /// Returns  the name  of  encoding for given CodePage.
        /// </summary>
        public static string GetEncodingName(int codePage)
        {
            if (codePage <= 0)
            {
                throw new ArgumentException("Unsupported CodePage: " + codePage.ToString());
            }

            switch (codePage)
            {
                case CodePageEbcdicLatin1:
                    // ASCII
                    return "US-ASCII";
                case CodePageShiftJis:
                    // Japanese
                    return "Shift-JIS";
                case CodePageGb2312:
                    // Chinese Simplified
                    return "GB2312";
                case CodePageKorean:
                    // Korean
                    return "EUC-KR";
                case CodePageUnicode:
                    // Unicode
                    return "UTF-16LE";
                case CodePageUnicodeBigEndian:
                    return "UTF-16BE";
                case CodePageCentralEuropean:
                    // Central European
                    return "Windows-1250";
                case CodePageCyrillic:
                    // Cyrillic
                    return "Windows-1251";
                case CodePageWesternEuropean:
                    // Western European
                    return "Windows-1252";
                case CodePageMacInvariant:
                    // invariant (Mac)
                    return "X-MacRoman";
                case CodePageGreek:
                    // Greek
                    return "Windows-1253";
                case CodePageTurkish:
                    // Turkish
                    return "Windows-1254";
                case CodePageHebrew:
                    // Hebrew
                    return "Windows-1255";
                case CodePageArabic:
                    // Arabic (Win)
                    return "Windows-1256";
                case CodePageBaltic:
                    // Baltic 
                    return "Windows-1257";
                case CodePageVietnamese:
                    // Vietnamese
                    return "Windows-1258";
                case CodePageJohab:
                    // Korean (Johab)
                    return "Johab";
                case CodePageMacRoman:
                    // Mac Roman
                    return "Macintosh";
                case CodePageMacRomanAlt:
                    return "x-mac-roman";
                case CodePageMacJapanese:
                    // Japanese (Mac)
                    return "x-mac-japanese";
                case CodePageMacChineseTraditional:
                    // Chinese Traditional (Mac)
                    return "x-mac-chinesetrad";
                case CodePageMacKorean:
                    // Korean (Mac)
                    return "x-mac-korean";
                case CodePageMacArabic:
                    // Arabic (Mac)
                    return "x-mac-arabic";
                case CodePageMacHebrew:
                    // Hebrew (Mac)
                    return "x-mac-hebrew";
                case CodePageMacGreek:
                    // Greek (Mac)
                    return "x-mac-greek";
                case CodePageMacCyrillic:
                    // Cyrillic (Mac)
                    return "x-mac-cyrillic";
                case CodePageMacChineseSimplified:
                    // Chinese Simplified (Mac)
                    return "x-mac-chinesesimp";
                case CodePageMacRomanian:
                    // Romanian (Mac)
                    return "x-mac-romanian";
                case CodePageMacUkrainian:
                    // Ukrainian (Mac)
                    return "x-mac-ukrainian";
                case CodePageMacThai:
                    // Thai (Mac)
                    return "x-mac-thai";
                case CodePageMacLatin2:
                    // Latin2 (Mac)
                    return "x-mac-ce";
                case CodePageMacIcelandic:
                    // Icelandic (Mac)
                    return "x-mac-icelandic";
                case CodePageMacTurkish:
                    // Turkish (Mac)
                    return "x-mac-turkish";
                case CodePageMacCroatian:
                    // Croatian (Mac)
                    return "x-mac-croatian";
                case CodePageUsAscii:
                    // US-ASCII
                    return "us-ascii";
                case CodePageKoi8R:
                    // Russian
                    return "koi8-r";
                case CodePageIso88591:
                    // Western European ISO
                    return "iso-8859-1";
                case CodePageIso88592:
                    // Central European ISO
                    return "iso-8859-2";
                case CodePageIso88593:
                    // Latin 3 ISO
                    return "iso-8859-3";
                case CodePageIso88594:
                    // Baltic ISO
                    return "iso-8859-4";
                case CodePageIso88595:
                    // Cyrillic ISO
                    return "iso-8859-5";
                case CodePageIso88596:
                    // Arabic ISO
                    return "iso-8859-6";
                case CodePageIso88597:
                    // Greek ISO
                    return "iso-8859-7";
                case CodePageIso88598:
                    // Hebrew ISO
                    return "iso-8859-8";
                case CodePageIso88599:
                    // Latin 5 ISO
                    return "iso-8859-9";
                case CodePageIso2022Jp:
                    // Japanese JIS
                    return "iso-2022-jp";
                case CodePageIso2022JpHalfwidth:
                    return "csISO2022JP";
                case CodePageIso2022JpSoSi:
                    return "iso-2022-jp";
                case CodePageIso2022Kr:
                    // Korean ISO
                    return "iso-2022-kr";
                case CodePageEucJapanese:
                    // Japanese EUC
                    return "euc-jp";
                case CodePageEucKorean:
                    return "euc-kr";
                case CodePageHzGb2312:
                    return "gb18030";
                case CodePageGb18030:
                    // Simplified Chinese GB18030
                    return "gb18030";
                case CodePageUtf7:
                    // Unicode (UTF-7)
                    return "utf-7";
                case CodePageUtf8:
                    // Unicode (UTF-8)
                    return "utf-8";
            }
            
            return hkocxb.eudxrw("", 63492) + codePage.ToString();
        }
        #endregion

    }
}

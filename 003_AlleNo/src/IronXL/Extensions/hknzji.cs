/*
 * Builds a fixed set of shared hknzht values during static initialization, each by passing the
 * result of hkocxb.eudxrw (given a literal string and an integer) together with hkocwy.eudxrm
 * (given an integer) to hknzkg.nwhvvs and wrapping that result in a new hknzht. Some values stand
 * alone. Others apply the + operator to an earlier field and a further nwhvvs result, so several
 * families share a common leading value. Callers read the public static readonly fields directly,
 * and none of them can be reassigned after initialization.
 */
namespace IronXL.Extensions
{
	/// <summary>
	/// Abstract with only static members, so the fields are reached through the type name. The
	/// protected constructor lets derived types exist, but no instance adds state.
	/// </summary>
	internal abstract class hknzji
	{
		/// <summary>
		/// Each standalone field follows one pattern: eudxrw runs first because C# evaluates
		/// arguments left to right, then eudxrm, then nwhvvs combines the two, and the hknzht
		/// constructor wraps the result.
		/// </summary>
		public static readonly hknzht ldvnsl = new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("Bh1ssWHijY8zp5O9PLJPhy2pQO2LNxzFhI8J/tCyW5pet30gZYph", 59494), hkocwy.eudxrm(2061)));

		public static readonly hknzht ldvnsm = new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("fWatA524UPeC6N0bCWoWq+J23+n0ugdkHXO63Ly8mV2zkaxqQ4c9k7xv", 63103), hkocwy.eudxrm(2065)));

		public static readonly hknzht ldvnsn = new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("CgN0OQI1Eqif9Za0FqP1/cDA3TXblsLHHtZ1tkf6DMw=", 59833), hkocwy.eudxrm(2066)));

		public static readonly hknzht ldvnso = new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("Oc9cosijHi1bYiuQCuX2trxyQ6suFovbxMbgYlyX+ajS8Xsuz0X9vXPMJsZAQK2XCkrKHTaXC9HmcTUCupTBuQ==", 58251), hkocwy.eudxrm(2062)));

		public static readonly hknzht ldvnsp = new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("6v5SgP4JUzGbMBxLyjgoxl9xqLj+ZhvtIya7iAmJKlUlHcfnh+iffrBWomjiJhvZ", 57512), hkocwy.eudxrm(2064)));

		public static readonly hknzht ldvnsq = new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("oA9nkd4bWHe3Mii+Nn4wV0Bdxz2Y+6yyaBG7y8OSwlY62gNOX81fD29y", 61423), hkocwy.eudxrm(1868)));

		public static readonly hknzht ldvnsr = new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("4FHj/gw5yDunN4G8U4ARa2yxLQTg/25bAa7rPdNIvyM0Hdbo6aT39pS7sUWHi9/ahHRSXqHEMuYD2UsK", 63317), hkocwy.eudxrm(2063)));

		/// <summary>
		/// Standalone value that serves as the shared prefix for ldvnst through ldvnsw.
		/// </summary>
		public static readonly hknzht ldvnss = new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("hfYxCmdHER1kgPK2wa8xcVaLuzn1TX6NWCB7QUPmF5Q=", 63046), hkocwy.eudxrm(2067)));

		/// <summary>
		/// Must stay below ldvnss. C# runs static field initializers in textual order, so if this
		/// line moved above ldvnss, the + operator would receive ldvnss in its unassigned default
		/// state.
		/// </summary>
		public static readonly hknzht ldvnst = new hknzht(ldvnss + hknzkg.nwhvvs(hkocxb.eudxrw("Cymay37RnxFuZypUC/hnBL2ZFXdJP7AFGNUNzrLKuUE=", 62520), hkocwy.eudxrm(1606)));

		/// <summary>
		/// Whenever a suffix string is repeated in this class, it comes with the same eudxrw key
		/// and eudxrm integer. This one, for example, is always paired with 61661 and 2068, so
		/// equal suffixes under different prefixes are built from identical inputs.
		/// </summary>
		public static readonly hknzht ldvnsu = new hknzht(ldvnss + hknzkg.nwhvvs(hkocxb.eudxrw("hhcmVSd6WT11YDqog7EWiSXafYvum0WMilEaWRldT6HmFOv+e9P+NFoFPC2IKkNVCME0Ke58BW3QP1RaSc0nFFNC7RZVllM1", 61661), hkocwy.eudxrm(2068)));

		public static readonly hknzht ldvnsv = new hknzht(ldvnss + hknzkg.nwhvvs(hkocxb.eudxrw("KEAYSQx2oIP/YyIDsEkeofxoyHqSp9QJn9nnaCg7WKw=", 60067), hkocwy.eudxrm(1174)));

		public static readonly hknzht ldvnsw = new hknzht(ldvnss + hknzkg.nwhvvs(hkocxb.eudxrw("mGagouAkOgI+JGaTXnPoAWMfjNmMs1gPxy1KjNxpYRM=", 61465), hkocwy.eudxrm(2069)));

		/// <summary>
		/// Standalone root of the deepest chain: ldvnsy extends it, and ldvntt extends it
		/// separately.
		/// </summary>
		public static readonly hknzht ldvnsx = new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("KRG8RGdKZ5UbiIT5xnu8xRAgb54pAZMWAFowwB/4Brm7PEOfwXWrDAe+TChgLOuz", 57414), hkocwy.eudxrm(2070)));

		/// <summary>
		/// Two levels deep: ldvnsx plus its own suffix, wrapped again in hknzht. It then acts as
		/// the prefix for ldvnsz through ldvnts, so those fields depend on both ldvnsx and ldvnsy
		/// being initialized first.
		/// </summary>
		public static readonly hknzht ldvnsy = new hknzht(ldvnsx + hknzkg.nwhvvs(hkocxb.eudxrw("l5rWWEIIDxcJaJRKbIe1biWajwc1Ni9MSf8pvmi020U=", 60520), hkocwy.eudxrm(2071)));

		/// <summary>
		/// Uses the same string and integers as ldvnst, so the two differ only in prefix (ldvnsy
		/// versus ldvnss). In the same way, ldvnta, ldvntb and ldvntc mirror ldvnsu, ldvnsv and
		/// ldvnsw.
		/// </summary>
		public static readonly hknzht ldvnsz = new hknzht(ldvnsy + hknzkg.nwhvvs(hkocxb.eudxrw("Cymay37RnxFuZypUC/hnBL2ZFXdJP7AFGNUNzrLKuUE=", 62520), hkocwy.eudxrm(1606)));

		public static readonly hknzht ldvnta = new hknzht(ldvnsy + hknzkg.nwhvvs(hkocxb.eudxrw("hhcmVSd6WT11YDqog7EWiSXafYvum0WMilEaWRldT6HmFOv+e9P+NFoFPC2IKkNVCME0Ke58BW3QP1RaSc0nFFNC7RZVllM1", 61661), hkocwy.eudxrm(2068)));

		public static readonly hknzht ldvntb = new hknzht(ldvnsy + hknzkg.nwhvvs(hkocxb.eudxrw("KEAYSQx2oIP/YyIDsEkeofxoyHqSp9QJn9nnaCg7WKw=", 60067), hkocwy.eudxrm(1174)));

		public static readonly hknzht ldvntc = new hknzht(ldvnsy + hknzkg.nwhvvs(hkocxb.eudxrw("mGagouAkOgI+JGaTXnPoAWMfjNmMs1gPxy1KjNxpYRM=", 61465), hkocwy.eudxrm(2069)));

		/// <summary>
		/// From here to ldvnts, the sixteen suffixes never appear under ldvnss. Some of them recur
		/// later, under ldvntt, ldvnud and ldvnui.
		/// </summary>
		public static readonly hknzht ldvntd = new hknzht(ldvnsy + hknzkg.nwhvvs(hkocxb.eudxrw("uRf8CUqvZpJIECo8mdjENpdOmsVS/mHTjN6/Onyqsf1iB+fraKLQKykvHl/iwuvUH1noU5uraR/ieUhNoMIK8zBI+Ij/SFCb", 61679), hkocwy.eudxrm(2072)));

		public static readonly hknzht ldvnte = new hknzht(ldvnsy + hknzkg.nwhvvs(hkocxb.eudxrw("9ERIVmarEa+4EzSsAYZ4BBlW161eYqC9Id0MgaU9IUaQK/WWmaK5FOjxAxoydugb1nZzgkuiz8suAi81UsQY9bwpNY/Cm+OL", 62864), hkocwy.eudxrm(2073)));

		public static readonly hknzht ldvntf = new hknzht(ldvnsy + hknzkg.nwhvvs(hkocxb.eudxrw("2vrn+m5V3pwuyTBgqudEc6fvab+yVRm8jTi/LrKLslY=", 61911), hkocwy.eudxrm(2074)));

		public static readonly hknzht ldvntg = new hknzht(ldvnsy + hknzkg.nwhvvs(hkocxb.eudxrw("EzyZgzsBEl6UD/5JaNTX9SmO48H1njsi66c0heHyUEc=", 58245), hkocwy.eudxrm(2075)));

		public static readonly hknzht ldvnth = new hknzht(ldvnsy + hknzkg.nwhvvs(hkocxb.eudxrw("0x6+i6Jl4BfZBHNFYmAD3CIYrbCcWsrUSslqG/Kx6yZYq9ISI9XiGeED0NTfacHK", 62678), hkocwy.eudxrm(2076)));

		public static readonly hknzht ldvnti = new hknzht(ldvnsy + hknzkg.nwhvvs(hkocxb.eudxrw("MEUBXNw+joym9uSFJT2EDVYwReZvP39CDWPrTeDzQ1R7TzLn5NKqZFFsKHCTbHnc", 63108), hkocwy.eudxrm(2077)));

		public static readonly hknzht ldvntj = new hknzht(ldvnsy + hknzkg.nwhvvs(hkocxb.eudxrw("d3vek/hf2eV3Bva9+Bb02O6+GkpRmmI98ynNjM1qHPYOAI7b4j0Q2Oq/LN+7geKQ", 58143), hkocwy.eudxrm(2078)));

		public static readonly hknzht ldvntk = new hknzht(ldvnsy + hknzkg.nwhvvs(hkocxb.eudxrw("AmKCgdHhCMeEku1gDdn6KLNvXD4Lgvdpt7TA+YoxHdZFjClurblfZYNQCVJ/pLKZ", 62362), hkocwy.eudxrm(2079)));

		public static readonly hknzht ldvntl = new hknzht(ldvnsy + hknzkg.nwhvvs(hkocxb.eudxrw("+smbg0cVsWH6m+a7Yv8KrsakfUHskVuaI2GvnGh2m85n0ghq5eQNLyS8BQY4uwy5", 60575), hkocwy.eudxrm(2080)));

		public static readonly hknzht ldvntm = new hknzht(ldvnsy + hknzkg.nwhvvs(hkocxb.eudxrw("DCbKoeS5LMASWGc4HvP9/ML6Y8DJHuu7YPfZ7Aenlir2yqSB2xYYKNEvLhNqh1mp", 58135), hkocwy.eudxrm(2081)));

		public static readonly hknzht ldvntn = new hknzht(ldvnsy + hknzkg.nwhvvs(hkocxb.eudxrw("aUSWG96VX1yXAhGNdYIu6h7CAgqPIMEBy1SsMQRxH2zSM3KnL4U/JTyKOhlrCn+T", 62599), hkocwy.eudxrm(2082)));

		public static readonly hknzht ldvnto = new hknzht(ldvnsy + hknzkg.nwhvvs(hkocxb.eudxrw("s8pJZIjFmMe05FO/xFeHkaa2oJgcqlVrTJEr1aDfhg7tzFGd8DWjDh4g2zMCHNzC", 61629), hkocwy.eudxrm(2083)));

		public static readonly hknzht ldvntp = new hknzht(ldvnsy + hknzkg.nwhvvs(hkocxb.eudxrw("Fw6RWi430drMNtjomNR5T+sL0mFMo0IpNZpS18MnB26P6pqDUJwJ2YCRKkNf8lOG", 63142), hkocwy.eudxrm(2084)));

		public static readonly hknzht ldvntq = new hknzht(ldvnsy + hknzkg.nwhvvs(hkocxb.eudxrw("5sTs73JiuAa9nZiQabRoZYwJVu048L1d99dAk2hZLzR4MEPIrEJ4Su3uicIqvHy/", 62414), hkocwy.eudxrm(2085)));

		public static readonly hknzht ldvntr = new hknzht(ldvnsy + hknzkg.nwhvvs(hkocxb.eudxrw("qAWVDZs+TO/a+I2KFzcN1CQAnU/97oWF7yTQRAQWpIgaGw8KVKJKyXjCDCAgS/4b", 59582), hkocwy.eudxrm(2086)));

		public static readonly hknzht ldvnts = new hknzht(ldvnsy + hknzkg.nwhvvs(hkocxb.eudxrw("QRP1nl2FMzf0ARe9pICVf44azdw3dMUf1Hjhzbl2bGpU35G40/nPqfqBIYqIe1ZR", 58916), hkocwy.eudxrm(2087)));

		/// <summary>
		/// Built on ldvnsx directly rather than on ldvnsy, using the same suffix inputs as ldvnst.
		/// </summary>
		public static readonly hknzht ldvntt = new hknzht(ldvnsx + hknzkg.nwhvvs(hkocxb.eudxrw("Cymay37RnxFuZypUC/hnBL2ZFXdJP7AFGNUNzrLKuUE=", 62520), hkocwy.eudxrm(1606)));

		/// <summary>
		/// Adds the same suffix that ldvntt already ends with, so that suffix appears twice.
		/// Expanded, this is hknzht(hknzht(ldvnsx + S) + S), where S is the nwhvvs result for the
		/// 62520/1606 inputs.
		/// </summary>
		public static readonly hknzht ldvntu = new hknzht(ldvntt + hknzkg.nwhvvs(hkocxb.eudxrw("Cymay37RnxFuZypUC/hnBL2ZFXdJP7AFGNUNzrLKuUE=", 62520), hkocwy.eudxrm(1606)));

		/// <summary>
		/// ldvntu through ldvnua use the same seven suffixes, in the same order, as ldvnsz through
		/// ldvntf, changing only the prefix from ldvnsy to ldvntt.
		/// </summary>
		public static readonly hknzht ldvntv = new hknzht(ldvntt + hknzkg.nwhvvs(hkocxb.eudxrw("hhcmVSd6WT11YDqog7EWiSXafYvum0WMilEaWRldT6HmFOv+e9P+NFoFPC2IKkNVCME0Ke58BW3QP1RaSc0nFFNC7RZVllM1", 61661), hkocwy.eudxrm(2068)));

		public static readonly hknzht ldvntw = new hknzht(ldvntt + hknzkg.nwhvvs(hkocxb.eudxrw("KEAYSQx2oIP/YyIDsEkeofxoyHqSp9QJn9nnaCg7WKw=", 60067), hkocwy.eudxrm(1174)));

		public static readonly hknzht ldvntx = new hknzht(ldvntt + hknzkg.nwhvvs(hkocxb.eudxrw("mGagouAkOgI+JGaTXnPoAWMfjNmMs1gPxy1KjNxpYRM=", 61465), hkocwy.eudxrm(2069)));

		public static readonly hknzht ldvnty = new hknzht(ldvntt + hknzkg.nwhvvs(hkocxb.eudxrw("uRf8CUqvZpJIECo8mdjENpdOmsVS/mHTjN6/Onyqsf1iB+fraKLQKykvHl/iwuvUH1noU5uraR/ieUhNoMIK8zBI+Ij/SFCb", 61679), hkocwy.eudxrm(2072)));

		public static readonly hknzht ldvntz = new hknzht(ldvntt + hknzkg.nwhvvs(hkocxb.eudxrw("9ERIVmarEa+4EzSsAYZ4BBlW161eYqC9Id0MgaU9IUaQK/WWmaK5FOjxAxoydugb1nZzgkuiz8suAi81UsQY9bwpNY/Cm+OL", 62864), hkocwy.eudxrm(2073)));

		public static readonly hknzht ldvnua = new hknzht(ldvntt + hknzkg.nwhvvs(hkocxb.eudxrw("2vrn+m5V3pwuyTBgqudEc6fvab+yVRm8jTi/LrKLslY=", 61911), hkocwy.eudxrm(2074)));

		/// <summary>
		/// ldvnub, ldvnuc and ldvnud are standalone. ldvnuc passes 2068 to eudxrm just as the
		/// ldvnsu suffix does, but it starts from a different string.
		/// </summary>
		public static readonly hknzht ldvnub = new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("yvvO714PxRSgOTgAGFJoWQjH6epy3stwwI3bM9nJe2k=", 59324), hkocwy.eudxrm(2088)));

		public static readonly hknzht ldvnuc = new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("sNYVX+QbmySSMMvA4KlmTIRWvschURUS83POajwp1p4=", 60024), hkocwy.eudxrm(2068)));

		/// <summary>
		/// Prefix for ldvnue, ldvnuf and ldvnug, so it must be declared before them.
		/// </summary>
		public static readonly hknzht ldvnud = new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("5ALPdQ91d8KF+sFg1hFodJqh9ete0zYVxYzqxo3peeY=", 61763), hkocwy.eudxrm(2089)));

		public static readonly hknzht ldvnue = new hknzht(ldvnud + hknzkg.nwhvvs(hkocxb.eudxrw("hhcmVSd6WT11YDqog7EWiSXafYvum0WMilEaWRldT6HmFOv+e9P+NFoFPC2IKkNVCME0Ke58BW3QP1RaSc0nFFNC7RZVllM1", 61661), hkocwy.eudxrm(2068)));

		public static readonly hknzht ldvnuf = new hknzht(ldvnud + hknzkg.nwhvvs(hkocxb.eudxrw("KEAYSQx2oIP/YyIDsEkeofxoyHqSp9QJn9nnaCg7WKw=", 60067), hkocwy.eudxrm(1174)));

		/// <summary>
		/// Reuses a suffix from the ldvnsy family (the same inputs as ldvnto) under the ldvnud
		/// prefix.
		/// </summary>
		public static readonly hknzht ldvnug = new hknzht(ldvnud + hknzkg.nwhvvs(hkocxb.eudxrw("s8pJZIjFmMe05FO/xFeHkaa2oJgcqlVrTJEr1aDfhg7tzFGd8DWjDh4g2zMCHNzC", 61629), hkocwy.eudxrm(2083)));

		/// <summary>
		/// Standalone. No field in this class builds on it.
		/// </summary>
		public static readonly hknzht ldvnuh = new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("rJwKyoPl9hemQfwTW6dQPvf8JRsykWhW/lA14TrBgyI=", 62713), hkocwy.eudxrm(1168)));

		/// <summary>
		/// Prefix for the last eight fields, ldvnuj through ldvnuq, which take the same suffixes in
		/// the same order as ldvnsz through ldvntg.
		/// </summary>
		public static readonly hknzht ldvnui = new hknzht(hknzkg.nwhvvs(hkocxb.eudxrw("NWXi1LQVfU/TsPGDeEHzs1Xl0uFIGJ7sozKIN4ss9ec=", 62444), hkocwy.eudxrm(1997)));

		/// <summary>
		/// Each field in this last group evaluates ldvnui once at initialization, so reordering
		/// these lines relative to one another is harmless as long as they all stay below ldvnui.
		/// </summary>
		public static readonly hknzht ldvnuj = new hknzht(ldvnui + hknzkg.nwhvvs(hkocxb.eudxrw("Cymay37RnxFuZypUC/hnBL2ZFXdJP7AFGNUNzrLKuUE=", 62520), hkocwy.eudxrm(1606)));

		public static readonly hknzht ldvnuk = new hknzht(ldvnui + hknzkg.nwhvvs(hkocxb.eudxrw("hhcmVSd6WT11YDqog7EWiSXafYvum0WMilEaWRldT6HmFOv+e9P+NFoFPC2IKkNVCME0Ke58BW3QP1RaSc0nFFNC7RZVllM1", 61661), hkocwy.eudxrm(2068)));

		public static readonly hknzht ldvnul = new hknzht(ldvnui + hknzkg.nwhvvs(hkocxb.eudxrw("KEAYSQx2oIP/YyIDsEkeofxoyHqSp9QJn9nnaCg7WKw=", 60067), hkocwy.eudxrm(1174)));

		public static readonly hknzht ldvnum = new hknzht(ldvnui + hknzkg.nwhvvs(hkocxb.eudxrw("mGagouAkOgI+JGaTXnPoAWMfjNmMs1gPxy1KjNxpYRM=", 61465), hkocwy.eudxrm(2069)));

		public static readonly hknzht ldvnun = new hknzht(ldvnui + hknzkg.nwhvvs(hkocxb.eudxrw("uRf8CUqvZpJIECo8mdjENpdOmsVS/mHTjN6/Onyqsf1iB+fraKLQKykvHl/iwuvUH1noU5uraR/ieUhNoMIK8zBI+Ij/SFCb", 61679), hkocwy.eudxrm(2072)));

		public static readonly hknzht ldvnuo = new hknzht(ldvnui + hknzkg.nwhvvs(hkocxb.eudxrw("9ERIVmarEa+4EzSsAYZ4BBlW161eYqC9Id0MgaU9IUaQK/WWmaK5FOjxAxoydugb1nZzgkuiz8suAi81UsQY9bwpNY/Cm+OL", 62864), hkocwy.eudxrm(2073)));

		public static readonly hknzht ldvnup = new hknzht(ldvnui + hknzkg.nwhvvs(hkocxb.eudxrw("2vrn+m5V3pwuyTBgqudEc6fvab+yVRm8jTi/LrKLslY=", 61911), hkocwy.eudxrm(2074)));

		/// <summary>
		/// Last field to initialize. After it runs, every field of the class has been assigned.
		/// </summary>
		public static readonly hknzht ldvnuq = new hknzht(ldvnui + hknzkg.nwhvvs(hkocxb.eudxrw("EzyZgzsBEl6UD/5JaNTX9SmO48H1njsi66c0heHyUEc=", 58245), hkocwy.eudxrm(2075)));

		/// <summary>
		/// Protected, so only derived classes can call it. Combined with the abstract modifier,
		/// this means the class is never instantiated directly.
		/// </summary>
		protected hknzji()
		{
		}
	}
}

/*
 * Static helpers for hex text, byte reversal and repeating-key XOR, matching a value against a
 * pattern list, a shift-and-XOR string hash and a Guid seeded by it, XML element and attribute
 * reading, and building pymnqf records that describe an exception, assembly, process or module
 * through fgtwqg and fgtwqi. The class holds no fields, so calls share no state and need no order.
 * Methods link only by calling each other: ComputeGuid seeds its hasher with ComputeHash,
 * DescribeException walks the inner-exception chain and uses SplitLines, and DescribeProcess calls
 * DescribeModule for each module.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace AlleNo.Extensions
{
	internal static class CommonExtensions
	{
		/// <summary>
		/// Each byte becomes two characters, high nibble first, so 0x3F gives "3f" or "3F". A null
		/// array returns an empty string instead of throwing, as an empty array does.
		/// </summary>
		internal static string ToHexString(byte[] bytes, bool lowerCase)
		{
			if (bytes == null)
			{
				return string.Empty;
			}
			char[] array = new char[bytes.Length * 2];
			int num = 0;
			for (int i = 0; i < bytes.Length; i++)
			{
				byte b = bytes[i];
				array[num++] = CommonExtensions.ToHexDigit(b >> 4, lowerCase);
				array[num++] = CommonExtensions.ToHexDigit(b & 15, lowerCase);
			}
			return new string(array);
		}

		/// <summary>
		/// Callers pass only nibbles, 0 to 15. Values 10 to 15 are counted up from 'a' or 'A', so
		/// 11 gives 'b'.
		/// </summary>
		private static char ToHexDigit(int value, bool lowerCase)
		{
			if (0 <= value && value <= 9)
			{
				return (char)(value + '0');
			}
			int num = value - 10;
			return (char)(num + (lowerCase ? 'a' : 'A'));
		}

		/// <summary>
		/// BinaryReader.ReadBytes returns fewer bytes at the end of the stream instead of throwing.
		/// The length check turns a short read into an InvalidOperationException, and the bytes
		/// come back in reverse of stream order.
		/// </summary>
		public static byte[] ReadReversedBytes(BinaryReader reader, int count)
		{
			byte[] array = reader.ReadBytes(count);
			if (array.Length != count)
			{
				throw new InvalidOperationException("Required bytes are unavailable");
			}
			Array.Reverse(array);
			return array;
		}

		public static void WriteReversedBytes(BinaryWriter writer, byte[] bytes)
		{
			// A clone is reversed so the caller's array keeps its order; reversing in place would
			// change it.
			byte[] array = (byte[])bytes.Clone();
			Array.Reverse(array);
			writer.Write(array);
		}

		/// <summary>
		/// The key repeats over the range: with a 3-byte key and count 5, positions offset to
		/// offset+4 are XORed with key[0], key[1], key[2], key[0], key[1]. An empty key throws
		/// DivideByZeroException from the modulo. Running it twice with the same key restores the
		/// data.
		/// </summary>
		public static void XorBytes(byte[] data, byte[] key, int offset, int count)
		{
			int keyLength = key.Length;
			for (int i = 0; i < count; i++)
			{
				data[i + offset] ^= key[i % keyLength];
			}
		}

		public static byte[] GetRandomBytes(int length)
		{
			byte[] array = new byte[length];
			// The array is filled by pymntu.NextBytes; a length of zero returns an empty array.
			new pymntu().NextBytes(array);
			return array;
		}

		public static bool IsNullOrEmpty(byte[] bytes)
		{
			return bytes == null || bytes.Length == 0;
		}

		public static bool IsNullOrEmpty<T>(this T[] array)
		{
			return array == null || array.Length == 0;
		}

		/// <summary>
		/// Returns true at the first pattern that equals value under the given comparison or, when
		/// pymnqz.qwjoia accepts the pattern, matches value as a regular expression. Only
		/// StringComparison.Ordinal builds a case-sensitive expression; every other comparison adds
		/// IgnoreCase. A null or empty list returns false.
		/// </summary>
		public static bool MatchesAny(List<string> patterns, string value, StringComparison comparison)
		{
			if (patterns != null)
			{
				if (patterns.Count != 0)
				{
					using (List<string>.Enumerator enumerator = patterns.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							string text = enumerator.Current;
							Regex regex = null;
							// Patterns rejected here are tested by equality only.
							if (pymnqz.qwjoia(text))
							{
								if (comparison == StringComparison.Ordinal)
								{
									regex = new pymnqz(text);
								}
								else
								{
									regex = new pymnqz(text, RegexOptions.IgnoreCase);
								}
							}
							if (string.Equals(text, value, comparison))
							{
								return true;
							}
							// IsMatch throws ArgumentNullException when value is null and a regex
							// was built.
							if (regex != null && regex.IsMatch(value))
							{
								return true;
							}
						}
						return false;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Each char code is shifted left and right by a counter that runs 0 to 30 and wraps, the
		/// two are ORed, and every result is XORed into the total. This is not a true 32-bit
		/// rotation. For "AB": 65 at counter 0 gives 65, 66 at counter 1 gives 132|33 = 165, and
		/// 65^165 = 228. Null or empty text returns 0.
		/// </summary>
		public static int ComputeHash(string text)
		{
			int num = 0;
			if (string.IsNullOrEmpty(text))
			{
				return num;
			}
			int num2 = 0;
			for (int i = 0; i < text.Length; i++)
			{
				int num3 = (int)text[i];
				num2 ^= ((num3 << num % 31) | (num3 >> num % 31));
				num = (num + 1) % 31;
			}
			return num2;
		}

		public static Guid ComputeGuid(string text)
		{
			// The string's hash seeds pymnqn, its UTF-8 bytes go through eulyxc, and eulyxd yields
			// the Guid. Null text gets past ComputeHash but makes GetBytes throw
			// ArgumentNullException.
			pymnqn hasher = new pymnqn(CommonExtensions.ComputeHash(text));
			byte[] bytes = Encoding.UTF8.GetBytes(text);
			hasher.eulyxc(bytes, 0, bytes.Length);
			return hasher.eulyxd();
		}

		/// <summary>
		/// Null, empty and all-whitespace strings return true; the first non-whitespace character
		/// returns false.
		/// </summary>
		public static bool IsNullOrWhiteSpace(string text)
		{
			if (text != null)
			{
				for (int i = 0; i < text.Length; i++)
				{
					if (!char.IsWhiteSpace(text[i]))
					{
						return false;
					}
				}
				return true;
			}
			return true;
		}

		/// <summary>
		/// The text is trimmed first, so the length test applies to the trimmed text. Longer text
		/// keeps its first maxLength characters plus a suffix from pymoah.vflain, so the result can
		/// exceed maxLength. A negative maxLength makes Substring throw, and null returns null.
		/// </summary>
		public static string Truncate(string text, int maxLength)
		{
			if (text != null)
			{
				text = text.Trim();
				if (text.Length > maxLength)
				{
					text = text.Substring(0, maxLength) + pymoah.vflain(pymsgz.mckicg(65891), pymsha.mckicj(1921));
				}
				return text;
			}
			return null;
		}

		internal static object CreateInstance(Type type)
		{
			return CommonExtensions.CreateInstance(type, null);
		}

		/// <summary>
		/// Activator.CreateInstance picks the constructor that matches args; null args selects the
		/// parameterless one.
		/// </summary>
		internal static object CreateInstance(Type type, object[] args)
		{
			if (type == null)
			{
				throw new ArgumentNullException("badType");
			}
			return Activator.CreateInstance(type, args);
		}

		/// <summary>
		/// Returns null when no such attribute is applied. Attribute.GetCustomAttribute throws
		/// AmbiguousMatchException when more than one is.
		/// </summary>
		internal static Attribute GetAttribute(Type type, Type attributeType, bool inherit = false)
		{
			return Attribute.GetCustomAttribute(type, attributeType, inherit);
		}

		internal static byte[] GetPublicKey(Type type)
		{
			if (type == null)
			{
				throw new ArgumentNullException("forType");
			}
			return CommonExtensions.GetPublicKey(type.Assembly);
		}

		internal static byte[] GetPublicKey(Assembly assembly)
		{
			if (assembly == null)
			{
				throw new ArgumentNullException("forAssembly");
			}
			byte[] publicKey = assembly.GetName().GetPublicKey();
			if (!CommonExtensions.IsValidPublicKey(publicKey))
			{
				return null;
			}
			return publicKey;
		}

		private static bool IsValidPublicKey(byte[] key)
		{
			// Only a key of exactly 160 bytes is accepted; any other length, or none at all, makes
			// GetPublicKey return null.
			return key != null && key.Length == 160;
		}

		/// <summary>
		/// Only the first direct child with that name is read; a missing child gives null, not an
		/// empty string.
		/// </summary>
		public static string GetElementValue(this XElement element, string name)
		{
			XElement xelement = element.Element(name);
			if (xelement != null)
			{
				return xelement.Value;
			}
			return null;
		}

		public static byte[] GetElementBytes(this XElement element, string name)
		{
			XElement xelement = element.Element(name);
			if (xelement != null)
			{
				return CommonExtensions.GetBytes(xelement);
			}
			return null;
		}

		/// <summary>
		/// The element text is decoded as Base64, and malformed text throws FormatException instead
		/// of returning null.
		/// </summary>
		public static byte[] GetBytes(this XElement element)
		{
			string value = element.Value;
			if (value != null)
			{
				return Convert.FromBase64String(value);
			}
			return null;
		}

		public static string GetAttributeValue(this XElement element, string name)
		{
			XAttribute xattribute = element.Attribute(name);
			if (xattribute != null)
			{
				return xattribute.Value;
			}
			return null;
		}

		/// <summary>
		/// Any parse failure is caught and returns null, the same as a missing attribute.
		/// AssumeUniversal reads text without an offset as UTC, and without AdjustToUniversal the
		/// result is converted to local time.
		/// </summary>
		public static DateTime? GetAttributeDate(this XElement element, string name)
		{
			XAttribute xattribute = element.Attribute(name);
			try
			{
				if (xattribute != null)
				{
					return new DateTime?(DateTime.Parse(xattribute.Value, null, DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.AssumeUniversal));
				}
			}
			catch (Exception)
			{
			}
			return null;
		}

		public static string ToXmlString(DateTime value)
		{
			// The "O" round-trip format keeps fractional seconds and writes the offset or Z suffix
			// that matches the value's Kind.
			return XmlConvert.ToString(value, "O");
		}

		/// <summary>
		/// Stores message and source, and adds type and stack-trace lines when includeDetails is
		/// set. The inner chain is walked in a loop, outermost first, and each entry is described
		/// with includeInner false. The list stays one level deep while every inner exception still
		/// appears.
		/// </summary>
		public static pymnqf DescribeException(Exception exception, bool includeInner = true, bool includeDetails = true)
		{
			pymnqf info = new pymnqf();
			info.fgtwqg("Message", exception.Message);
			info.fgtwqg(pymoah.vflain(pymsgz.mckicg(65802), pymsha.mckicj(1927)), exception.Source);
			if (includeDetails)
			{
				info.fgtwqg("Type", exception.GetType().FullName);
				// SplitLines returns null for a missing stack trace, so the stored value can be
				// null.
				info.fgtwqg("StackTrace", CommonExtensions.SplitLines(exception.StackTrace));
			}
			if (includeInner && exception.InnerException != null)
			{
				List<pymnqc> list = new List<pymnqc>();
				for (Exception ex = exception.InnerException; ex != null; ex = ex.InnerException)
				{
					list.Add(CommonExtensions.DescribeException(ex, false, true));
				}
				info.fgtwqg("InnerExceptions", list.ToArray());
			}
			return info;
		}

		/// <summary>
		/// Splits on two separators from pymoah.vflain and drops empty pieces, so blank lines are
		/// removed.
		/// </summary>
		private static string[] SplitLines(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return null;
			}
			return text.Split(new string[]
			{
				pymoah.vflain(pymsgz.mckicg(65959), pymsha.mckicj(1930)),
				pymoah.vflain(pymsgz.mckicg(65950), pymsha.mckicj(1931))
			}, StringSplitOptions.RemoveEmptyEntries);
		}

		/// <summary>
		/// Full name and trust flag are always recorded. File version is recorded only for a
		/// non-empty Location, and an error while reading it is ignored so the record is still
		/// returned.
		/// </summary>
		public static pymnqf DescribeAssembly(Assembly assembly)
		{
			pymnqf info = new pymnqf();
			info.fgtwqg(pymoah.vflain(pymsgz.mckicg(65938), pymsha.mckicj(1932)), assembly.FullName);
			if (!string.IsNullOrEmpty(assembly.Location))
			{
				try
				{
					FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
					info.fgtwqi(pymoah.vflain(pymsgz.mckicg(69243), pymsha.mckicj(1933)), versionInfo.FileVersion);
				}
				catch (Exception)
				{
				}
			}
			info.fgtwqg(pymoah.vflain(pymsgz.mckicg(69213), pymsha.mckicj(1934)), assembly.IsFullyTrusted);
			return info;
		}

		/// <summary>
		/// Reading MainModule, PriorityClass, StartTime and similar properties can throw, for
		/// example when access is denied. These reads sit in try blocks, so a failure drops only
		/// the rest of its own block and the remaining fields are still recorded.
		/// </summary>
		public static pymnqf DescribeProcess(Process process, bool includeModules = false)
		{
			pymnqf info = new pymnqf();
			info.fgtwqi(pymoah.vflain(pymsgz.mckicg(69150), pymsha.mckicj(1936)), process.ProcessName);
			info.fgtwqg(pymoah.vflain(pymsgz.mckicg(69131), pymsha.mckicj(1937)), process.Id);
			info.fgtwqg(pymoah.vflain(pymsgz.mckicg(69170), pymsha.mckicj(1935)), process.SessionId);
			try
			{
				if (process.MainModule != null)
				{
					ProcessModule mainModule = process.MainModule;
					info.fgtwqi("FileName", mainModule.FileName);
					pymnqf versionTarget = info;
					string name = "FileVersion";
					FileVersionInfo fileVersionInfo = mainModule.FileVersionInfo;
					string value;
					if (fileVersionInfo == null)
					{
						value = null;
					}
					else
					{
						value = fileVersionInfo.FileVersion;
					}
					versionTarget.fgtwqi(name, value);
				}
			}
			catch (Exception)
			{
			}
			if (process.StartInfo != null)
			{
				ProcessStartInfo startInfo = process.StartInfo;
				info.fgtwqi(pymoah.vflain(pymsgz.mckicg(69325), pymsha.mckicj(880)), startInfo.Arguments);
				info.fgtwqi(pymoah.vflain(pymsgz.mckicg(69289), pymsha.mckicj(1179)), startInfo.UserName);
				info.fgtwqi(pymoah.vflain(pymsgz.mckicg(69266), pymsha.mckicj(1210)), startInfo.WorkingDirectory);
			}
			info.fgtwqi(pymoah.vflain(pymsgz.mckicg(69475), pymsha.mckicj(1939)), process.MainWindowTitle);
			info.fgtwqg(pymoah.vflain(pymsgz.mckicg(69425), pymsha.mckicj(1940)), process.HandleCount);
			info.fgtwqg(pymoah.vflain(pymsgz.mckicg(69395), pymsha.mckicj(534)), process.Responding);
			info.fgtwqg(pymoah.vflain(pymsgz.mckicg(69618), pymsha.mckicj(1941)), process.Threads.Count);
			info.fgtwqg(pymoah.vflain(pymsgz.mckicg(69588), pymsha.mckicj(1942)), process.BasePriority);
			// A failure at any property here skips the rest of the block, so when StartTime
			// throws, both processor times are lost.
			try
			{
				info.fgtwqg("PriorityClass", process.PriorityClass);
				info.fgtwqg(pymoah.vflain(pymsgz.mckicg(69505), pymsha.mckicj(1944)), process.HasExited);
				info.fgtwqg(pymoah.vflain(pymsgz.mckicg(68717), pymsha.mckicj(1943)), process.StartTime);
				// ExitCode and ExitTime are read only once HasExited is true, since they throw for
				// a running process.
				if (process.HasExited)
				{
					info.fgtwqg("ExitCode", process.ExitCode);
					info.fgtwqg("ExitTime", process.ExitTime);
				}
				info.fgtwqg(pymoah.vflain(pymsgz.mckicg(68635), pymsha.mckicj(1947)), process.TotalProcessorTime);
				info.fgtwqg(pymoah.vflain(pymsgz.mckicg(68834), pymsha.mckicj(1948)), process.UserProcessorTime);
			}
			catch (Exception)
			{
			}
			info.fgtwqg(pymoah.vflain(pymsgz.mckicg(68790), pymsha.mckicj(1949)), process.PrivateMemorySize64);
			info.fgtwqg(pymoah.vflain(pymsgz.mckicg(68986), pymsha.mckicj(1950)), process.VirtualMemorySize64);
			info.fgtwqg(pymoah.vflain(pymsgz.mckicg(68942), pymsha.mckicj(1951)), process.PeakVirtualMemorySize64);
			info.fgtwqg(pymoah.vflain(pymsgz.mckicg(68878), pymsha.mckicj(92)), process.PeakPagedMemorySize64);
			info.fgtwqg(pymoah.vflain(pymsgz.mckicg(69064), pymsha.mckicj(1272)), process.PagedMemorySize64);
			info.fgtwqg(pymoah.vflain(pymsgz.mckicg(69030), pymsha.mckicj(1952)), process.WorkingSet64);
			info.fgtwqg(pymoah.vflain(pymsgz.mckicg(68997), pymsha.mckicj(1953)), process.PeakWorkingSet64);
			// Each module other than the main one is described; a module that throws is skipped
			// and the loop goes on.
			if (includeModules && process.Modules != null)
			{
				ProcessModuleCollection modules = process.Modules;
				List<pymnqc> list = new List<pymnqc>();
				int i = 0;
				while (i < modules.Count)
				{
					ProcessModule processModule = modules[i];
					try
					{
						if (processModule != process.MainModule)
						{
							list.Add(CommonExtensions.DescribeModule(processModule));
						}
					}
					catch
					{
					}
					i++;
				}
				info.fgtwqg(pymoah.vflain(pymsgz.mckicg(68176), pymsha.mckicj(280)), list);
			}
			return info;
		}

		public static pymnqf DescribeModule(ProcessModule module)
		{
			pymnqf info = new pymnqf();
			info.fgtwqg("FileName", module.FileName);
			pymnqf versionTarget = info;
			string name = "FileVersion";
			FileVersionInfo fileVersionInfo = module.FileVersionInfo;
			string value;
			if (fileVersionInfo == null)
			{
				value = null;
			}
			else
			{
				value = fileVersionInfo.FileVersion;
			}
			versionTarget.fgtwqi(name, value);
			// The base address is formatted by IntPtr.ToString with a format from pymoah.vflain
			// and prefixed by another of its strings.
			info.fgtwqi(pymoah.vflain(pymsgz.mckicg(68097), pymsha.mckicj(1956)), pymoah.vflain(pymsgz.mckicg(68323), pymsha.mckicj(1957)) + module.BaseAddress.ToString(pymoah.vflain(pymsgz.mckicg(68314), pymsha.mckicj(1958))));
			return info;
		}
	}
}

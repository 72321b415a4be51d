/*
 * A static class that builds and caches descriptions of the running environment: OS version,
 * process and OS bitness, target framework, installed UI culture, an identifier hashed from the
 * application assembly's path or GUID, a label picked by probing for types, and a debugger flag.
 * Most properties check their static backing field first, then compute and store the value, so
 * later reads return the same string. The fields are shared and nothing locks them. Assembly
 * lookup goes through wgeanx, and tyuoih passes that assembly's location through wgeaoa and
 * wgeanz. Failures are caught and replaced by fixed strings from hkocxb.eudxrw.
 */
#region using

using ns;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Web;

#endregion

namespace IronXL.Extensions
{
	static class hknzyr
	{
		/// <summary>
		/// Backing caches: a null, empty or whitespace value means the property has not been
		/// computed yet.
		/// </summary>
		static string onbasu = "";
		static string onbasv = "";
		static string onbasw = "";
		static string onbasx;
		static string onbasy;
		static string onbasz = null;
		static string onbata;
		static string onbatb = "";
		static string onbatc = "";

		internal static string tyuoic
		{
			get
			{
				if (!string.IsNullOrWhiteSpace(onbasu))
				{
					return onbasu;
				}

				// The default is assigned before the try, so it remains if GetEntryAssembly
				// throws.
				onbasu = hkocxb.eudxrw("", 61075);

				try
				{
					if (Assembly.GetEntryAssembly() == null)
					{
						onbasu = hkocxb.eudxrw("", 60440);
					}
					else
					{
						onbasu = hkocxb.eudxrw("", 63029);
					}
				}
				catch
				{
				}

				return onbasu;
			}
		}

		/// <summary>
		/// Throws if hze is null, since GetName is called on it directly.
		/// </summary>
		internal static string wgeanw(Assembly hze)
		{
			return hze.GetName().Version.ToString();
		}

		internal static string tyuoid
		{
			get
			{
				return hkocxb.eudxrw("", 59850);
			}
		}

		internal static string tyuoie
		{
			get
			{
				if (!string.IsNullOrWhiteSpace(onbasv))
				{
					return onbasv;
				}

				onbasv = Environment.OSVersion.ToString();

				return onbasv;
			}
		}

		/// <summary>
		/// Each lookup has its own try, so an exception from the entry-assembly check still lets
		/// the web-application check run. Returns null when neither lookup finds an assembly.
		/// </summary>
		internal static Assembly wgeanx()
		{
			try
			{
				if (Assembly.GetEntryAssembly() != null)
				{
					return Assembly.GetEntryAssembly();
				}
			}
			catch
			{
			}

			try
			{
				if (wgeany() != null)
				{
					return wgeany();
				}
			}
			catch
			{
			}

			return null;
		}

		/// <summary>
		/// Walks up the base types while the namespace equals the decoded string, skipping
		/// subclasses in that namespace. It returns the assembly of the first type outside it.
		/// Returns null outside an HTTP request.
		/// </summary>
		static Assembly wgeany()
		{
			if (HttpContext.Current != null && HttpContext.Current.ApplicationInstance != null)
			{
				Type httpApplicationType = HttpContext.Current.ApplicationInstance.GetType();

				while (httpApplicationType != null && httpApplicationType.Namespace == hkocxb.eudxrw("", 61464))
				{
					httpApplicationType = httpApplicationType.BaseType;
				}

				if (httpApplicationType != null)
				{
					return httpApplicationType.Assembly;
				}
			}

			return null;
		}

		/// <summary>
		/// Keeps two running sums modulo hkocwy.eudxrm(2604): a starts at 1 and adds each char
		/// code, and b adds each new a. The result is a plus hkocwy.eudxrm(2605) times b. For "AB",
		/// with a modulus above these sums, a goes 66 then 132 and b goes 66 then 198. An empty
		/// string gives 1.
		/// </summary>
		internal static int wgeanz(string hzf)
		{
			int a = 1;
			int b = 0;

			foreach (char c in hzf)
			{
				a = (a + (int)c) % hkocwy.eudxrm(2604);
				b = (b + a) % hkocwy.eudxrm(2604);
			}

			return a + hkocwy.eudxrm(2605) * b;
		}

		internal static string tyuoif
		{
			get
			{
				if (!string.IsNullOrWhiteSpace(onbasw))
				{
					return onbasw;
				}


				// The same pair of strings labels both the process and the OS, joined by a fixed
				// separator.
				var appBitness = ((Environment.Is64BitProcess) ? hkocxb.eudxrw("", 59285) : hkocxb.eudxrw("", 57672));

				var osBitness = ((Environment.Is64BitOperatingSystem) ? hkocxb.eudxrw("", 59285) : hkocxb.eudxrw("", 57672));

				onbasw = appBitness + hkocxb.eudxrw("", 59333) + osBitness;

				return onbasw;
			}
		}

		internal static string tyuoig
		{
			get
			{
				try
				{
					if (string.IsNullOrEmpty(onbasx) == false)
					{
						return onbasx;
					}

					// Fails into the catch when wgeanx returns null or the attribute is absent.
					// The fallback is a fixed string plus the runtime version.
					onbasx = ((TargetFrameworkAttribute)wgeanx()
	.GetCustomAttributes(typeof(TargetFrameworkAttribute), hkocwy.eudxrm(0) != 0)[hkocwy.eudxrm(1)])
						.FrameworkName;

				}
				catch
				{
					onbasx = hkocxb.eudxrw("", 57895);

					try
					{
						onbasx += hkocxb.eudxrw("", 57396) + Environment.Version.ToString();
					}
					catch
					{
					}
				}

				// A cached value returns early inside the first try, so this prefix is added only
				// once, on the call that computes it.
				try
				{
					if (Type.GetType(hkocxb.eudxrw("", 60550)) != null)
					{
						onbasx = hkocxb.eudxrw("", 62206) + onbasx;
					}
				}
				catch
				{
				}

				return onbasx;
			}
		}

		internal static string tyuoih
		{
			get
			{
				if (!string.IsNullOrWhiteSpace(onbasy))
				{
					return onbasy;
				}

				Assembly myAssembly = null;

				try
				{
					myAssembly = wgeanx();
				}
				catch
				{
				}

				// Without an assembly there is nothing to hash, so a fixed string is cached.
				if (myAssembly == null)
				{
					onbasy = hkocxb.eudxrw("", 62290);

					return onbasy;
				}

				string nameBaseHash;

				int hashStr;

				try
				{
					string myAssemblyPath = wgeaoa(myAssembly.Location)
						.Replace(hkocxb.eudxrw("", 62433), hkocxb.eudxrw("", 58687))
						.Replace(hkocxb.eudxrw("", 62947), hkocxb.eudxrw("", 62534))
						.Replace(hkocxb.eudxrw("", 58749), hkocxb.eudxrw("", 58687))
						.Replace(hkocxb.eudxrw("", 59770), hkocxb.eudxrw("", 62534));

					string hzg = hkocxb.eudxrw("", 57518);

					// The second pass hashes the path with the first hash appended, so the result
					// depends on both.
					hashStr = wgeanz(myAssemblyPath);

					hashStr = wgeanz(myAssemblyPath + hkocxb.eudxrw("", 59772) + hashStr);

					nameBaseHash = hzg + hashStr.ToString(hkocxb.eudxrw("", 59430));

					return nameBaseHash;
				}
				catch
				{
				}

				// Reached only when path hashing throws. It uses the assembly's GuidAttribute
				// instead, with the same double hashing but a different prefix.
				try
				{
					string id = ((GuidAttribute)myAssembly.GetCustomAttributes(typeof(GuidAttribute), hkocwy.eudxrm(0) != 0)[hkocwy.eudxrm(1)]).Value;

					if (id != null)
					{
						string hzg = hkocxb.eudxrw("", 59245);

						hashStr = wgeanz(id);

						hashStr = wgeanz(id + hkocxb.eudxrw("", 59772) + hashStr);

						onbasy = hzg + hashStr.ToString(hkocxb.eudxrw("", 59430));

						return onbasy;

					}
				}
				catch
				{
				}

				onbasy = hkocxb.eudxrw("", 62290);

				return onbasy;
			}
		}

		/// <summary>
		/// Caches its first result in onbasz for the life of the process, so later calls ignore
		/// hzg. First it reads the file at hzg and takes the text around a marker string. Next,
		/// with no debugger attached, it tries a substitution in the path and keeps it only if that
		/// file exists. Otherwise it applies two substitutions without checking that the file
		/// exists.
		/// </summary>
		static string wgeaoa(string hzg)
		{
			if (!string.IsNullOrWhiteSpace(onbasz))
			{
				return onbasz;
			}

			try
			{
				string fileContents = File.ReadAllText(hzg);

				int jltCommentPos = fileContents.IndexOf(hkocxb.eudxrw("", 61165), StringComparison.OrdinalIgnoreCase);

				if (jltCommentPos == -1)
				{
					throw new Exception(hkocxb.eudxrw("", 57736));
				}

				int projectLicTextBeg = fileContents.Substring(hkocwy.eudxrm(1), jltCommentPos).LastIndexOf((char)hkocwy.eudxrm(1));

				onbasz = Path.GetFullPath(fileContents.Substring(projectLicTextBeg + hkocwy.eudxrm(0), jltCommentPos - projectLicTextBeg + hkocwy.eudxrm(4)));

				return onbasz;
			}
			catch
			{
			}

			try
			{
				string possibleDebugFileName = wgeaob(hzg, hkocxb.eudxrw("", 59537), hkocxb.eudxrw("", 61165));

				if (!Debugger.IsAttached && File.Exists(possibleDebugFileName))
				{
					onbasz = Path.GetFullPath(possibleDebugFileName);

					return onbasz;
				}
			}
			catch
			{
			}

			onbasz = wgeaob(wgeaob(hzg, hkocxb.eudxrw("", 59537), hkocxb.eudxrw("", 61165)), hkocxb.eudxrw("", 61314), hkocxb.eudxrw("", 61165));

			return onbasz;
		}

		/// <summary>
		/// Replaces only the last case-insensitive match of hzi with hzj. For example, "a/x/b/x"
		/// with "x" and "y" gives "a/x/b/y". Returns hzh unchanged when hzi is absent.
		/// </summary>
		internal static string wgeaob(string hzh, string hzi, string hzj)
		{
			int index = hzh.LastIndexOf(hzi, StringComparison.OrdinalIgnoreCase);

			if (index == -1)
			{
				return hzh;
			}

			return hzh.Remove(index, hzi.Length).Insert(index, hzj);
		}

		internal static string tyuoii
		{
			get
			{
				if (!string.IsNullOrWhiteSpace(onbata))
				{
					return onbata;
				}

				string license = hkocxb.eudxrw("", 61695);

				// Two type probes choose among four strings: both present, only the first, only
				// the second, or neither (the default).
				bool hasPrimaryType = Type.GetType(hkocxb.eudxrw("", 62863)) != null;

				bool isAspose = Type.GetType(hkocxb.eudxrw("", 58981)) != null;

				if (hasPrimaryType && isAspose)
				{
					license = hkocxb.eudxrw("", 58489);
				}
				else if (hasPrimaryType)
				{
					license = hkocxb.eudxrw("", 58406);
				}
				else if (isAspose)
				{
					license = hkocxb.eudxrw("", 57913);
				}

				onbata = license;

				return onbata;
			}
		}

		internal static string tyuoij
		{
			get
			{
				if (!string.IsNullOrWhiteSpace(onbatb))
				{
					return onbatb;
				}

				// InstalledUICulture is the culture of the OS installation, not the culture of the
				// current thread.
				onbatb = CultureInfo.InstalledUICulture.Name;

				return onbatb;
			}
		}

		internal static string tyuoik
		{
			get
			{
				if (!string.IsNullOrWhiteSpace(onbatc))
				{
					return onbatc;
				}

				try
				{
					if (Debugger.IsAttached && wgeaoc())
					{
						onbatc = hkocxb.eudxrw("", 62095);
					}
					else
					{
						onbatc = hkocxb.eudxrw("", 63605);
					}
				}
				catch
				{
					// An exception while probing caches a third value, distinct from both normal
					// outcomes.
					onbatc = hkocxb.eudxrw("", 62002);
				}

				return onbatc;
			}
		}

		/// <summary>
		/// Scans environment variables for four specific key/value pairs. Any match returns false,
		/// since new bool() is false. Otherwise it returns whether the decoded string is non-null,
		/// and it does the same on any exception.
		/// </summary>
		static bool wgeaoc()
		{
			try
			{
				string location2 = hkocxb.eudxrw("", 59466);
				string location1 = hkocxb.eudxrw("", 58439);
				string location3 = hkocxb.eudxrw("", 60580);
				string location4 = hkocxb.eudxrw("", 59886);


				foreach (DictionaryEntry de in Environment.GetEnvironmentVariables())
				{
					if (de.Key.ToString() == hkocxb.eudxrw("", 60894) && de.Value.ToString() == location1)
					{
						return new bool();
					}
					if (de.Key.ToString() == hkocxb.eudxrw("", 61627) && de.Value.ToString() == location2)
					{
						return new bool();
					}
					if (de.Key.ToString() == hkocxb.eudxrw("", 60956) && de.Value.ToString() == location3)
					{
						return new bool();
					}
					if (de.Key.ToString() == hkocxb.eudxrw("", 60519) && de.Value.ToString() == location4)
					{
						return new bool();
					}
				}

				return hkocxb.eudxrw("", 58831) != null;
			}
			catch
			{
				return hkocxb.eudxrw("", 58831) != null;
			}
		}
	}
}

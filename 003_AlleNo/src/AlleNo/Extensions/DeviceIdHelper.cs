using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using DeviceId;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Builds identifiers for the machine and for the application that calls into this library.
	/// </summary>
	internal static class DeviceIdHelper
	{
		private static Assembly callingAssembly = null;
		private static readonly object syncRoot = new object();

		public static string GetDeviceId()
		{
			try
			{
				// Any failure while collecting machine name, OS version or user name returns an
				// empty string, so callers must handle "" rather than an exception.
				return new DeviceIdBuilder()
					.AddMachineName()
					.AddOsVersion()
					.AddUserName()
					.ToString();
			}
			catch { }
			return "";
		}

		public static string GetHardwareId()
		{
			fhawou coordinator = new fhawou();
			return coordinator.ToString();
		}

		/// <summary>
		/// The calling assembly is found once and cached. The lock stops two threads from walking
		/// the stack at the same time.
		/// </summary>
		public static string GetApplicationId()
		{
			if (callingAssembly != null)
			{
				return HashToGuidString(DescribeAssembly(callingAssembly));
			}
			lock (syncRoot)
			{
				if (callingAssembly == null)
				{
					callingAssembly = FindCallingAssembly();
				}
			}
			// When no outside frame is found, the cache stays null, so the next call searches the
			// stack again, and "" is returned.
			if ((object)callingAssembly != null)
			{
				return HashToGuidString(DescribeAssembly(callingAssembly));
			}
			return "";
		}

		/// <summary>
		/// Call this early so the stack is captured while the real caller is still on it.
		/// </summary>
		public static void EnsureApplicationId()
		{
			if (callingAssembly == null)
			{
				GetApplicationId();
			}
		}

		/// <summary>
		/// Combines the assembly name, the public key token when the assembly is signed, and the
		/// GuidAttribute when present. The same assembly therefore always hashes to the same ID.
		/// </summary>
		private static string DescribeAssembly(Assembly assembly)
		{
			AssemblyName name = assembly.GetName();
			StringBuilder builder = new StringBuilder();
			builder.Append(name.Name);
			byte[] token = name.GetPublicKeyToken();
			if (token != null && token.Length != 0)
			{
				builder.Append(fhawrc.mftaas(28718));
				builder.Append(BitConverter.ToString(token).Replace(fhawrc.mftaas(28698), ""));
			}
			GuidAttribute guid = (GuidAttribute)Attribute.GetCustomAttribute(assembly, typeof(GuidAttribute));
			if (guid != null)
			{
				builder.Append(fhawrc.mftaas(28718));
				builder.Append(guid.Value);
			}
			return builder.ToString();
		}

		private static string HashToGuidString(string text)
		{
			fhawnq hasher = new fhawnq();
			byte[] hash = hasher.adfsbt(Encoding.UTF8.GetBytes(text));
			// new Guid(byte[]) needs exactly 16 bytes, so the hasher must return a 16-byte digest.
			Guid id = new Guid(hash);
			return string.Format(fhawrc.mftaas(28785), id, (text.Contains(fhawrc.mftaas(28757)) ? fhawrc.mftaas(28752) : ""));
		}

		private static Assembly FindCallingAssembly()
		{
			StackTrace trace = new StackTrace();
			// Walks frames from the innermost outward and returns the first assembly that is
			// neither this library's nor on the exclusion list.
			for (int i = fhawrd.mftaav(0); i < trace.FrameCount; i += fhawrd.mftaav(1))
			{
				StackFrame frame = trace.GetFrame(i);
				MethodBase method = frame.GetMethod();
				Type type = method.DeclaringType;
				if ((object)type == null)
				{
					// Frames without a declaring type, such as dynamic methods, are skipped.
					continue;
				}
				Assembly assembly = type.Assembly;
				string name = assembly.GetName().Name;
				string fullName = assembly.FullName ?? "";
				if (assembly != typeof(fhawnt).Assembly
					&& !fullName.StartsWith(fhawrc.mftaas(28765))
					&& name != fhawrc.mftaas(28741)
					&& !name.StartsWith(fhawrc.mftaas(30643))
					&& !name.StartsWith(fhawrc.mftaas(30629))
					&& !name.StartsWith(fhawrc.mftaas(30593))
					&& !name.StartsWith(fhawrc.mftaas(30701))
					&& !name.StartsWith(fhawrc.mftaas(30676))
					&& !name.StartsWith(fhawrc.mftaas(30685))
					&& !name.StartsWith(fhawrc.mftaas(30658))
					&& !name.StartsWith(fhawrc.mftaas(30666))
					&& !name.StartsWith(fhawrc.mftaas(30524))
					&& !name.StartsWith(fhawrc.mftaas(30501)))
				{
					return assembly;
				}
			}
			return null;
		}
	}
}

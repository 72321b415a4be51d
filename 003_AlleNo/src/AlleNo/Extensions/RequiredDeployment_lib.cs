using System;
using System.Collections.Generic;
using System.IO;
using IronSoftware.Deployment;
using System.Reflection;
using System.Runtime.InteropServices;

namespace AlleNo.Extensions
{
	/// <summary>
	/// Deploys embedded resources from the runtime specific directories found below a resource directory
	/// </summary>
	internal class EmbeddedResourceDeployment : IDeploymentStrategy
	{
		private readonly string BaseOutputDirPath;
		private readonly string _assemblyName;

		public EmbeddedResourceDeployment(string baseOutputDirPath, string assemblyName)
		{
			if (string.IsNullOrWhiteSpace(baseOutputDirPath))
				throw new ArgumentException($"{nameof(baseOutputDirPath)}: {baseOutputDirPath} cannot be null or empty.", nameof(baseOutputDirPath));
			if (string.IsNullOrWhiteSpace(assemblyName))
				throw new ArgumentException($"{nameof(assemblyName)}: {assemblyName} cannot be null or empty.", nameof(assemblyName));

			BaseOutputDirPath = baseOutputDirPath;
			_assemblyName = assemblyName;
		}

		/// <summary>
		/// Lists the runtime directories for the current OS and architecture, then distribution specific ones, then the base directory itself
		/// </summary>
		public static IEnumerable<string> GetRuntimeDirPaths(string baseDirPath)
		{
			string architecture = RuntimeEnvironmentDetection.OSArchitecture();
			string osName = RuntimeEnvironmentDetection.OSName();
			yield return Path.Combine(baseDirPath, "runtimes", osName + "-" + architecture, "lib");

			PlatformInfo platform = RuntimeEnvironmentDetection.DetectPlatform();
			// Skipped when the detected platform has the same name, so the same path is not listed
			// twice.
			if (platform.OSName != osName)
			{
				yield return Path.Combine(baseDirPath, "runtimes", platform.OSName + "-" + architecture, "lib");
			}

			//distribution specific dirs like ubuntu.18-x64
			foreach (string version in RuntimeEnvironmentDetection.DistributionVersions(platform))
			{
				yield return Path.Combine(baseDirPath, "runtimes", platform.OSName + "." + version + "-" + architecture, "lib");
			}

			yield return baseDirPath;
		}

		/// <summary>
		/// Creates an embedded resource deployment for every runtime directory of the given resource directory
		/// </summary>
		public IEnumerable<IDeployment> DeployResourceByWalkingTree(string resourceName, Assembly assembly)
		{
			//check against null and empty
			if (string.IsNullOrWhiteSpace(resourceName))
				throw new ArgumentException($"{nameof(resourceName)}: {resourceName}, directory cannot be null or white space.", nameof(resourceName));

			//check if assembly is null
			if (assembly == null)
				throw new ArgumentNullException(nameof(assembly), $"{nameof(assembly)} cannot be null.");

			IronSoftware.Logger.Log($"Deploying embedded libs for platform {RuntimeEnvironmentDetection.OSName()}, architecture {RuntimeEnvironmentDetection.OSArchitecture()}", ConsoleColor.Green);

			// One deployment per candidate directory, whether or not it exists; the arguments are
			// checked only once enumeration starts, because this is an iterator.
			foreach (string runtimeDirPath in GetRuntimeDirPaths(resourceName))
			{
				yield return new IronSoftware.Deployment.EmbeddedResourceDeployment(runtimeDirPath, assembly, BaseOutputDirPath, _assemblyName);
			}
		}
	}

	/// <summary>
	/// Finds existing native library directories next to the resource directory, the assembly, an environment override and the parent directory
	/// </summary>
	internal class ShareDotNetLibDeploymentStrategy : IDeploymentStrategy
	{
		private readonly string _deploymentStrategyWorkingDirectory;

		public ShareDotNetLibDeploymentStrategy(string workingDirectory)
		{
			_deploymentStrategyWorkingDirectory = workingDirectory;
		}

		/// <summary>
		/// Lists the native directories for the current OS and architecture, then distribution specific ones, then the base directory itself
		/// </summary>
		public static IEnumerable<string> GetNativeDirPaths(string baseDirPath)
		{
			// A blank base yields nothing instead of building relative "runtimes" paths.
			if (string.IsNullOrWhiteSpace(baseDirPath))
				yield break;

			string architecture = RuntimeEnvironmentDetection.OSArchitecture();
			string osName = RuntimeEnvironmentDetection.OSName();
			yield return Path.Combine(baseDirPath, "runtimes", osName + "-" + architecture, "lib");

			PlatformInfo platform = RuntimeEnvironmentDetection.DetectPlatform();
			if (platform.OSName != osName)
			{
				yield return Path.Combine(baseDirPath, "runtimes", platform.OSName + "-" + architecture, "lib");
			}

			//distribution specific dirs like ubuntu.18-x64
			foreach (string version in RuntimeEnvironmentDetection.DistributionVersions(platform))
			{
				yield return Path.Combine(baseDirPath, "runtimes", platform.OSName + "." + version + "-" + architecture, "lib");
			}

			yield return baseDirPath;
		}

		/// <summary>
		/// Walks the resource directory, its "lib" folder, the assembly folder, the environment
		/// folder, then the parent directory, each through the same runtime-specific candidates.
		/// </summary>
		public IEnumerable<IDeployment> DeployResourceByWalkingTree(string resourceName, Assembly assembly)
		{
			//check against null and empty
			if (string.IsNullOrWhiteSpace(resourceName))
				throw new ArgumentException($"{nameof(resourceName)}: {resourceName}, resourceName cannot be null or white space.", nameof(resourceName));

			//check if assembly is null
			if (assembly == null)
				throw new ArgumentNullException(nameof(assembly), $"{nameof(assembly)} cannot be null.");

			IronSoftware.Logger.Log($"Deploying shared libs for platform {RuntimeEnvironmentDetection.OSName()}, architecture {RuntimeEnvironmentDetection.OSArchitecture()}", ConsoleColor.Green);

			string resourceDir = resourceName;
			string libDir = Path.Combine(resourceDir, "lib");
			string assemblyPath = Path.GetDirectoryName(assembly.Location);

			//the resource dir itself
			foreach (string dir in GetNativeDirPaths(resourceDir))
			{
				// Only existing directories produce events; missing candidates are dropped without
				// error.
				if (Directory.Exists(dir))
					yield return new PInteropDeploymentEvent(dir);
			}

			//the lib folder of the resource dir
			foreach (string dir in GetNativeDirPaths(libDir))
			{
				if (Directory.Exists(dir))
					yield return new PInteropDeploymentEvent(dir);
			}

			//same directory as the assembly
			if (resourceDir != assemblyPath && !string.IsNullOrWhiteSpace(assemblyPath))
			{
				foreach (string dir in GetNativeDirPaths(assemblyPath))
				{
					if (Directory.Exists(dir))
						yield return new PInteropDeploymentEvent(dir);
				}
			}

			// The variable name is the working directory followed by the name of the suffix
			// constant, upper-cased as a whole; an unset, blank or missing folder is skipped.
			string? environmentOverride = Environment.GetEnvironmentVariable((_deploymentStrategyWorkingDirectory + nameof(IronSoftware.Deployment.Config.ConfigKeys.EnvOverrideSuffix)).ToUpper());
			if (!string.IsNullOrWhiteSpace(environmentOverride) && Directory.Exists(environmentOverride))
			{
				foreach (string dir in GetNativeDirPaths(environmentOverride))
				{
					if (Directory.Exists(dir))
						yield return new PInteropDeploymentEvent(dir);
				}
			}

			//if platform is linux or mac
			if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux) ||
				RuntimeInformation.OSDescription.ToLower().Contains(nameof(OSPlatform.OSX).ToLower()))
			{
				// A null directory is yielded on Linux and macOS only, ahead of the parent
				// directory, so the order of events differs by platform.
				yield return new PInteropDeploymentEvent(null);
			}

			//or whatever the parent dir is
			var parentDirectory = Directory.GetParent(resourceName);
			string parentDir = parentDirectory == null ? null : parentDirectory.FullName;
			if (!string.IsNullOrWhiteSpace(parentDir))
			{
				foreach (string dir in GetNativeDirPaths(parentDir))
				{
					if (Directory.Exists(dir))
						yield return new PInteropDeploymentEvent(dir);
				}
			}
		}
	}

	/// <summary>
	/// Cache loading implemenation, but non-static so it can take arguments
	/// </summary>
	internal class NativeLibraryLoader
	{
		/// <summary>
		/// Keyed by the bare library name, not the resolved path, so a later call with a different
		/// base directory returns the library first loaded under that name.
		/// </summary>
		private static readonly Dictionary<string, NativeLibrary> _natives = new Dictionary<string, NativeLibrary>();

		public NativeLibrary LoadNativeLibraryByName(string nativeLibName, string explicitNativeLibBaseDir = null)
		{
			if (string.IsNullOrWhiteSpace(nativeLibName))
				throw new ArgumentException("native library name not set", nameof(nativeLibName));

			string dllName;
			if (string.IsNullOrWhiteSpace(explicitNativeLibBaseDir))
			{
				//attempt to load by name
				dllName = nativeLibName + DllFileAppender();
			}
			else
			{
				dllName = Path.Combine(explicitNativeLibBaseDir, nativeLibName + DllFileAppender());
				if (!File.Exists(dllName))
					throw new IronSoftwareNativeDeploymentException($"Expected to load from path: {dllName}.");
			}

			//get the native library instance if it has previously been actually loaded
			if (!_natives.TryGetValue(nativeLibName, out NativeLibrary value))
			{
				value = LoadRawLib(dllName);
				_natives[nativeLibName] = value;
			}

			return value;
		}

		/// <summary>
		/// Subclass and override this method to customzie for lib
		/// </summary>
		protected virtual string DllFileAppender()
		{
			switch (PlatformInfo.CurrentPlatform())
			{
				case PlatformInfo.SupportedOS.Linux:
				// FreeBSD and WSL get ".so", the same as Linux.
				case PlatformInfo.SupportedOS.FreeBSD:
				case PlatformInfo.SupportedOS.WSL:
					// The extension is chosen by the platform at run time, so a Linux build looks
					// for "name.so".
					return @".so"; //our apps match natively to unix system shared library architecture
				case PlatformInfo.SupportedOS.Windows:
					return @".dll"; //our apps match natively to windows system shared library architecture
				case PlatformInfo.SupportedOS.OSX:
					return @".dylib";
				case PlatformInfo.SupportedOS.Unknown:
				default:
					throw new NotSupportedException("could not determine current platform");
			}
		}

		/// <summary>
		/// Subclass and override this method to process handling if desired
		/// </summary>
		protected virtual NativeLibrary LoadRawLib(string path)
		{
			var value = new NativeLibrary(path);
			// Reading the handle right after construction happens before the log line, so the
			// message is written only after the library object has been created.
			var rawlib = value.Handle;
			IronSoftware.Logger.Log($"Loading native library into memory: {path}.", ConsoleColor.Green);
			return value;
		}
	}
}

/*
 * Finds and loads platform-specific native libraries and lists the places they might be deployed
 * from. The native-library class adds the OS file extension to a bare name. It optionally checks
 * that the file exists in a given directory, then loads it through NativeLibrary. Both resolvers
 * build the same ordered list of probe directories: OS-architecture, runtime-architecture, one per
 * runtime version, then the base path. The string resolver turns every candidate into an
 * embedded-resource deployment, while the file resolver keeps only directories that exist. Both
 * Resolve methods are iterators, so their argument checks run only when the caller starts
 * enumerating.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using IronSoftware.Deployment;
using IronSoftware;

namespace AlleNo.Extensions
{
    class ET_NativeLibraryDeployment
    {
        /// <summary>
        /// The cache is keyed by the bare name, without extension or directory. A name already in
        /// the dictionary returns its stored instance even if a different directory is passed;
        /// otherwise the library is loaded from the built path.
        /// </summary>
        public NativeLibrary Deploy(string fileName, string destinationDirectory = null)
        {
            if (string.IsNullOrWhiteSpace(fileName))
                throw new ArgumentException("File name must not be empty", nameof(fileName));

            // For example, "libfoo" becomes "libfoo.so" on Linux or "libfoo.dll" on Windows.
            var fileFullName = fileName + FileExtension();

            // Without a directory there is no existence check, and the name with its extension
            // goes to the loader unchanged.
            if (!string.IsNullOrWhiteSpace(destinationDirectory))
            {
                fileFullName = Path.Combine(destinationDirectory, fileFullName);
                if (!File.Exists(fileFullName))
                    throw new ET_FileException("File not found: " + fileFullName + ", make sure Iron SDKs are up to date.");
            }

            if (!deployedAssemblies.TryGetValue(fileName, out var nativeLibrary))
                return LoadNativeLibrary(fileFullName);

            return nativeLibrary;
        }

        static readonly Dictionary<string, NativeLibrary> deployedAssemblies = new Dictionary<string, NativeLibrary>();

        /// <summary>
        /// Linux and Unix share ".so" and both macOS values share ".dylib". An unknown OS throws
        /// NotSupportedException, so Deploy fails before any load is attempted.
        /// </summary>
        protected virtual string FileExtension()
        {
            switch (Runtime.GetOperatingSystem())
            {

                case Runtime.OS.Windows:
                    return ".dll";
                case Runtime.OS.Linux:
                case Runtime.OS.Unix:
                    return ".so";
                case Runtime.OS.MacOSX:
                case Runtime.OS.OSX:
                    return ".dylib";
                case Runtime.OS.Unknown:
                default:
                    throw new NotSupportedException("Unsupported OS Platform");
            }
        }

        /// <summary>
        /// This method is virtual, so a subclass can replace how the library is opened and logged.
        /// </summary>
        protected virtual NativeLibrary LoadNativeLibrary(string fileFullName)
        {
            var nativeLibrary = new NativeLibrary(fileFullName);

            // Just need to access the Handle property first...
            var handle = nativeLibrary.Handle;

            // The log line is written only after the Handle read above, so an exception from that
            // access stops it.
            Logger.Log("Loaded " + fileFullName, ConsoleColor.DarkYellow);

            return nativeLibrary;
        }
    }

    /// <summary>
    /// Both names must be non-blank. They are passed unchanged into every
    /// EmbeddedResourceDeployment this resolver creates.
    /// </summary>
    class ETStringResourceResolver : IResourceResolver
    {
        private readonly string _callingAssemblyName;
        private readonly string _deploymentDirectoryName;

        public ETStringResourceResolver(string callingAssemblyName, string deploymentDirectoryName)
        {
            if (string.IsNullOrWhiteSpace(callingAssemblyName))
                throw new ArgumentException(nameof(callingAssemblyName) + " " + callingAssemblyName + " must not be empty", nameof(callingAssemblyName));

            if (string.IsNullOrWhiteSpace(deploymentDirectoryName))
                throw new ArgumentException(nameof(deploymentDirectoryName) + " " + deploymentDirectoryName + " must not be empty", nameof(deploymentDirectoryName));

            _callingAssemblyName = callingAssemblyName;
            _deploymentDirectoryName = deploymentDirectoryName;
        }
        
        /// <summary>
        /// For a path p, the first yield is
        /// p/RUNTIMES_DIRECTORY/(os+separator+arch)/NATIVE_DIRECTORY. Unlike the file variant, a
        /// blank path is not filtered out here.
        /// </summary>
        public static IEnumerable<string> StringResourceProbePathVariations(string path)
        {
            var architecture = RuntimeDetector.GetArchitecture();
            var osName = RuntimeDetector.GetOperatingSystemName();
            yield return Path.Combine(path, EtConstants.RUNTIMES_DIRECTORY, osName + EtConstants.RUNTIME_SEPARATOR + architecture, EtConstants.NATIVE_DIRECTORY);

            var runtime = RuntimeDetector.GetRuntime();
            // The runtime-architecture folder is skipped when the runtime name equals the OS name,
            // because it would repeat the first candidate.
            if (runtime.Name != osName)
                yield return Path.Combine(path, EtConstants.RUNTIMES_DIRECTORY, runtime.Name + EtConstants.RUNTIME_SEPARATOR + architecture, EtConstants.NATIVE_DIRECTORY);

            foreach (var version in RuntimeDetector.GetVersions(runtime))
            {
                yield return Path.Combine(path, EtConstants.RUNTIMES_DIRECTORY, runtime.Name + EtConstants.VERSION_SEPARATOR + version + EtConstants.RUNTIME_SEPARATOR + architecture, EtConstants.NATIVE_DIRECTORY);
            }

            // The unmodified path is always the last candidate.
            yield return path; 
        }

        /// <summary>
        /// Every probe variation is returned with no existence check. Because this is an iterator,
        /// the argument exceptions are raised on the first MoveNext rather than at the call.
        /// </summary>
        public IEnumerable<IResourceDeployment> Resolve(string resourceString, Assembly resourceAssembly)
        {
            if (string.IsNullOrWhiteSpace(resourceString))
                throw new ArgumentException(nameof(resourceString) + " " + resourceString + " must not be empty", nameof(resourceString));

            if (resourceAssembly == null)
                throw new ArgumentNullException(nameof(resourceAssembly), "Resource assembly must not be null");

            var resourceStrings = StringResourceProbePathVariations(resourceString);

            Logger.Log("Resolving " + RuntimeDetector.GetOperatingSystemName() +
                " resource assembly string for " + RuntimeDetector.GetArchitecture(),
            ConsoleColor.DarkYellow);

            // The Select is lazy, so each deployment object is built only as the caller advances
            // through the results.
            foreach (var item in resourceStrings.Select(r => new EmbeddedResourceDeployment(r, resourceAssembly, _callingAssemblyName, _deploymentDirectoryName)))
            {
                yield return item;
            }
        }
    }


    /// <summary>
    /// The calling assembly name is not validated here. It is only used to build the
    /// custom-location environment variable name.
    /// </summary>
    class ETFileResourceResolver : IResourceResolver
    {
        private readonly string _callingAssemblyName;

        public ETFileResourceResolver(string callingAssemblyName)
        {
            _callingAssemblyName = callingAssemblyName;
        }

        /// <summary>
        /// A null or blank path yields no candidates at all, so callers can pass an optional
        /// directory without checking it first.
        /// </summary>
        public static IEnumerable<string> FileResourceProbePathVariations(string path)
        {
            if (!string.IsNullOrWhiteSpace(path))
            {
                var architecture = RuntimeDetector.GetArchitecture();
                var osName = RuntimeDetector.GetOperatingSystemName();
                yield return Path.Combine(path, EtConstants.RUNTIMES_DIRECTORY, osName + EtConstants.RUNTIME_SEPARATOR + architecture, EtConstants.NATIVE_DIRECTORY);

                var runtime = RuntimeDetector.GetRuntime();
                if (runtime.Name != osName)
                    yield return Path.Combine(path, EtConstants.RUNTIMES_DIRECTORY, runtime.Name + EtConstants.RUNTIME_SEPARATOR + architecture, EtConstants.NATIVE_DIRECTORY);

                foreach (var version in RuntimeDetector.GetVersions(runtime))
                {
                    yield return Path.Combine(path, EtConstants.RUNTIMES_DIRECTORY, runtime.Name + EtConstants.VERSION_SEPARATOR + version + EtConstants.RUNTIME_SEPARATOR + architecture, EtConstants.NATIVE_DIRECTORY);
                }

                yield return path;
            }
        }

        /// <summary>
        /// Probe order is: the given path, its IEXTENSION subfolder, and the assembly's own
        /// directory. Next come the environment-variable location and an unconditional
        /// null-directory deployment on matching platforms. Last is the parent of the given path.
        /// Each directory candidate is yielded only if it exists, and the same folder can appear
        /// more than once.
        /// </summary>
        public IEnumerable<IResourceDeployment> Resolve(string resourcePath, Assembly resourceAssembly)
        {
            if (string.IsNullOrWhiteSpace(resourcePath))
                throw new ArgumentException(nameof(resourcePath) + " " + resourcePath + " must not be empty", nameof(resourcePath));

            if (resourceAssembly == null)
                throw new ArgumentNullException(nameof(resourceAssembly), "Resource assembly must not be null");

            Logger.Log("Probing " + RuntimeDetector.GetOperatingSystemName() +
                " resource paths for " + RuntimeDetector.GetArchitecture(),
            ConsoleColor.DarkYellow);

            var processPath = resourcePath;
            var extensionPath = Path.Combine(processPath, EtConstants.IEXTENSION);
            // Assembly.Location can be empty, so the blank check below guards this value before it
            // is probed.
            var assemblyDirectory = Path.GetDirectoryName(resourceAssembly.Location);

            foreach (var path in FileResourceProbePathVariations(processPath))
            {
                if (Directory.Exists(path))
                    yield return new DirectoryResourceDeployment(path);
            }

            foreach (var path in FileResourceProbePathVariations(extensionPath))
            {
                if (Directory.Exists(path))
                    yield return new DirectoryResourceDeployment(path);
            }

            // This is an exact string comparison, so the assembly directory is skipped only when
            // it is spelled identically to the given path.
            if (processPath != assemblyDirectory && !string.IsNullOrWhiteSpace(assemblyDirectory))
            {
                foreach (var path in FileResourceProbePathVariations(assemblyDirectory))
                {
                    if (Directory.Exists(path))
                        yield return new DirectoryResourceDeployment(path);
                }
            }

            {
                // For a calling name "AlleNo" the variable read is ALLENO_CUSTOM_LOCATION. It must
                // name an existing directory before its variations are probed.
                var environmentCustomLocation = Environment.GetEnvironmentVariable((_callingAssemblyName + "_CUSTOM_LOCATION").ToUpper());

                if (!string.IsNullOrWhiteSpace(environmentCustomLocation) && Directory.Exists(environmentCustomLocation))
                {
                    foreach (var path in FileResourceProbePathVariations(environmentCustomLocation))
                    {
                        if (Directory.Exists(path))
                            yield return new DirectoryResourceDeployment(path);
                    }
                }
            }

            // The check matches Linux, or any OS description containing "microsoft" in any letter
            // case.
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux) || RuntimeInformation.OSDescription.ToLower().Contains("microsoft"))
            {
                // This deployment carries a null directory and is yielded without any existence
                // check.
                yield return new DirectoryResourceDeployment(null);
            }

            // GetParent returns null at a filesystem root. The null-conditional then leaves
            // parentPath null, so this step is skipped.
            var parentPath = Directory.GetParent(resourcePath)?.FullName;
            if (!string.IsNullOrWhiteSpace(parentPath))
            {
                foreach (var path in FileResourceProbePathVariations(parentPath))
                {
                    if (Directory.Exists(path))
                        yield return new DirectoryResourceDeployment(path);
                }
            }
        }
    }
}

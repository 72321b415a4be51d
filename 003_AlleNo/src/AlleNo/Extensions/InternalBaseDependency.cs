/*
 * Lazily lists folders where native dependencies may be found for the current OS and architecture.
 * Find walks base directories in a fixed order: the one named by an environment variable, the
 * given path, its lib subfolder, the assembly's folder and the given path's parent. GetRoot
 * expands each base into runtimes/<label>-<arch>/native style candidates followed by the base
 * itself. Only candidates that exist as directories are yielded, except on Linux, where an entry
 * with a null folder is added before the parent directory is searched. Nothing removes repeats, so
 * one folder can appear more than once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Linq;

namespace AlleNo.Extensions
{
    /// <summary>
    /// Locate IronXL dependencies
    /// </summary>
    internal sealed class InternalBaseDependency : IBaseDependency
    {

        /// <summary>
        /// Prefix of the environment variable read by Find; for "abc" it reads ABC_PATH.
        /// </summary>
        private string env;
        /// <summary>
        /// Init with env name
        /// </summary>
        /// <param name="aenv">Env name</param>
        public InternalBaseDependency(string aenv) { env = aenv; }

        /// <summary>
        /// Enumerate candidate runtime folders under a directory, then the directory itself
        /// </summary>
        /// <param name="directory">See base path</param>
        /// <returns>Candidate folder paths</returns>
        public static IEnumerable<string> GetRoot(string directory)
        {
            // Blank input yields no candidates instead of relative paths such as "runtimes/...".
            if (string.IsNullOrWhiteSpace(directory)) yield break;
            string arch = UPlatform.GetArchitectureLabel();
            string os = UPlatform.GetOSLabel();
            yield return Path.Combine(directory, "runtimes", os + "-" + arch, "native");
            var family = UPlatform.GetPlatformFamily();
            // Skips the family folder when its name matches the OS label, since that path would
            // repeat the first candidate.
            if (family.Name != os)
            {
                yield return Path.Combine(directory, "runtimes", family.Name + "-" + arch, "native");
            }
            foreach (var variant in UPlatform.GetPlatformVariants(family))
            {
                yield return Path.Combine(directory, "runtimes", family.Name + "-" + variant + "-" + arch, "native");
            }
            // The bare directory comes last, after every runtimes candidate for this base.
            yield return directory;
        }

        /// <summary>
        /// Locate dependency directory by assembly.
        /// </summary>
        /// <param name="apath">Start searching from here</param>
        /// <param name="assembly">Assembly to reference by</param>
        /// <returns>Candidate dependency locations</returns>
        public IEnumerable<DependencyLocation> Find(string apath, Assembly assembly)
        {
            // Find is an iterator, so these checks throw only when enumeration starts, not when
            // Find is called.
            if (string.IsNullOrWhiteSpace(apath)) throw new ArgumentException("Search path \"" + apath + "\" cannot be null or empty, and should be an existing path of a directory.", nameof(apath));
            if (assembly == null) throw new ArgumentNullException(nameof(assembly), "Assembly cannot be null.");
            IronSoftware.Logger.Log("[InternalBaseDependency] Searching dependencies by " + UPlatform.GetOSLabel() + " for " + UPlatform.GetArchitectureLabel(), ConsoleColor.DarkYellow);
            string nstr = apath;
            string subdir = Path.Combine(nstr, "lib");
            string asmdir = Path.GetDirectoryName(assembly.Location);
            // The whole name is upper-cased, so the env prefix's case does not matter.
            string envDir = Environment.GetEnvironmentVariable((env + "_PATH").ToUpper());
            if (!string.IsNullOrWhiteSpace(envDir) && Directory.Exists(envDir)) // 0. from environment variable
            {
                foreach (var item in GetRoot(envDir))
                {
                    if (Directory.Exists(item))
                    {
                        yield return new FolderDependencyLocation(item);
                    }
                }
            }
            foreach (var item in GetRoot(nstr)) // 1. from given directory.
            {
                if (Directory.Exists(item))
                {
                    yield return new FolderDependencyLocation(item);
                }
            }
            foreach (var item in GetRoot(subdir)) // 2. from sub folder of given directory.
            {
                if (Directory.Exists(item))
                {
                    yield return new FolderDependencyLocation(item);
                }
            }
            // Skipped when asmdir is blank or equals the search path as a string, so that base is
            // not listed twice.
            if (nstr != asmdir && !string.IsNullOrWhiteSpace(asmdir))
            {
                foreach (var item in GetRoot(asmdir)) // 3. from assembly directory.
                {
                    if (Directory.Exists(item))
                    {
                        yield return new FolderDependencyLocation(item);
                    }
                }
            }
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            { // 4. on Linux, an entry without folder.
                // Yielded without any existence check; unlike every other entry, it carries no
                // folder.
                yield return new FolderDependencyLocation(null);
            }
            // GetParent returns null for a root path, which ends the search here.
            string parent = Directory.GetParent(apath)?.FullName;
            if (string.IsNullOrWhiteSpace(parent)) yield break;
            foreach (var item in GetRoot(parent)) // 5. from parent directory.
            {
                if (Directory.Exists(item))
                {
                    yield return new FolderDependencyLocation(item);
                }
            }
        }

    }
}

/*
 * Gathers facts about the running process and host for analytics: OS version, process and OS
 * bitness, target framework, entry-assembly build version, UI culture, hosting source, use case
 * and a hashed project token. Most properties compute their value on first read and cache it in a
 * private static field, treating null, empty or whitespace-only as not yet computed. ProjectToken
 * chains FirstAssembly, FindProjectPath and GetDeterministicHashCode, falling back step by step
 * when one fails. Most failures inside the getters are caught and replaced by fallback strings.
 * There is no locking, so concurrent first reads may each compute and write a value.
 */
using System;

namespace AlleNo.Extensions
{
    internal static class AnalyticsUtils
    {
        /// <summary>
        /// Cache fields filled lazily by the getters below; a field that is empty, null or
        /// whitespace is recomputed on the next read.
        /// </summary>
        private static string appType = "";
        private static string clientOperatingSystem = "";
        private static string processBittyness = "";
        private static string projectRuntime;
        private static string projectToken;
        private static string projectPath;
        private static string source;
        private static string systemLanguage = "";
        private static string useCase = "";

        internal static string AppType
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(appType))
                {
                    return appType;
                }

                appType = maflmp.lhgapx(0x7c891);
                return appType;
            }
        }

        /// <summary>
        /// The actual build version of the assembly, e.g. 2022.3.1
        /// </summary>
        /// <param name="assemblyToAnalyze"></param>
        /// <returns></returns>
        internal static string AssemblyBuildVersion(System.Reflection.Assembly assemblyToAnalyze)
        {
            // Throws if assemblyToAnalyze is null; unlike the properties, the result is not
            // cached.
            return assemblyToAnalyze.GetName().Version.ToString();
        }

        internal static string BuildFramework
        {
            get
            {
                // Not cached: the value is fetched from maflmp.lhgapx on every read.
                return maflmp.lhgapx(0x7c889);
            }
        }

        internal static string ClientOperatingSystem
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(clientOperatingSystem))
                {
                    return clientOperatingSystem;
                }

                // Eg. Unix 12.4.0.0
                clientOperatingSystem = System.Environment.OSVersion.ToString();

                return clientOperatingSystem;
            }
        }

        /// <summary>
        /// Returns the entry assembly, or null when there is none or the call throws, so callers
        /// must handle null.
        /// </summary>
        internal static System.Reflection.Assembly FirstAssembly()
        {
            try
            {
                if (System.Reflection.Assembly.GetEntryAssembly() != null)
                {
                    return System.Reflection.Assembly.GetEntryAssembly();
                }
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Deterministic string hash; not for security purposes.
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        internal static int GetDeterministicHashCode(string str)
        {
            // Runs two multiply-by-33-and-xor accumulators in parallel and lets arithmetic wrap
            // instead of throwing; the result depends only on the characters, unlike
            // string.GetHashCode, which may vary between processes. A null str throws.
            unchecked
            {
                // Both accumulators start at 5381 * 65536 + 5381 = 352654597.
                int hash1 = (5381 << 16) + 5381;
                int hash2 = hash1;

                // Even indexes feed hash1 and odd indexes feed hash2; for "abc", i = 0 takes 'a'
                // and 'b', then i = 2 takes 'c' and breaks because it is the last character. An
                // empty string skips the loop and returns the mixed seeds.
                for (int i = 0; i < str.Length; i += 2)
                {
                    hash1 = ((hash1 << 5) + hash1) ^ str[ i];
                    if (i == str.Length - 1)
                    {
                        break;
                    }

                    hash2 = ((hash2 << 5) + hash2) ^ str[i + 1];
                }

                return hash1 + (hash2 * 1566083941);
            }
        }

        internal static string ProcessBittyness
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(processBittyness))
                {
                    return processBittyness;
                }

                // Process and OS bitness are chosen independently, so a 32-bit process on a 64-bit
                // OS gives the 32-bit piece, the separator, then the 64-bit piece.
                string procBitness = System.Environment.Is64BitProcess ? maflmp.lhgapx(0x7c87d) : maflmp.lhgapx(0x7c882);
                string OSBitness = System.Environment.Is64BitOperatingSystem ? maflmp.lhgapx(0x7c87d) : maflmp.lhgapx(0x7c882);
                processBittyness = procBitness + maflmp.lhgapx(0x7c878) + OSBitness;

                return processBittyness;
            }
        }

        internal static string ProjectRuntime
        {
            get
            {
                try
                {
                    // Only null or empty counts as unset here, not whitespace.
                    if (!string.IsNullOrEmpty(projectRuntime))
                    {
                        return projectRuntime;
                    }

                    // A null FirstAssembly or a missing attribute throws and drops to the catch;
                    // the inherit flag and array index come from maflmq.lhgaqa.
                    projectRuntime = (FirstAssembly().GetCustomAttributes(typeof(System.Runtime.Versioning.TargetFrameworkAttribute), maflmq.lhgaqa(0) != 0)[maflmq.lhgaqa(1)] as System.Runtime.Versioning.TargetFrameworkAttribute).FrameworkName;
                }
                catch
                {
                    // Fallback value, extended with the running CLR version when that can be read.
                    projectRuntime = maflmp.lhgapx(0x7c875);
                    try
                    {
                        projectRuntime += maflmp.lhgapx(0x7c86a) + System.Environment.Version;
                    }
                    catch
                    {
                    }
                }

                // The prefix is applied only on the computing read, since cached reads return
                // earlier, so it is never added twice.
                try
                {
                    if (Type.GetType(maflmp.lhgapx(0x7c864)) != null)
                    {
                        projectRuntime = maflmp.lhgapx(0x7c859) + projectRuntime;
                    }
                }
                catch
                {
                }

                return projectRuntime;
            }
        }

        internal static string ProjectToken
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(projectToken))
                {
                    return projectToken;
                }

                System.Reflection.Assembly assembly = null;
                try
                {
                    assembly = FirstAssembly();
                }
                catch
                {
                }

                // With no entry assembly the fallback token is cached and returned.
                if (assembly == null)
                {
                    projectToken = maflmp.lhgapx(0x7c851);
                    return projectToken;
                }

                try
                {
                    // Four Replace calls rewrite the project path before hashing; two pairs of
                    // distinct search strings share a replacement.
                    string path = FindProjectPath(assembly.Location)
                        .Replace(maflmp.lhgapx(0x7c849), maflmp.lhgapx(0x7c841))
                        .Replace(maflmp.lhgapx(0x7c837), maflmp.lhgapx(0x7c82f))
                        .Replace(maflmp.lhgapx(0x7c823), maflmp.lhgapx(0x7c841))
                        .Replace(maflmp.lhgapx(0x7c815), maflmp.lhgapx(0x7c82f));
                    int hash = GetDeterministicHashCode(path);
                    // Second pass hashes the path, a separator and the first hash in decimal,
                    // mixing both into the final value.
                    hash = GetDeterministicHashCode(path + maflmp.lhgapx(0x7c801) + hash.ToString());
                    // This branch returns without storing into projectToken, so each read repeats
                    // the hashing; FindProjectPath caches the path, so the file is not reread.
                    return maflmp.lhgapx(0x7c80f) + hash.ToString(maflmp.lhgapx(0x7c9ab));
                }
                catch
                {
                }

                try
                {
                    // Used only when the path branch throws: hashes the assembly's GuidAttribute
                    // value the same way, with a different prefix.
                    var sguid = (assembly.GetCustomAttributes(typeof(System.Runtime.InteropServices.GuidAttribute), maflmq.lhgaqa(0) != 0)[maflmq.lhgaqa(1)] as System.Runtime.InteropServices.GuidAttribute).Value;
                    if (sguid != null)
                    {
                        int hash = GetDeterministicHashCode(sguid);
                        hash = GetDeterministicHashCode(sguid + maflmp.lhgapx(0x7c801) + hash.ToString());
                        projectToken = maflmp.lhgapx(0x7c9a5) + hash.ToString(maflmp.lhgapx(0x7c9ab));
                        return projectToken;
                    }
                }
                catch
                {
                }

                // Reached when no attribute is found or its lookup throws.
                projectToken = maflmp.lhgapx(0x7c851);
                return projectToken;
            }
        }

        /// <summary>
        /// Tries three ways in order and caches the first result: a path embedded in the assembly
        /// file, then a sibling file checked on disk, then an unchecked rewrite of the assembly
        /// path.
        /// </summary>
        private static string FindProjectPath(string assemblyPath)
        {
            if (!string.IsNullOrWhiteSpace(projectPath))
            {
                return projectPath;
            }

            try
            {
                // Reads the whole binary as text and searches it case-insensitively for a marker;
                // no match throws into the catch so the next strategy runs.
                string content = System.IO.File.ReadAllText(assemblyPath);
                int extensionIndex = content.IndexOf(maflmp.lhgapx(0x7c99f), System.StringComparison.InvariantCultureIgnoreCase);
                if (extensionIndex == -1)
                    throw new Exception(maflmp.lhgapx(0x7c994));
                // The path starts after the last NUL before the marker; with startIndex 10 and
                // extensionIndex 20 the substring starts at 11 with length 13, ending at index 23,
                // the marker's fourth character.
                int startIndex = content.Substring(0, extensionIndex).LastIndexOf('\0');
                projectPath = System.IO.Path.GetFullPath(content.Substring(startIndex + 1, extensionIndex - startIndex + 3));
                return projectPath;
            }
            catch
            {
            }

            try
            {
                string candidate = ReplaceLastOccurrenceCaseInsenstive(assemblyPath, maflmp.lhgapx(0x7c97b), maflmp.lhgapx(0x7c99f));
                // Accepted only while a debugger is attached and the rewritten file exists.
                if (System.Diagnostics.Debugger.IsAttached && System.IO.File.Exists(candidate))
                {
                    projectPath = System.IO.Path.GetFullPath(candidate);
                    return projectPath;
                }
            }
            catch
            {
            }

            // Final fallback applies two last-occurrence rewrites without checking that the result
            // exists.
            projectPath = ReplaceLastOccurrenceCaseInsenstive(ReplaceLastOccurrenceCaseInsenstive(assemblyPath, maflmp.lhgapx(0x7c97b), maflmp.lhgapx(0x7c99f)), maflmp.lhgapx(0x7c970), maflmp.lhgapx(0x7c99f));
            return projectPath;
        }

        /// <summary>
        /// Replaces only the last case-insensitive match; Source "a/B/b", Find "b", Replace "x"
        /// gives "a/B/x". No match returns Source unchanged.
        /// </summary>
        internal static string ReplaceLastOccurrenceCaseInsenstive(string Source, string Find, string Replace)
        {
            int index = Source.LastIndexOf(Find, System.StringComparison.InvariantCultureIgnoreCase);
            if (index == -1)
                return Source;

            return Source.Remove(index, Find.Length).Insert(index, Replace);
        }

        internal static string Source
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(source))
                {
                    return source;
                }

                string resultsource = maflmp.lhgapx(0x7c96d);
                // Type.GetType returns null when a type cannot be found, so these flags record
                // which types are loadable.
                bool IEHandlingAspNetFactories = Type.GetType(maflmp.lhgapx(0x7c923)) != null;
                bool IHttpHandlerFactory2Available = Type.GetType(maflmp.lhgapx(0x7c954)) != null;

                // Both present, only the first, only the second, or neither (the default) select
                // four different results.
                if (IEHandlingAspNetFactories && IHttpHandlerFactory2Available)
                {
                    resultsource = maflmp.lhgapx(0x7f6e5);
                }
                else if (IEHandlingAspNetFactories)
                {
                    resultsource = maflmp.lhgapx(0x7f6da);
                }
                else if (IHttpHandlerFactory2Available)
                {
                    resultsource = maflmp.lhgapx(0x7f6d3);
                }

                source = resultsource;
                return resultsource;
            }
        }

        internal static string SystemLanguage
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(systemLanguage))
                {
                    return systemLanguage;
                }

                systemLanguage = System.Globalization.CultureInfo.InstalledUICulture.Name;

                return systemLanguage;
            }
        }

        internal static string UseCase
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(useCase))
                {
                    return useCase;
                }

                try
                {
                    // One value when no debugger is attached and the process is not containerized;
                    // otherwise the second value.
                    useCase = !System.Diagnostics.Debugger.IsAttached && !IsContainerized() ? maflmp.lhgapx(0x7f6c9) : maflmp.lhgapx(0x7f6bc);
                }
                catch
                {
                    // Used if the debugger or container check throws.
                    useCase = maflmp.lhgapx(0x7f6b8);
                }

                return useCase;
            }
        }

        private static bool IsContainerized()
        {
            try
            {
                // Non-Windows platforms always report false without looking at the environment.
                if (!System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Windows))
                {
                    return false;
                }

                // Variable names are compared with case-sensitive ==; the first matching rule
                // returns true.
                foreach (System.Collections.DictionaryEntry envEntry in System.Environment.GetEnvironmentVariables())
                {
                    if (envEntry.Key.ToString() == maflmp.lhgapx(0x7f6b6) || envEntry.Key.ToString() == maflmp.lhgapx(0x7f6ab))
                    {
                        return true;
                    }

                    if (envEntry.Key.ToString() == maflmp.lhgapx(0x7f69b))
                    {
                        return true;
                    }

                    // This variable counts only when its value matches exactly.
                    if (envEntry.Key.ToString() == maflmp.lhgapx(0x7f68e))
                    {
                        if (envEntry.Value.ToString() == maflmp.lhgapx(0x7f682))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
    }
}

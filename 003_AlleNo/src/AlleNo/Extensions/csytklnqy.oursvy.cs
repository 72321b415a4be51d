/*
 * Gathers facts about the running process and its host: application kind, OS version, process and
 * OS bitness, target framework, a hashed identifier for the application assembly, runtime flavour,
 * installed UI language, and whether the run looks like a debug or build-server session. Most
 * properties compute their value on first read and cache it in a private static field, treating an
 * empty or whitespace field as not yet computed. FirstAssembly feeds both ProjectRuntime and
 * ProjectToken, and ProjectToken then resolves a path through GetPathToAssemblyLocation and hashes
 * it with GetDeterministicHashCode. Exceptions are mostly swallowed and replaced by fallback
 * strings from gfviil.cnjjig, and the caches are not synchronised, so concurrent first reads may
 * each compute a value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Web;
using System.Runtime.Versioning;

namespace AlleNo.Extensions
{
    internal static class EnvironmentInfo
    {
    #region private static fields
    /// <summary>
    /// Empty-string and null fields both mean "not computed yet" to the getters' IsNullOrWhiteSpace
    /// checks; projectRuntime is tested with IsNullOrEmpty instead.
    /// </summary>
    private static string appType = "";
    private static string clientOperatingSystem = "";
    private static string processBittyness = "";
    private static string projectRuntime;
    private static string projectToken;
    /// <summary>
    /// Shared cache for GetPathToAssemblyLocation; once set, later calls return it whatever path
    /// they pass.
    /// </summary>
    private static string assemblyLocation = null;
    private static string source;
    private static string systemLanguage = "";
    private static string useCase = "";
    #endregion
    #region internal static properties

        internal static string AppType
        {
            get
            {
                if (string.IsNullOrWhiteSpace(appType))
                {
                    // The default is assigned before the try so that a throwing GetEntryAssembly
                    // still leaves a value to return.
                    appType = gfviil.cnjjig("",58267);
                    try
                    {
                        // GetEntryAssembly returns null when the process was started by unmanaged
                        // code, as in hosted ASP.NET, which selects the first string; otherwise
                        // the second.
                        if (Assembly.GetEntryAssembly() == null)
                            appType = gfviil.cnjjig("",62739);
                        else appType = gfviil.cnjjig("",61351);
                    }catch
                    {}
                }
                return appType;
            }
        }

        /// <summary>
        /// There is no null check, so a null argument throws NullReferenceException.
        /// </summary>
        internal static String AssemblyBuildVersion(Assembly assemblyToAnalyze)
        {
            return assemblyToAnalyze.GetName().Version.ToString();
        }

        internal static string BuildFramework
        {
            get
            {
                // Not cached; the string is fetched again on every read.
                return gfviil.cnjjig("",59010);
            }
        }

        internal static string ClientOperatingSystem
        {
            get
            {
                if (string.IsNullOrWhiteSpace(clientOperatingSystem))
                    clientOperatingSystem = Environment.OSVersion.ToString();
                return clientOperatingSystem;
            }
        }

        /// <summary>
        /// Each probe has its own try so that a throw from the entry-assembly check still lets the
        /// web fallback run; null comes back when neither yields an assembly.
        /// </summary>
        internal static Assembly FirstAssembly()
        {
            try
            {
                if (Assembly.GetEntryAssembly() != null)
                    return Assembly.GetEntryAssembly();
            }catch
            {}
            try
            {
                if (GetWebApplicationAssembly() != null)
                    return GetWebApplicationAssembly();
            }catch
            {}
            return null;
        }

        private static Assembly GetWebApplicationAssembly()
        {
            if (HttpContext.Current == null)
                return null;
            var application = HttpContext.Current.ApplicationInstance;
            if (application == null)
                return null;
            Type applicationType = HttpContext.Current.ApplicationInstance.GetType();
            // Climbs the inheritance chain past each type whose namespace equals the given string,
            // so the reported assembly is that of the first ancestor outside it; null if the chain
            // runs out.
            while (applicationType != null && applicationType.Namespace == gfviil.cnjjig("",59927))
                applicationType = applicationType.BaseType;
            if (applicationType == null)
                return null;
            return applicationType.Assembly;
        }

        /// <summary>
        /// Two-lane multiply-by-33 hash: even-indexed characters feed hash1 and odd-indexed ones
        /// hash2, each as hash*33 ^ char, and unchecked lets overflow wrap. Unlike
        /// string.GetHashCode on .NET Core, the result is stable across runs. For "a" (97): hash1 =
        /// 177573 ^ 97 = 177604, the loop breaks at index 0, hash2 stays 5381, and the result is
        /// 177604 + 5381*1566083941 wrapped to 32 bits. An empty string skips the loop, and a null
        /// one throws.
        /// </summary>
        internal static int GetDeterministicHashCode(string str)
        {
            unchecked
            {
                int hash1 = 5381;
                int hash2 = hash1;
                int index;
                for (index = 0; index < str.Length; index += 2)
                {
                    hash1 = ((hash1 << 5) + hash1) ^ str[index];
                    // If we have an odd number of meaningful characters.
                    if (index == str.Length - 1)
                        break;
                    // Reached only when an odd-indexed character exists after the even one.
                    hash2 = ((hash2 << 5) + hash2) ^ str[index + 1];
                }
                return hash1 + (hash2 * 1566083941);
            }
        }

        internal static string ProcessBittyness
        {
            get
            {
                if (string.IsNullOrWhiteSpace(processBittyness))
                {
                    var process32Bit = Environment.Is64BitProcess ? gfviil.cnjjig("",61275) : gfviil.cnjjig("",58390);
                    var operatingsystem32Bit = Environment.Is64BitOperatingSystem ? gfviil.cnjjig("",61275) : gfviil.cnjjig("",58390);
                    // The process and OS each pick one of two strings depending on whether they
                    // are 64-bit, and the two are joined with a separator string, process first.
                    processBittyness = process32Bit + gfviil.cnjjig("",59669) + operatingsystem32Bit;
                }
                return processBittyness;
            }
        }

        internal static string ProjectRuntime
        {
            get
            {
                try
                {
                    if (!string.IsNullOrEmpty(projectRuntime))
                        return projectRuntime;
                    // Throws, and so takes the catch, when FirstAssembly is null or the assembly
                    // carries no TargetFrameworkAttribute, because indexing the empty array fails.
                    projectRuntime = ((TargetFrameworkAttribute) FirstAssembly().GetCustomAttributes(typeof(TargetFrameworkAttribute), true)[0]).FrameworkName;
                }catch
                {
                    projectRuntime = gfviil.cnjjig("",58611);
                    try
                    {
                        // Appends the CLR version from Environment.Version to the fallback name.
                        projectRuntime += gfviil.cnjjig("",62440) + Environment.Version.ToString();
                    }catch
                    {}
                }
                try
                {
                    // Type.GetType returns null when the named type cannot be loaded; its presence
                    // prefixes the cached runtime name once, before caching.
                    if (Type.GetType(gfviil.cnjjig("",62462)) != null)
                        projectRuntime = gfviil.cnjjig("",58762) + projectRuntime;
                }catch
                {}
                return projectRuntime;
            }
        }

        internal static string ProjectToken
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(projectToken))
                    return projectToken;
                Assembly assemblyToIdentify = null;
                try
                {
                    assemblyToIdentify = FirstAssembly();
                }catch
                {}
                // No application assembly at all yields the default token.
                if (assemblyToIdentify == null)
                {
                    projectToken = gfviil.cnjjig("",60322);
                    return projectToken;
                }
                try
                {
                    // The resolved path goes through four fixed string replacements before
                    // hashing.
                    var location = GetPathToAssemblyLocation(assemblyToIdentify.Location).Replace(gfviil.cnjjig("",61084), gfviil.cnjjig("",63596)).Replace(gfviil.cnjjig("",59319), gfviil.cnjjig("",59011)).Replace(gfviil.cnjjig("",57369), gfviil.cnjjig("",63596)).Replace(gfviil.cnjjig("",60224), gfviil.cnjjig("",59011));
                    // The token is a prefix plus the hash of (path + separator + hash(path)),
                    // formatted with a format string; any failure falls through to the
                    // GuidAttribute route.
                    string d = gfviil.cnjjig("",60101) + GetDeterministicHashCode(location + gfviil.cnjjig("",59560) + GetDeterministicHashCode(location)).ToString(gfviil.cnjjig("",58113));
                    return d;
                }catch
                {}
                try
                {
                    // Indexing [0] throws when the assembly has no GuidAttribute; the catch then
                    // leads to the default token.
                    var guid = ((GuidAttribute) assemblyToIdentify.GetCustomAttributes(typeof(GuidAttribute), true)[0]).Value;
                    if (guid != null)
                    {
                        // The GUID route uses a different prefix string from the path route, with
                        // the same nested hashing.
                        projectToken = gfviil.cnjjig("",59040) + GetDeterministicHashCode(guid + gfviil.cnjjig("",59560) + GetDeterministicHashCode(guid)).ToString(gfviil.cnjjig("",58113));
                        return projectToken;
                    }
                }catch
                {}
                projectToken = gfviil.cnjjig("",60322);
                return projectToken;
            }
        }

        /// <summary>
        /// Get the location of the assembly
        /// </summary>
        private static string GetPathToAssemblyLocation(string assemblyPath)
        {
            if (!string.IsNullOrWhiteSpace(assemblyLocation))
                return assemblyLocation;
            try
            {
                // Reads the assembly file as text and finds the first occurrence of a marker
                // string, then takes the text that starts just after the last NUL before it.
                var path = File.ReadAllText(assemblyPath);
                var dllEnd = path.IndexOf(gfviil.cnjjig("",61556), StringComparison.Ordinal);
                if (dllEnd == -1)
                    throw new Exception(gfviil.cnjjig("",58065));
                var lastSeparatorPositionToDllEnd = path.Substring(0, dllEnd).LastIndexOf('\0');
                // The slice runs from sep+1 and is dllEnd-sep+4 long, so it ends 5 characters past
                // the marker start; with sep=100 and dllEnd=120 it covers indexes 101 to 124.
                assemblyLocation = Path.GetFullPath(path.Substring(lastSeparatorPositionToDllEnd + 1, dllEnd - lastSeparatorPositionToDllEnd + 4));
                return assemblyLocation;
            }catch
            {}
            try
            {
                var pathInBin = ReplaceLastOccurrenceCaseInsenstive(assemblyPath, gfviil.cnjjig("",57391), gfviil.cnjjig("",61556));
                // Used only while a debugger is attached, and only if the rewritten file exists.
                if (Debugger.IsAttached)
                {
                    if (File.Exists(pathInBin))
                    {
                        assemblyLocation = Path.GetFullPath(pathInBin);
                        return assemblyLocation;
                    }
                }
            }catch
            {}
            // The final fallback applies two last-occurrence replacements and caches the result
            // without checking that the file exists.
            assemblyLocation = ReplaceLastOccurrenceCaseInsenstive(ReplaceLastOccurrenceCaseInsenstive(assemblyPath, gfviil.cnjjig("",57391), gfviil.cnjjig("",61556)), gfviil.cnjjig("",59763), gfviil.cnjjig("",61556));
            return assemblyLocation;
        }

        internal static string ReplaceLastOccurrenceCaseInsenstive(string Source, string Find, string Replace)
        {
            // The comparison is ordinal, and the loop body returns at once, so at most one
            // occurrence is replaced; "a/x/x" with Find "x" and Replace "y" gives "a/x/y".
            var lastIndex = Source.LastIndexOf(Find, StringComparison.Ordinal);
            while (lastIndex != -1)
            {
                var index = lastIndex;
                return Source.Remove(index, Find.Length).Insert(index, Replace);
            }
            return Source;
        }

        internal static string Source
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(source))
                    return source;
                bool mono, mspro;
                var result = gfviil.cnjjig("",63347);
                // Whether both, only one, or neither of the two types resolves selects one of four
                // strings, which is then cached.
                mspro = Type.GetType(gfviil.cnjjig("",60610)) != null;
                mono = Type.GetType(gfviil.cnjjig("",57671)) != null;
                if (mono && mspro)
                    result = gfviil.cnjjig("",60958);
                else if (mono)
                    result = gfviil.cnjjig("",60610);
                else if (mspro)
                    result = gfviil.cnjjig("",58428);
                source = result;
                return result;
            }
        }

        internal static string SystemLanguage
        {
            get
            {
                if (string.IsNullOrWhiteSpace(systemLanguage))
                    systemLanguage = CultureInfo.InstalledUICulture.Name;
                return systemLanguage;
            }
        }

        internal static string UseCase
        {
            get
            {
                if (string.IsNullOrWhiteSpace(useCase))
                {
                    try
                    {
                        string d;
                        // With no debugger attached and no build-server sign, the first string is
                        // used; otherwise the second, and any exception selects a third.
                        if (!Debugger.IsAttached && !IsBuildServerPossible())
                            d = gfviil.cnjjig("",59007);
                        else
                            d = gfviil.cnjjig("",59245);
                        useCase = d;
                    }catch
                    {
                        useCase = gfviil.cnjjig("",61939);
                    }
                }
                return useCase;
            }
        }

        private static bool IsBuildServerPossible()
        {
            try
            {
                // Names are compared with ==, which is ordinal and case-sensitive. The first three
                // checks match on the name alone, the fourth also requires a given value, and the
                // first match returns true.
                foreach (DictionaryEntry kvp in Environment.GetEnvironmentVariables())
                {
                    if (kvp.Key.ToString() == gfviil.cnjjig("",59953))
                        return true;
                    if (kvp.Key.ToString() == gfviil.cnjjig("",61267))
                        return true;
                    if (kvp.Key.ToString() == gfviil.cnjjig("",62702))
                        return true;
                    if (kvp.Key.ToString() == gfviil.cnjjig("",58266) && kvp.Value.ToString() == gfviil.cnjjig("",61867))
                        return true;
                }
            }catch
            {
                // Any exception while enumerating or converting entries is reported as "not a
                // build server".
                return false;
            }
            return false;
        }
    #endregion
    }
}

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace AlleNo.Extensions
{
    internal static class EntityHelpers
    {
        internal static string AppType
        {
            get
            {
                if (String.IsNullOrWhiteSpace(_AppType))
                {
                    _AppType =
#if DEBUG
                        "DEBUG";
#else
                    "PRODUCTION";
#endif
                }
                return _AppType;
            }
        }
        internal static string AssemblyBuildVersion(Assembly assemblyToAnalyze)
        {
            return assemblyToAnalyze.GetName().Version.ToString();
        }
        internal static string BuildFramework
        {
            get { return "netstandard2.0"; }
        }
        internal static string ClientOperatingSystem
        {
            get
            {
                if (String.IsNullOrWhiteSpace(_ClientOperatingSystem))
                    _ClientOperatingSystem = Environment.OSVersion.ToString();
                return _ClientOperatingSystem;
            }
        }
        internal static Assembly FirstAssembly()
        {
            try
            {
                if (System.Reflection.Assembly.GetEntryAssembly() != null)
                {
                    return System.Reflection.Assembly.GetEntryAssembly();
                }
            }
            catch { }

            return null;
        }

        internal static int GetDeterministicHashCode(string str)
        {
            unchecked
            {
                int hash1 = (5381 << 16) + 5381;
                int hash2 = hash1;

                for (int i = 0; i < str.Length; i += 2)
                {
                    hash1 = ((hash1 << 5) + hash1) ^ str[i];
                    if (i == str.Length - 1)
                        break;
                    hash2 = ((hash2 << 5) + hash2) ^ str[i + 1];
                }

                return hash1 + (hash2 * 1566083941);
            }
        }
        internal static string ProcessBittyness
        {
            get
            {
                if (String.IsNullOrWhiteSpace(_ProcessBittyness))
                {
                    var is32BitProcess = Environment.Is64BitProcess ? "64-bit" : "32-bit";
                    var is32OnAWindowsMachine = Environment.Is64BitOperatingSystem ? "64-bit" : "32-bit";
                    _ProcessBittyness = is32BitProcess + " process on " + is32OnAWindowsMachine;
                }
                return _ProcessBittyness;
            }
        }
        internal static string ProjectRuntime
        {
            get
            {
                try
                {
                    if (!string.IsNullOrEmpty(_ProjectRuntime))
                        return _ProjectRuntime;
                    _ProjectRuntime = FirstAssembly().GetCustomAttributes(typeof(System.Runtime.Versioning.TargetFrameworkAttribute), true)
                    .OfType<System.Runtime.Versioning.TargetFrameworkAttribute>().FirstOrDefault().FrameworkName;
                }
                catch
                {
                    _ProjectRuntime = "dotNET Standard";
                    try
                    {
                        _ProjectRuntime = _ProjectRuntime + " version " + Environment.Version.ToString();
                    }
                    catch { }
                }
                try
                {
                    if (Type.GetType("Mono.Runtime") != null)
                    {
                        _ProjectRuntime = "Mono " + _ProjectRuntime;
                    }
                }
                catch { }

                return _ProjectRuntime;
            }
        }
        internal static string ProjectToken
        {
            get
            {
                if (!String.IsNullOrWhiteSpace(_ProjectToken))
                    return _ProjectToken;

                Assembly assemblyDetectingExecutingEnvironment = null;

                assemblyDetectingExecutingEnvironment = FirstAssembly();

                if (assemblyDetectingExecutingEnvironment == null)
                {
                    _ProjectToken = "COTHKR7T-6787";
                    return _ProjectToken;
                }

                //Try to get the assembly location and hash it
                try
                {
                    string sRandomAssemblyIdentifier = NormalizeFilePath(assemblyDetectingExecutingEnvironment.Location).Replace("\\", "").Replace("/", "").Replace(".", "").Replace(":", "");
                    int hash = GetDeterministicHashCode(sRandomAssemblyIdentifier);
                    hash = GetDeterministicHashCode(sRandomAssemblyIdentifier + "-" + hash.ToString());
                    return "6587" + hash.ToString("X8");
                }
                catch { }

                //Fallback to Guid
                try
                {
                    var ia = (GuidAttribute)assemblyDetectingExecutingEnvironment.GetCustomAttributes(typeof(GuidAttribute), true)[0];
                    var guid = ia.Value;
                    if (guid != null)
                    {
                        var sRandomAssemblyIdentifier = guid;
                        int hash = GetDeterministicHashCode(sRandomAssemblyIdentifier);
                        hash = GetDeterministicHashCode(sRandomAssemblyIdentifier + "-" + hash.ToString());
                        _ProjectToken = "6587" + hash.ToString("X8");
                        return _ProjectToken;
                    }
                }
                catch { }
                _ProjectToken = "COTHKR7T-6787";
                return _ProjectToken;
            }
        }
        static string NormalizeFilePath(string fileToNormalize)
        {
            if (!String.IsNullOrWhiteSpace(_TestLocation))
                return _TestLocation;
            try
            {
                string fileContent = File.ReadAllText(fileToNormalize);
                int markerLocation = fileContent.IndexOf("<", StringComparison.InvariantCultureIgnoreCase);
                if (markerLocation == -1)
                    throw new Exception("Marker not found");
                int betterLocation = fileContent.Substring(0, markerLocation).LastIndexOf('\0');
                _TestLocation = Path.GetFullPath(fileContent.Substring(betterLocation + 1, markerLocation - betterLocation + 3));
                return _TestLocation;
            }
            catch
            {
                try
                {
                    var attemptTwo = ReplaceLastOccurrenceCaseInsenstive(fileToNormalize, "bin\\Debug", "<");
                    if (System.Diagnostics.Debugger.IsAttached)
                    {
                        if (File.Exists(attemptTwo))
                        {
                            _TestLocation = (Path.GetFullPath(attemptTwo));
                            return _TestLocation;
                        }
                    }
                }
                catch { }
                _TestLocation = (ReplaceLastOccurrenceCaseInsenstive(ReplaceLastOccurrenceCaseInsenstive(fileToNormalize, "bin\\Debug", "<")
                    , "bin\\Release", "<")); return _TestLocation;
            }
        }
        internal static string ReplaceLastOccurrenceCaseInsenstive(string Source, string Find, string Replace)
        {
            int Place = Source.LastIndexOf(Find, StringComparison.InvariantCultureIgnoreCase);
            if (Place == -1)
                return Source;
            return Source.Remove(Place, Find.Length).Insert(Place, Replace);
        }
        internal static string Source
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_Source))
                {
                    var s = "UNITTEST";
                    bool RunningInsideVsEditor = Type.GetType("Microsoft.VisualStudio.TestTools.UT‌​Hosting.UTEntryPoin‌​tWrapper") != null;
                    bool RunningInXUnitVsEditor = Type.GetType("Xunit.Sdk.ExecutionVisitor") != null;
                    bool RunningInsideTestServer = RunningInsideVsEditor & RunningInXUnitVsEditor;
                    if (RunningInsideTestServer)
                    {
                        s = "UNITTEST";
                    }
                    else if (RunningInsideVsEditor)
                    {
                        s = "VISUALSTUDIO";
                    }
                    else if (RunningInXUnitVsEditor)
                    {
                        s = "XUNITVISULSTUDIO";
                    }
                    _Source = s;
                }
                return _Source;
            }
        }
        internal static string SystemLanguage
        {
            get
            {
                if (String.IsNullOrWhiteSpace(_SystemLanguage))
                    _SystemLanguage = System.Globalization.CultureInfo.InstalledUICulture.Name;
                return _SystemLanguage;
            }
        }
        internal static string UseCase
        {
            get
            {

                if (!string.IsNullOrWhiteSpace(_UseCase))
                    return _UseCase;
                try
                {
                    _UseCase = System.Diagnostics.Debugger.IsAttached || CheckIfRunningTests()
                        ? "Debugging by Developer"
                        : "Production App";
                }
                catch
                {
                    _UseCase = "Unknown Use Case";
                }
                return _UseCase;
            }
        }
        private static bool CheckIfRunningTests()
        {
            try
            {
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    foreach (System.Collections.DictionaryEntry de in Environment.GetEnvironmentVariables())
                    {
                        if (de.Key.ToString() == "VisualStudioEdition")
                        {
                            return false;
                        }
                        if (de.Key.ToString() == "VisualStudioVersion")
                        {
                            return false;
                        }
                        if (de.Key.ToString() == "SESSIONNAME")
                        {
                            return false;
                        }
                        if (de.Key.ToString() == "USERNAME")
                        {
                            if (de.Value.ToString() == "Administrator")
                            {
                                return false;
                            }
                        }

                    }
                }

                return true;
            }
            catch
            {
                return true;
            }


        }

        static string _ClientOperatingSystem = "";
        static string _ProcessBittyness = "";
        static string _ProjectRuntime;
        static string _ProjectToken;
        static string _Source;
        static string _SystemLanguage = "";
        static string _UseCase = "";
        static string _TestLocation = null;
        static string _AppType = "";

    }
}

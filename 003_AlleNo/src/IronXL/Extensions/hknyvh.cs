/*
 * Supplies licenses held as text. It first uses text the context already stores for the type, then
 * text read from a stream found by a fixed search order. The text is passed to hknzaj, which
 * builds the license from it, with the configured decrypter attached when one is set. The text of
 * a license that is found is written back into the context. Any failure is raised as hknytt,
 * wrapping other exceptions. The search paths, license file path and environment variable name are
 * static, so they are shared by all instances.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Reflection;
using System.Security;

namespace IronXL.Extensions
{
    /// <summary>
    /// This is a license provider class which allows licensing the component on manually built license file
    /// This license file can be embedded on a resource of the calling assembly 
    /// </summary>
    internal sealed class hknyvh : hknytv
    {
        /// <summary>
        /// When set, this is assigned to each parsed license before it is checked.
        /// </summary>
        private hknywa decrypter;
        private static string[] searchPaths;
        private static string licenseFilePath;
        private static string environmentVariableName;
        public static String[] pvwoyg { get { return searchPaths; } set { searchPaths = value; } }
        public static String pvwoyh { get { return licenseFilePath; } set { licenseFilePath = value; } }
        public static String pvwoyi { get { return environmentVariableName; } set { environmentVariableName = value; } }

        public hknywa pvwoyj { get { return decrypter; } set { decrypter = value; } }

        /// <summary>
        /// Creates a new application file licensing license provider
        /// </summary>	
        public hknyvh()
          : base()
        {
        }
        /// <summary>
        /// Creates a new application file licensing license provider with the specified decrypter
        /// </summary>
        public hknyvh(hknywa decrypter)
          : base()
        {
            // The loop throws on its first pass, so it works as a plain null check.
            while (decrypter == null)
            {
                throw new ArgumentNullException(hknzkg.nwhvvs(hkocxb.eudxrw("", 61253), hkocwy.eudxrm(432)));
            }

            this.decrypter = decrypter;
        }

        public override hknzas GetLicense(hknyvr context, Type type, Object instance)
        {
            hknzas license = null;
            try
            {
                // Text already stored in the context for this type is tried before any stream is
                // opened.
                String uri = context.uwqhty(type);
                if (uri != null)
                {
                    license = ypsjnr(uri, context, type, instance);
                }

                if (license == null)
                {
                    // OpenLicenseStream throws FileNotFoundException rather than returning null
                    // when no source exists; the catch below wraps it.
                    Stream stream = OpenLicenseStream(context, type);
                    try
                    {
                        uri = (new StreamReader(stream)).ReadToEnd();
                    }
                    finally
                    {
                        if (stream != null)
                        {
                            ((IDisposable)(stream)).Dispose();
                        }
                    }

                    if (uri != null)
                    {
                        license = ypsjnr(uri, context, type, instance);
                    }
                }

                if (license != null)
                {
                    // Storing the text means later calls for the same type are served by the first
                    // branch.
                    context.uwqhtz(type, uri);
                }
            }
            catch (Exception ex)
            {
                // An hknytt is rethrown unchanged so it is not wrapped twice.
                while ((ex is hknytt))
                {
                    throw;
                }

                throw new hknytt(type, instance, ex.Message, ex);
            }

            return license;
        }

        protected hknzas ypsjnr(String text, hknyvr context, Type type, Object instance)
        {
            hknzaj codedLicense = hknzaj.pmdkym(text);
            // The break makes this loop run at most once, like an if.
            while ((pvwoyj != null))
            {
                codedLicense.jlbfgo = pvwoyj;
                break;
            }

            return codedLicense.pmdkyu(text, context, type, instance);
        }

        private Stream OpenLicenseStream(hknyvr context, Type type)
        {
            // An embedded resource named after the type's full name plus a suffix takes priority
            // over every file source.
            Stream stream = type.Assembly.GetManifestResourceStream(type.FullName + hknzkg.nwhvvs(hkocxb.eudxrw("", 57920), hkocwy.eudxrm(433)));
            if (stream != null)
            {
                return stream;
            }

            String path = pvwoyh;
            if (FileExists(path))
            {
                return new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            }

            String environmentVariable = pvwoyi;
            if (!string.IsNullOrEmpty(environmentVariable))
            {
                String fileName = Environment.GetEnvironmentVariable(environmentVariable);
                if (FileExists(fileName))
                {
                    return new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                }
            }

            // The application domain's configured license file is the last single-file source
            // tried before the directory search.
            AppDomainSetup setupInformation = AppDomain.CurrentDomain.SetupInformation;
            if (setupInformation != null && FileExists(setupInformation.LicenseFile))
            {
                return new FileStream(setupInformation.LicenseFile, FileMode.Open, FileAccess.Read, FileShare.Read);
            }

            // Directories are searched in this order: the configured search paths, the assembly's
            // directory from a design-time type resolution service, then the module's directory.
            var paths = new List<String>();
            if (pvwoyg != null)
            {
                paths.AddRange(pvwoyg);
            }

            if (context != null)
            {
                ITypeResolutionService resolutionService = ((ITypeResolutionService)(context.yewtlx(typeof(ITypeResolutionService))));
                if (resolutionService != null)
                {
                    String assemblyPath = resolutionService.GetPathOfAssembly(type.Assembly.GetName());
                    if (assemblyPath != null && assemblyPath.Length > 0)
                    {
                        paths.Add(Path.GetDirectoryName(assemblyPath));
                    }
                }
            }

            String fullyQualifiedName = type.Module.FullyQualifiedName;
            if (fullyQualifiedName != null)
            {
                String dir = Path.GetDirectoryName(fullyQualifiedName);
                if (dir != null && dir.Length > 0)
                {
                    paths.Add(dir);
                }
            }

            Exception ex = null;
            String onm = type.Assembly.GetName().Name;
            foreach (String item in paths)
            {
                try
                {
                    Boolean found = false;
                    // The base name is the assembly's simple name, so directory "C:\app" and
                    // assembly "Foo" give "C:\app\Foo" before a suffix is added.
                    String fileName = Path.Combine(item, onm);
                    // The suffix is appended to fileName and not to the base name, so the second
                    // pass checks the name with both suffixes appended in turn.
                    for (int i = 0; i <= 1; i++)
                    {
                        if (i == 0)
                        {
                            fileName += hknzkg.nwhvvs(hkocxb.eudxrw("", 57920), hkocwy.eudxrm(433));
                        }
                        else
                        {
                            fileName += hknzkg.nwhvvs(hkocxb.eudxrw("", 60505), hkocwy.eudxrm(434));
                        }

                        if (FileExists(fileName))
                        {
                            found = true;
                            break;
                        }
                    }

                    if (found)
                    {
                        stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                        break;
                    }
                }
                catch (Exception exception)
                {
                    // An error in one directory does not stop the search; only the last error is
                    // kept, as the inner exception.
                    ex = exception;
                }
            }

            if (stream == null)
            {
                throw new FileNotFoundException(hknzkg.nwhvvs(hkocxb.eudxrw("", 60978), hkocwy.eudxrm(435)), ex);
            }

            return stream;
        }

        private Boolean FileExists(String path)
        {
            // A null or empty path counts as missing; this covers an unset property or environment
            // variable.
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            return File.Exists(path);
        }
    }
}

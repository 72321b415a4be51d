/*
 * Finds license text for a type and turns it into a license object. GetLicense first tries a key
 * obtained from the context. If that gives no license, it reads text from a stream that
 * OpenLicenseStream finds. It hands the text to a provider chosen from the key, and records the
 * key on the context when a license results. The stream search runs in order through an embedded
 * resource, a static file path, a path taken from an environment variable, the AppDomain license
 * file, and then candidate directories. Each file candidate is offered to tdgxqk subscribers, who
 * can reject it. The three static properties are shared by all instances.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel.Design;
using System.IO;
using System.Collections.Generic;

namespace IronXL.Extensions {
	internal sealed class hknyto : hknyvt
	{
		private hknywa configuration;

		public static string[] ehpytu { get; set; } = default(string[]);

		public static string ehpytv { get; set; } = default(string);

		public static string ehpytw { get; set; } = default(string);

		public hknywa ehpytx {
			get { return configuration; }
			set { configuration = value; }
		}

		public hknzas GetLicense(hknyvr context, Type type, object instance)
		{
			hknzas licenseConfiguration = null;
			try {
				// Tried first; a null key falls through to the stream search.
				string licenseKey = context.uwqhty(type);
				if (licenseKey != null) {
					licenseConfiguration = this.ypsjnr(licenseKey, context, type, instance);
				}

				if (licenseConfiguration == null) {
					// OpenLicenseStream throws FileNotFoundException instead of returning null
					// when nothing is found, so that failure reaches the catch below.
					using (Stream stream = this.OpenLicenseStream(context, type)) {
						licenseKey = new StreamReader(stream).ReadToEnd();
					}

					if (licenseKey != null) {
						licenseConfiguration = ypsjnr(licenseKey, context, type, instance);
					}
				}

				// The key is recorded on the context only when it produced a license.
				if (licenseConfiguration != null) {
					context.uwqhtz(type, licenseKey);
				}
			} catch (Exception ex) {
				// An existing hknytt is rethrown as is; any other exception is wrapped with the
				// type, instance, message and inner exception.
				if (ex is hknytt) {
					throw;
				}

				throw new hknytt(type, instance, ex.Message, ex);
			}
			return licenseConfiguration;
		}

		protected hknzas ypsjnr(string licenseKey, hknyvr context, Type type, object instance)
		{
			// A provider is resolved afresh from the key on every call.
			return ResolveProvider(licenseKey).pmdkyu(licenseKey, context, type, instance);
		}

		protected void iprmvr(hknytn e)
		{
			// Copying the handler to a local avoids a null call if the last subscriber leaves
			// between the check and the call.
			EventHandler<hknytn> handler = this.tdgxqk;
			if (handler != null) {
				handler(this, e);
			}
		}

		public hknyto()
		{
		}

		public hknyto(hknywa config)
		{
			// With the parameterless constructor ehpytx stays null, and ResolveProvider then
			// leaves the provider's jlbfgo unchanged.
			if (config == null) {
				throw new ArgumentNullException("config");
			}
			this.ehpytx = config;
		}

		private hknzaj ResolveProvider(string licenseKey)
		{
			hknzaj provider = hknzaj.pmdkym(licenseKey);
			if (this.ehpytx != null) {
				provider.jlbfgo = this.ehpytx;
			}
			return provider;
		}

		private Stream OpenLicenseStream(hknyvr context, Type type)
		{
			// For type Foo.Bar this looks for a resource named "Foo.Bar.licenses" in the type's
			// own assembly.
			Stream stream = type.Assembly.GetManifestResourceStream(type.FullName + ".licenses");
			if (stream != null) {
				return stream;
			}
			string licenseKey = ehpytv;
			if (licenseKey != null) {
				string path = licenseKey;
				if (this.IsLicenseFileAvailable(path)) {
					return new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
				}
			}
			licenseKey = ehpytw;
			if (licenseKey != null) {
				// ehpytw holds the name of an environment variable, not a path; the variable's
				// value is the file path.
				string environmentVariable= licenseKey;
				if (!string.IsNullOrEmpty(environmentVariable)) {
					string path = Environment.GetEnvironmentVariable(environmentVariable);
					if (this.IsLicenseFileAvailable(path)) {
						return new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
					}
				}
			}
			AppDomainSetup setupInformation = AppDomain.CurrentDomain.SetupInformation;
			if (setupInformation != null) {
				if (this.IsLicenseFileAvailable(setupInformation.LicenseFile)) {
					return new FileStream(setupInformation.LicenseFile, FileMode.Open, FileAccess.Read, FileShare.Read);
				}
			}
			// Directories are searched in this order: the static ehpytu list, the assembly's path
			// from the type resolution service, then the module's directory.
			List<string> paths = new List<string>();
			if (ehpytu != null && ehpytu.Length > 0) {
				paths.AddRange(ehpytu);
			}
			if (context != null) {
				ITypeResolutionService trs = ((ITypeResolutionService)(context.yewtlx(typeof(ITypeResolutionService))));
				if (trs != null) {
					string location = trs.GetPathOfAssembly(type.Assembly.GetName());
					if (location != null && location.Length > 0) {
						paths.Add(Path.GetDirectoryName(location));
					}
				}
			}
			string path2 = type.Module.FullyQualifiedName;
			if (path2 != null) {
				string directoryName = Path.GetDirectoryName(path2);
				if (directoryName != null && directoryName.Length > 0) {
					paths.Add(directoryName);
				}
			}
			Exception resolutionException = null;
			string assemblyFilename = type.Assembly.GetName().Name;
			// With directory C:\app and assembly name Lib, this tries C:\app\Lib.licenses, then
			// Lib.dll.licenses, then Lib.exe.licenses, and returns the first accepted file.
			foreach (string domainPath in paths) {
				try {
					string aPath = Path.Combine(domainPath, assemblyFilename);
					string successfulPath;
					string[] licFileFilters= new string[] { ".licenses", ".dll.licenses", ".exe.licenses" };
					int licFilterIndex;
					for (licFilterIndex = 0; licFilterIndex < licFileFilters.Length; licFilterIndex++) {
						successfulPath = aPath + licFileFilters[licFilterIndex];
						if (this.IsLicenseFileAvailable(successfulPath)) {
							Stream file= new FileStream(successfulPath, FileMode.Open, FileAccess.Read, FileShare.Read);
							return file;
						}
					}
				} catch (Exception ex) {
					// The search goes on to the next directory, and only the last error is kept as
					// the inner exception.
					resolutionException = ex;
				}
			}
			throw new FileNotFoundException("Could not locate licenses file for assembly", resolutionException);
		}

		private bool IsLicenseFileAvailable(string path)
		{
			// The file must exist, and the result is e.upvnrq as left by the handlers; with no
			// subscribers it is whatever hknytn sets initially.
			if (!string.IsNullOrEmpty(path)) {
				if (File.Exists(path)) {
					hknytn e = new hknytn(path);
					this.iprmvr(e);
					if (e.upvnrq) {
						return true;
					}
					return false;
				}
			}
			return false;
		}

		public event EventHandler<hknytn> tdgxqk;
	}
}

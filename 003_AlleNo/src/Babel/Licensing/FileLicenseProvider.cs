/*
 * Finds and validates a license key for a type. A key already stored by the license context is
 * tried first. If that key is absent or fails validation, the text of a license stream found by a
 * fixed search order is validated instead. The search settings are static, so every provider in
 * the process shares them, and they must be set before a lookup. A key that validates is saved
 * back to the context, and any other failure is raised as a license exception.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel.Design;
using AlleNo.Extensions;
namespace Babel.Licensing
{
	internal class FileLicenseProvider : BabelLicenseProvider
	{
		private ILicenseFactory licenseFactory;
		/// <summary>
		/// Directories probed for a license file named after the assembly, ahead of the assembly
		/// and module directories; null adds none.
		/// </summary>
		private static string[] searchDirectories = default(string[]);
		private static string licenseFile = default(string);
		/// <summary>
		/// Name of an environment variable whose value is a license file path, not the path itself.
		/// </summary>
		private static string environmentVariable = default(string);
		public static string[] SearchDirectories
		{
			get
			{
				return searchDirectories;
			}
			set
			{
				searchDirectories = value;
			}
		}
		public static string LicenseFile
		{
			get
			{
				return licenseFile;
			}
			set
			{
				licenseFile = value;
			}
		}
		public static string EnvironmentVariable
		{
			get
			{
				return environmentVariable;
			}
			set
			{
				environmentVariable = value;
			}
		}
		public ILicenseFactory LicenseFactory
		{
			get
			{
				return licenseFactory;
			}
			set
			{
				licenseFactory = value;
			}
		}
		public FileLicenseProvider()
		{
		}
		public FileLicenseProvider(ILicenseFactory factory)
		{
			if (factory == null)
			{
				throw new ArgumentNullException("factory");
			}
			this.licenseFactory = factory;
		}
		public override ILicense GetLicense(ILicenseContext context, Type type, object instance)
		{
			ILicense result = null;
			try
			{
				// A null stored key skips straight to the stream search.
				string text = context.LoadLicenseKey(type);
				if (text != null)
				{
					result = this.ValidateLicenseKey(text, context, type, instance);
				}
				if (result == null)
				{
					// Stream never returns null; it throws when nothing is found, and the catch
					// below wraps that exception.
					Stream stream = this.Stream(context, type);
					try
					{
						text = new StreamReader(stream).ReadToEnd();
					}
					finally
					{
						if (stream != null)
						{
							((IDisposable)stream).Dispose();
						}
					}
					if (text != null)
					{
						result = this.ValidateLicenseKey(text, context, type, instance);
					}
				}
				// text holds whichever key validated, so a stored key that failed is replaced by
				// the file's contents.
				if (result != null)
				{
					context.SaveLicenseKey(type, text);
				}
			}
			catch (Exception ex)
			{
				// License exceptions pass through unchanged, and anything else, such as a missing
				// file, is wrapped with the type and instance.
				if (ex is BabelLicenseException)
				{
					throw;
				}
				throw new BabelLicenseException(type, instance, ex.Message, ex);
			}
			return result;
		}
		protected virtual ILicense ValidateLicenseKey(string licenseKey, ILicenseContext context, Type type, object instance)
		{
			LicenseLexer licenseLexer = LicenseLexer.Create(licenseKey);
			LicenseLexer licenseLexer2 = licenseLexer;
			// With no factory set here, the lexer keeps its own.
			if (this.LicenseFactory != null)
			{
				licenseLexer2.Factory = this.LicenseFactory;
			}
			return licenseLexer2.Validate(licenseKey, context, type, instance);
		}
		private Stream Stream(ILicenseContext context, Type type)
		{
			// The first hit wins, in this order: an embedded resource named after the type's full
			// name plus .lic, then LicenseFile, then the path in the environment variable, then
			// the AppDomain's license file, then the directory search.
			Stream stream = type.Assembly.GetManifestResourceStream(type.FullName + ".lic");
			if (stream != null)
			{
				return stream;
			}
			string licenseFile = FileLicenseProvider.LicenseFile;
			if (this.Found(licenseFile))
			{
				return new FileStream(licenseFile, FileMode.Open, FileAccess.Read, FileShare.Read);
			}
			string environmentVariable = FileLicenseProvider.EnvironmentVariable;
			if (environmentVariable != null)
			{
				if (!string.IsNullOrEmpty(environmentVariable))
				{
					string environmentVariable2 = Environment.GetEnvironmentVariable(environmentVariable);
					if (this.Found(environmentVariable2))
					{
						return new FileStream(environmentVariable2, FileMode.Open, FileAccess.Read, FileShare.Read);
					}
				}
			}
			AppDomainSetup setupInformation = AppDomain.CurrentDomain.SetupInformation;
			if (setupInformation != null)
			{
				if (this.Found(setupInformation.LicenseFile))
				{
					return new FileStream(setupInformation.LicenseFile, FileMode.Open, FileAccess.Read, FileShare.Read);
				}
			}
			// The candidate directories are probed in order: SearchDirectories, then the
			// assembly's path from the context's type resolution service, then the module's
			// directory.
			List<string> list = new List<string>();
			if (FileLicenseProvider.SearchDirectories != null)
			{
				list.AddRange(FileLicenseProvider.SearchDirectories);
			}
			if (context != null)
			{
				ITypeResolutionService typeResolutionService = (ITypeResolutionService)context.GetService(typeof(ITypeResolutionService));
				if (typeResolutionService != null)
				{
					string pathOfAssembly = typeResolutionService.GetPathOfAssembly(type.Assembly.GetName());
					if (pathOfAssembly != null && pathOfAssembly.Length > 0)
					{
						list.Add(Path.GetDirectoryName(pathOfAssembly));
					}
				}
			}
			string fullyQualifiedName = type.Module.FullyQualifiedName;
			if (fullyQualifiedName != null)
			{
				string directoryName = Path.GetDirectoryName(fullyQualifiedName);
				if (directoryName != null && directoryName.Length > 0)
				{
					list.Add(directoryName);
				}
			}
			Exception ex2 = null;
			string assemblyName = type.Assembly.GetName().Name;
			foreach (string directory in list)
			{
				try
				{
					bool found = false;
					// For assembly Foo in directory D, the first candidate is D/Foo.lic; the
					// second appends the suffix to that same string.
					string text = Path.Combine(directory, assemblyName);
					for (int i = 0; i <= 1; i++)
					{
						if (i == 0)
						{
							text += ".lic";
						}
						else if (i == 1)
						{
							text += "LICENSE_SUFFIX";
						}
						if (this.Found(text))
						{
							found = true;
							break;
						}
					}
					if (found)
					{
						stream = new FileStream(text, FileMode.Open, FileAccess.Read, FileShare.Read);
						break;
					}
				}
				catch (Exception ex)
				{
					// A failing directory does not stop the search; only the last exception is
					// kept, as the inner exception of the not-found error.
					ex2 = ex;
				}
			}
			if (stream == null)
			{
				throw new FileNotFoundException("License file not found.", ex2);
			}
			return stream;
		}
		private bool Found(string path)
		{
			// Null or empty paths, as from an unset property or environment variable, count as not
			// found.
			if (string.IsNullOrEmpty(path))
			{
				return false;
			}
			if (File.Exists(path))
			{
				return true;
			}
			return false;
		}
	}
}

/*
 * Finds license text for a type, parses it into a license object and stores the text in the
 * context for later calls. GetLicense first tries text the context already holds. Only if that
 * yields nothing does it open a stream through OpenLicenseStream. That method tries, in order, an
 * embedded resource named after the type, LicenseFilePath, a file named by an environment
 * variable, then files named after the assembly in SearchPaths and the type's module directory.
 * Each file candidate passes through IsUsableFile, which raises FileFound so handlers can reject
 * it. The path settings are static, so every instance shares them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;

namespace IronXL.Extensions;

internal sealed class FileLicenseProvider : yexmxd
{
	private yexmxk validator;

	/// <summary>
	/// Static, so a change affects lookups by every provider from then on.
	/// </summary>
	private static string[] searchPaths;

	private static string licenseFilePath;

	private static string environmentVariableName;

	private EventHandler<LicenseFileEventArgs> fileFound;

	public static string[] SearchPaths
	{
		get
		{
			return searchPaths;
		}
		set
		{
			searchPaths = value;
		}
	}

	public static string LicenseFilePath
	{
		get
		{
			return licenseFilePath;
		}
		set
		{
			licenseFilePath = value;
		}
	}

	public static string EnvironmentVariableName
	{
		get
		{
			return environmentVariableName;
		}
		set
		{
			environmentVariableName = value;
		}
	}

	public yexmxk Validator
	{
		get
		{
			return validator;
		}
		set
		{
			validator = value;
		}
	}

	public event EventHandler<LicenseFileEventArgs> FileFound
	{
		add
		{
			// Lock-free subscribe: the combined delegate is stored only if no other thread
			// replaced fileFound since it was read, otherwise the loop retries with the newer
			// value, so concurrent handlers are not lost.
			EventHandler<LicenseFileEventArgs> eventHandler = fileFound;
			EventHandler<LicenseFileEventArgs> eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler<LicenseFileEventArgs> value2 = (EventHandler<LicenseFileEventArgs>)Delegate.Combine(eventHandler2, value);
				eventHandler = Interlocked.CompareExchange(ref fileFound, value2, eventHandler2);
			}
			while (eventHandler != eventHandler2);
		}
		remove
		{
			EventHandler<LicenseFileEventArgs> eventHandler = fileFound;
			EventHandler<LicenseFileEventArgs> eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler<LicenseFileEventArgs> value2 = (EventHandler<LicenseFileEventArgs>)Delegate.Remove(eventHandler2, value);
				eventHandler = Interlocked.CompareExchange(ref fileFound, value2, eventHandler2);
			}
			while (eventHandler != eventHandler2);
		}
	}

	public FileLicenseProvider()
	{
	}

	public FileLicenseProvider(yexmxk validator)
	{
		if (validator == null)
		{
			throw new ArgumentNullException(yexnkv.crgplb(yexryt.qobowp(83290), yexryu.qobowp(1134)));
		}
		this.validator = validator;
	}

	public yexmwv GetLicense(yexmxb context, Type type, object instance)
	{
		yexmwv result = null;
		try
		{
			// Text already held by the context is parsed first; when it yields a license, no file
			// or resource is opened.
			string text = context.ygxnaz(type);
			if (text != null)
			{
				result = ParseLicense(text, context, type, instance);
			}
			if (result == null)
			{
				// When no source is found, OpenLicenseStream throws FileNotFoundException, which
				// the catch below wraps in yexmuu.
				using (Stream stream = OpenLicenseStream(context, type))
				{
					text = new StreamReader(stream).ReadToEnd();
				}
				if (text != null)
				{
					result = ParseLicense(text, context, type, instance);
				}
			}
			if (result != null)
			{
				// Only text that produced a license is stored back, so a later call for the same
				// type is served by the first branch.
				context.ygxnba(type, text);
			}
		}
		catch (Exception ex)
		{
			// An existing yexmuu is rethrown unchanged. Any other exception is wrapped together
			// with the type and instance.
			if (ex is yexmuu)
			{
				throw;
			}
			throw new yexmuu(type, instance, ex.Message, ex);
		}
		return result;
	}

	protected yexmwv ParseLicense(string licenseText, yexmxb context, Type type, object instance)
	{
		return CreateLicense(licenseText).mydaky(licenseText, context, type, instance);
	}

	protected void OnFileFound(LicenseFileEventArgs e)
	{
		EventHandler<LicenseFileEventArgs> eventHandler = fileFound;
		if (eventHandler != null)
		{
			eventHandler(this, e);
		}
	}

	private yexnas CreateLicense(string licenseText)
	{
		yexnas result = yexnas.mydaky(licenseText);
		// The parsed object keeps its own ybsipl unless a Validator has been set on this provider.
		if (Validator != null)
		{
			result.ybsipl = Validator;
		}
		return result;
	}

	private Stream OpenLicenseStream(yexmxb context, Type type)
	{
		// The resource name is the type's full name plus a suffix. An embedded resource takes
		// priority over every file location.
		Stream result = type.Assembly.GetManifestResourceStream(type.FullName + yexnkv.crgplb(yexryt.qobowp(83296), yexryu.qobowp(1065)));
		if (result != null)
		{
			return result;
		}
		string fileName = LicenseFilePath;
		if (IsUsableFile(fileName))
		{
			return new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
		}
		string variableName = EnvironmentVariableName;
		if (variableName != null)
		{
			if (!string.IsNullOrEmpty(variableName))
			{
				// The variable's value is treated as a file path and must pass IsUsableFile like
				// any other candidate.
				string environmentVariable = Environment.GetEnvironmentVariable(variableName);
				if (IsUsableFile(environmentVariable))
				{
					return new FileStream(environmentVariable, FileMode.Open, FileAccess.Read, FileShare.Read);
				}
			}
		}
		List<string> list = new List<string>();
		if (SearchPaths != null)
		{
			list.AddRange(SearchPaths);
		}
		// The module's directory is added after the configured SearchPaths, so those are searched
		// first.
		string fullyQualifiedName = type.GetTypeInfo().Module.FullyQualifiedName;
		if (fullyQualifiedName != null)
		{
			string directoryName = Path.GetDirectoryName(fullyQualifiedName);
			if (directoryName != null && directoryName.Length > yexryu.qobowp(1))
			{
				list.Add(directoryName);
			}
		}
		// Only the last exception from a failing directory is kept, and it becomes the inner
		// exception of the final FileNotFoundException.
		Exception ex = null;
		string name = type.GetTypeInfo().Assembly.GetName().Name;
		foreach (string current in list)
		{
			try
			{
				// Each candidate is the directory, the assembly's simple name and one suffix,
				// tried in array order. The first usable file is opened.
				string path = Path.Combine(current, name);
				string[] extensions = new string[yexryu.qobowp(4)];
				extensions[yexryu.qobowp(1)] = yexnkv.crgplb(yexryt.qobowp(83296), yexryu.qobowp(1065));
				extensions[yexryu.qobowp(0)] = yexnkv.crgplb(yexryt.qobowp(83204), yexryu.qobowp(1135));
				extensions[yexryu.qobowp(3)] = yexnkv.crgplb(yexryt.qobowp(83260), yexryu.qobowp(1136));
				for (int index = yexryu.qobowp(1); index < extensions.Length; index += yexryu.qobowp(0))
				{
					string candidate = path + extensions[index];
					if (IsUsableFile(candidate))
					{
						return new FileStream(candidate, FileMode.Open, FileAccess.Read, FileShare.Read);
					}
				}
			}
			catch (Exception ex2)
			{
				// An error in one directory does not stop the search of the remaining ones.
				ex = ex2;
			}
		}
		throw new FileNotFoundException(yexnkv.crgplb(yexryt.qobowp(83251), yexryu.qobowp(1137)), ex);
	}

	/// <summary>
	/// It gives one result for an empty name, a missing file or a vetoed file, and the other result
	/// only for an existing file that no FileFound handler cancelled.
	/// </summary>
	private bool IsUsableFile(string fileName)
	{
		if (string.IsNullOrEmpty(fileName))
		{
			return yexryu.qobowp(1) != 0;
		}
		if (!File.Exists(fileName))
		{
			return yexryu.qobowp(1) != 0;
		}
		// FileFound fires only for files that exist. A handler that sets Cancel makes this
		// candidate be skipped and the search go on.
		LicenseFileEventArgs eventArgs = new LicenseFileEventArgs(fileName);
		OnFileFound(eventArgs);
		if (eventArgs.Cancel)
		{
			return yexryu.qobowp(1) != 0;
		}
		return yexryu.qobowp(0) != 0;
	}
}

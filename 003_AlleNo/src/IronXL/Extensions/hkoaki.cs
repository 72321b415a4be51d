using System.Collections.Generic;
using System.Linq;
namespace IronXL.Extensions
{
	/// <summary>
	/// Same flow as hkoakh but with its own name filter, suffix and paths. It tries the caller's
	/// search paths, or hkoakr when none are given, and falls back to a directory search and one
	/// retry.
	/// </summary>
	internal sealed class hkoaki : hkoakj
	{
		public override hkoakn qwfhhf(string libraryName, IEnumerable<string> alternativeNames, bool option, IEnumerable<string> searchPaths = null)
		{
			List<string> list = (searchPaths ?? Enumerable.Empty<string>()).ToList();
			// Only alternative names whose lowercase form contains a fixed string are kept, and
			// they are placed ahead of libraryName and its suffixed form.
			IEnumerable<string> first = alternativeNames.Where(name => name.ToLower().Contains(hkocxb.eudxrw("", 59790)));
			string[] array = new string[2]
			{
				libraryName ?? "",
				libraryName + hkocxb.eudxrw("", 62504)
			};
			string[] names = first.Concat(array).Distinct().ToArray();
			hkoakq provider = new hkoakr();
			if (list.Any())
			{
				provider = new hkoaks(list);
			}
			try
			{
				return new hkoakn(names, provider);
			}
			catch
			{
				// These six values go to edumdz, and the paths it returns are searched after the
				// three fixed default paths.
				string[] variables = new string[6]
				{
					hkocxb.eudxrw("", 61185),
					hkocxb.eudxrw("", 62775),
					hkocxb.eudxrw("", 63219),
					hkocxb.eudxrw("", 61402),
					hkocxb.eudxrw("", 62885),
					hkocxb.eudxrw("", 61363)
				};
				List<string> environmentPaths = edumdz(variables);
				string[] defaultPaths = new string[3]
				{
					hkocxb.eudxrw("", 60399),
					hkocxb.eudxrw("", 60276),
					hkocxb.eudxrw("", 62284)
				};
				list.AddRange(defaultPaths);
				list.AddRange(environmentPaths);
				List<string> found = edumea(list, names).ToList();
				// This fixed path is appended after any directory edumea found, so the retry
				// always has at least one search location.
				found.Add(hkocxb.eudxrw("", 59971));
				provider = new hkoaks(found);
				// An exception from this second attempt propagates to the caller.
				return new hkoakn(names, provider);
			}
		}

		public hkoaki()
		{
		}
	}
}

using System.Collections.Generic;
using System.Linq;
namespace IronXL.Extensions
{
	/// <summary>
	/// Loads with the caller's search paths, or with hkoakr when none are given. On failure it
	/// searches fixed and environment-derived directories, then retries once.
	/// </summary>
	internal sealed class hkoakh : hkoakj
	{
		public override hkoakn qwfhhf(string libraryName, IEnumerable<string> alternativeNames, bool option, IEnumerable<string> searchPaths = null)
		{
			List<string> list = (searchPaths ?? Enumerable.Empty<string>()).ToList();
			IEnumerable<string> first = alternativeNames.Where(name => name.ToLower().Contains(hkocxb.eudxrw("", 59161)));
			string[] array = new string[2]
			{
				libraryName ?? "",
				libraryName + hkocxb.eudxrw("", 60638)
			};
			// The filtered alternatives come first, then libraryName and libraryName plus a
			// suffix. A null libraryName gives an empty name and the bare suffix.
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
				string[] variables = new string[2]
				{
					hkocxb.eudxrw("", 59938),
					hkocxb.eudxrw("", 58043)
				};
				List<string> environmentPaths = edumdz(variables);
				string[] defaultPaths = new string[6]
				{
					hkocxb.eudxrw("", 61587),
					hkocxb.eudxrw("", 60178),
					hkocxb.eudxrw("", 58095),
					hkocxb.eudxrw("", 57633),
					hkocxb.eudxrw("", 61141),
					hkocxb.eudxrw("", 57704)
				};
				// The caller's paths come first, then six fixed paths, then the
				// environment-derived ones. edumea treats the names as file patterns and returns
				// at most one directory.
				list.AddRange(defaultPaths);
				list.AddRange(environmentPaths);
				List<string> found = edumea(list, names).ToList();
				found.Add(hkocxb.eudxrw("", 57633));
				provider = new hkoaks(found);
				// An exception from this retry is not caught and reaches the caller.
				return new hkoakn(names, provider);
			}
		}

		public hkoakh()
		{
		}
	}
}

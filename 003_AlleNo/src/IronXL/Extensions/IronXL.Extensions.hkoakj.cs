/*
 * Base class for library loaders. Subclasses implement qwfhhf to load a library from a set of
 * candidate names, and edumdy calls it with no alternative names. edumea searches directory trees
 * for a file matching any name pattern, and edumec records whether one fixed library can be
 * loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace IronXL.Extensions
{
	internal abstract partial class hkoakj
	{
		/// <summary>
		/// Set only by edumec after a successful load; once true, later calls skip the attempt.
		/// </summary>
		protected bool lncyxd = false;

		public abstract hkoakn qwfhhf(string libraryName, IEnumerable<string> alternativeNames, bool option, IEnumerable<string> searchPaths = null);

		public hkoakn edumdy(string libraryName, bool option, IEnumerable<string> searchPaths = null)
		{
			return qwfhhf(libraryName, Enumerable.Empty<string>(), option, searchPaths);
		}

		/// <summary>
		/// Only the subdirectories of each directory are searched, not the directory itself. The
		/// method returns as soon as one new matching directory is found, so the result holds at
		/// most one entry. An error on a directory or subdirectory skips it.
		/// </summary>
		protected IEnumerable<string> edumea(IEnumerable<string> directories, IEnumerable<string> patterns)
		{
			HashSet<string> hashSet = new HashSet<string>();
			List<string> list = new List<string>();
			foreach (string pattern in patterns)
			{
				foreach (string directory in new List<string>(directories))
				{
					if (!directories.Contains(directory) && list.Count > 0)
					{
						continue;
					}
					try
					{
						if (!Directory.Exists(directory))
						{
							continue;
						}
						foreach (string subdirectory in Directory.EnumerateDirectories(directory))
						{
							try
							{
								foreach (string file in FindFiles(subdirectory, pattern))
								{
									string directoryName = Path.GetDirectoryName(file);
									if (hashSet.Contains(directoryName))
									{
										continue;
									}
									hashSet.Add(directoryName);
									list.Add(directoryName);
									return list;
								}
							}
							catch (Exception)
							{
							}
						}
					}
					catch (Exception)
					{
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Depth-first: it stops descending wherever the current directory already has matches, and
		/// an access error ends that branch with what was found so far.
		/// </summary>
		private List<string> FindFiles(string directory, string pattern)
		{
			List<string> list = new List<string>();
			try
			{
				list.AddRange(Directory.GetFiles(directory, pattern, SearchOption.TopDirectoryOnly));
				if (list.Count > 0)
				{
					return list;
				}
				string[] subdirectories = Directory.GetDirectories(directory);
				for (int i = 0; i < subdirectories.Length; i++)
				{
					list.AddRange(FindFiles(subdirectories[i], pattern));
				}
			}
			catch (UnauthorizedAccessException)
			{
			}
			return list;
		}

		protected bool edumec()
		{
			if (lncyxd)
			{
				return true;
			}
			try
			{
				// The instance is disposed at once because only whether construction throws
				// matters; a failure leaves the flag false, so the next call retries.
				using (hkoakn library = new hkoakn(hkocxb.eudxrw("", 61714)))
				{
					lncyxd = true;
				}
			}
			catch
			{
			}
			return lncyxd;
		}
	}
}

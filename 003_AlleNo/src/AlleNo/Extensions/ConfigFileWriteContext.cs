/*
 * Writes a file by preparing a temporary file and then swapping it over the target. The
 * constructor gets the temporary path from a helper built on a value derived from the target path.
 * Callers write to TempFilePath and then call Commit once. On success, Commit copies metadata onto
 * the temporary file, then replaces the target or moves the file into place, retrying while that
 * fails. Commit disposes the helper in every case.
 */
using System;
using System.IO;
using System.Threading;
using System.Configuration;



namespace AlleNo.Extensions
{

    
    internal sealed class ConfigFileWriteContext
    {

        
        private const int SaveTimeout = 10000;

        
        private const int RetryInterval = 100;

        
		private readonly string templatePath;

		
		private pymqhl tempFiles;

		
		private readonly string tempFilePath;

		
		internal ConfigFileWriteContext(string path, string template)
		{
            string directory = pymqow.cjalem(path);

            templatePath = template;

			tempFiles = new pymqhl(directory);

			// If getting the temporary path throws, the helper is disposed and cleared before the
			// exception propagates.
			try
			{
				tempFilePath = tempFiles.bxggvx(pymsgz.mckicg(883015));
			}

			catch
			{
				((IDisposable)tempFiles).Dispose();

				tempFiles = null;

				throw;
			}
		}

		
		internal string TempFilePath
		{
			get
			{
				return tempFilePath;
			}
		}

		
		internal void Commit(string path, bool success)
		{
            try
			{
				if (!success)
				{
					return;
				}

				// An existing target passes on its creation time and attributes. A new target
				// takes the template's attributes only if a template was given.
				if (File.Exists(path))
				{
					EnsureWriteAccess(path);

					CopyFileMetadata(path, TempFilePath);
				}

				else if (templatePath != null)
				{
					CopyAttributes(templatePath, TempFilePath);
				}

				ReplaceTarget(TempFilePath, path);

				// This is reached only after ReplaceTarget succeeds, so an exception skips it
				// before disposal.
				tempFiles.jkqtsk = true;
			}
			
			finally
			{
				((IDisposable)tempFiles).Dispose();

				tempFiles = null;
			}
		}

		
		private void CopyFileMetadata(string source, string destination)
		{
			DateTime creationTimeUtc = DateTime.MinValue;
		
			FileAttributes fileAttributes = File.GetAttributes(source);

			creationTimeUtc = File.GetCreationTimeUtc(source);

			File.SetCreationTimeUtc(destination, creationTimeUtc);

			this.CopyAttributes(source, destination);

			File.SetAttributes(destination, fileAttributes);
		}
		
		
		private void CopyAttributes(string source, string destination)
		{
			FileAttributes fileAttributes = File.GetAttributes(source);

			File.SetAttributes(destination, fileAttributes);
		}
		
		
		private void EnsureWriteAccess(string path)
		{
			FileStream fileStream = null;
	
			try
			{
				// Only IOException is swallowed here. Other exceptions, such as
				// UnauthorizedAccessException, propagate and abort Commit before any replace.
				fileStream = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
			}
			
			catch (IOException)
			{
			}
			
			finally
			{
				if (fileStream != null)
				{
					fileStream.Close();
				}
			}
		}
		
		
		private void ReplaceTarget(string source, string target)
		{
			int waited = 0;

			bool flag = TryReplace(source, target);

			// Retrying stops at 10000 ms (100 waits of 100 ms), when the target vanishes, or at
			// once when the target is locked.
			while (!flag && waited < SaveTimeout && File.Exists(target) && !IsWriteLocked(target))
			{
				System.Threading.Thread.Sleep(RetryInterval);

				waited += RetryInterval;

				flag = TryReplace(source, target);
			}

			if (!flag)
			{
				throw new ConfigurationErrorsException(string.Format(pymqhk.ryxrwb, target));
			}
		}
		
		
		/// <summary>
		/// Any exception counts as failure. File.Replace is used with no backup file.
		/// </summary>
		private bool TryReplace(string source, string target)
		{
			try
			{
				if (System.IO.File.Exists(target))
				{
					File.Replace(source, target, null);
				}
			
				else
				{
					File.Move(source, target);
				}
			
				return true;
			}
			
			catch
			{
				return false;
			}
		}
		
		
		private static bool IsWriteLocked(string path)
		{
			Stream stream = null;
		
			if (!System.IO.File.Exists(path))
			{
				return false;
			}

			try
			{

				// If the file cannot be opened this way for any reason, including another handle
				// holding write access, it counts as locked.
				stream = new FileStream(path, FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read | System.IO.FileShare.Delete);
				
				return false;
			}
				
			catch
			{
				return true;
			}
				
			finally
			{
				if (stream != null)
				{
					stream.Close();
				}
			}
		}
    }
}

/*
 * Stages a file write and then swaps the staged file in for the target. The constructor builds a
 * qqyrhp over the value qqyrpb.lfbbmn derives from the target name, and asks it for the staging
 * path that TempNewFileName exposes. The caller writes to that path and then calls Complete once
 * with the outcome. On success, Complete copies attributes onto the staged file from the existing
 * target, or from the template when there is no target. It then replaces or moves the staged file
 * into place, retrying if needed. In every case Complete disposes the qqyrhp and clears the field.
 */
using System;
using System.Configuration;
using System.IO;
using System.Threading;
namespace AlleNo.Extensions
{
    internal sealed class AtomicFileWriteContext
    {
        private const int SavingTimeout = 10000;
        private const int SavingRetryInterval = 100;
        private readonly string templateFileName;
        private qqyrhp tempFiles;
        private readonly string tempNewFileName;
        internal AtomicFileWriteContext(string fileName, string templateFileName)
        {
            string directory = qqyrpb.lfbbmn(fileName);
            this.templateFileName = templateFileName;
            this.tempFiles = new qqyrhp(directory);
            // If asking for the staging path fails, the qqyrhp is disposed and dropped before the
            // exception is rethrown, so a failed construction leaves nothing open.
            try
            {
                this.tempNewFileName = this.tempFiles.iaavkn(qqytdy.bvtfwe(980927));
            }
            catch
            {
                ((IDisposable)this.tempFiles).Dispose();
                this.tempFiles = null;
                throw;
            }
        }
        internal string TempNewFileName
        {
            get
            {
                return this.tempNewFileName;
            }
        }
        /// <summary>
        /// Call this at most once: the finally block disposes tempFiles and sets it to null, so a
        /// second call would hit a null reference. When success is false nothing is moved, but the
        /// qqyrhp is still disposed.
        /// </summary>
        internal void Complete(string fileName, bool success)
        {
            try
            {
                if (!success)
                {
                    return;
                }
                // An existing target is checked for access first, and its attributes and creation
                // time are copied onto the staged file so the replacement keeps them. A new target
                // instead takes attributes from the template, if one was given.
                if (File.Exists(fileName))
                {
                    this.ValidateWriteAccess(fileName);
                    this.CopyFileAttributes(fileName, this.TempNewFileName);
                }
                else if (this.templateFileName != null)
                {
                    this.CopyTemplateAttributes(this.templateFileName, this.TempNewFileName);
                }
                this.ReplaceFile(this.TempNewFileName, fileName);
                // This is reached only after ReplaceFile returns, because ReplaceFile throws when
                // every attempt fails; the flag on qqyrhp is therefore set only after a completed
                // swap.
                this.tempFiles.pnvwxk = (qqytdz.bvtfwh(0) != 0);
            }
            finally
            {
                ((IDisposable)this.tempFiles).Dispose();
                this.tempFiles = null;
            }
        }
        /// <summary>
        /// Copies the file attributes and the UTC creation time from the existing target onto the
        /// staged file.
        /// </summary>
        private void CopyFileAttributes(string source, string destination)
        {
            FileAttributes attributes = File.GetAttributes(source);
            File.SetAttributes(destination, attributes);
            DateTime creationTimeUtc = File.GetCreationTimeUtc(source);
            File.SetCreationTimeUtc(destination, creationTimeUtc);
            this.CopyTemplateAttributes(source, destination);
        }
        private void CopyTemplateAttributes(string source, string destination)
        {
            FileAttributes attributes = File.GetAttributes(source);
            File.SetAttributes(destination, attributes);
        }
        /// <summary>
        /// Opens and closes the existing file only to surface access errors before anything is
        /// replaced. An IOException is swallowed, so only other exceptions from the FileStream
        /// constructor, such as UnauthorizedAccessException, stop Complete.
        /// </summary>
        private void ValidateWriteAccess(string fileName)
        {
            FileStream fileStream = null;
            try
            {
                fileStream = new FileStream(fileName, (FileMode)qqytdz.bvtfwh(6), (FileAccess)qqytdz.bvtfwh(5), (FileShare)qqytdz.bvtfwh(6));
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
        /// <summary>
        /// Retries TryReplaceFile with a sleep between attempts, adding each sleep to duration
        /// until it reaches the loop's limit. Each round also requires the destination to still
        /// exist and IsFileWriteLocked to give the result that allows another try. If no attempt
        /// succeeds, the failure surfaces as ConfigurationErrorsException built from qqyrhh.duwuho
        /// and the destination path.
        /// </summary>
        private void ReplaceFile(string source, string destination)
        {
            int duration = qqytdz.bvtfwh(1);
            bool replaced = this.TryReplaceFile(source, destination);
            while (!replaced && duration < qqytdz.bvtfwh(2220) && File.Exists(destination) && !IsFileWriteLocked(destination))
            {
                Thread.Sleep(qqytdz.bvtfwh(25));
                duration += qqytdz.bvtfwh(25);
                replaced = this.TryReplaceFile(source, destination);
            }
            if (!replaced)
            {
                throw new ConfigurationErrorsException(qqyrhh.wrlnrj(qqyrhh.duwuho, destination));
            }
        }
        /// <summary>
        /// Never throws. It uses File.Replace with no backup name when the destination exists and
        /// File.Move otherwise, and any exception from either call becomes the failure result.
        /// </summary>
        private bool TryReplaceFile(string source, string destination)
        {
            try
            {
                if (File.Exists(destination))
                {
                    File.Replace(source, destination, null);
                }
                else
                {
                    File.Move(source, destination);
                }
                return qqytdz.bvtfwh(0) != 0;
            }
            catch
            {
                return qqytdz.bvtfwh(1) != 0;
            }
        }
        /// <summary>
        /// Probes the file by opening a FileStream and closing it at once. A missing file, a
        /// successful open and a failed open each map to a fixed result.
        /// </summary>
        private static bool IsFileWriteLocked(string fileName)
        {
            Stream stream = null;
            if (!File.Exists(fileName))
            {
                return qqytdz.bvtfwh(1) != 0;
            }
            try
            {
                stream = new FileStream(fileName, (FileMode)qqytdz.bvtfwh(6), (FileAccess)qqytdz.bvtfwh(0), (FileShare)qqytdz.bvtfwh(4));
                return qqytdz.bvtfwh(1) != 0;
            }
            catch
            {
                return qqytdz.bvtfwh(0) != 0;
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

/*
 * Gets a system-wide named mutex for the given name, opening the existing one if another process
 * created it or creating it otherwise, and returns it without acquiring ownership.
 */
using System;
using System.Threading;

namespace AlleNo.Extensions
{
    internal static class SingleInstanceMutex
    {
        /// Checks if an application is already running.
        public static Mutex EnsureSingleInstance(string uniqueApplicationName)
        {
            Mutex m = null;
            try
            {
                // Succeeds when a mutex with this name already exists, so the result alone does
                // not show whether it was opened or newly created.
                m = Mutex.OpenExisting(uniqueApplicationName);
                return m;
            }
            catch (WaitHandleCannotBeOpenedException)
            {
                //unable to find the mutex.
                //we shall create the mutex now
            }
            catch (UnauthorizedAccessException uae)
            {
                throw new Exception("Unable to open existing Mutex named \"" + uniqueApplicationName + "\" due to: " + uae.Message + ". Most likely cause is a UAC UnauthorizedAccessException");
            }
            catch (Exception ex)
            {
                // Any other open failure is rethrown as a plain Exception carrying the name and
                // the original message.
                throw new Exception("Unable to open existing Mutex named \"" + uniqueApplicationName + "\" due to: " + ex.Message + ". Most likely cause is a UAC UnauthorizedAccessException");
            }

            try
            {
                // Reached only when no mutex with this name exists; passing false means this
                // thread does not hold it.
                m = new Mutex(false, uniqueApplicationName);
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to Create Mutex named \"" + uniqueApplicationName + "\" due to: " + ex.Message + ". Most likely cause is a UAC UnauthorizedAccessException");
            }
            return m;
        }
    }
}

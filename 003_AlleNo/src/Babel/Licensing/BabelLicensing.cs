/*
 * Keeps one process-wide BabelLicensing service: Create builds it under a lock and throws on a
 * second call, and Instance returns it, or null before Create has run.
 */
using System;

namespace Babel.Licensing
{
internal sealed class BabelLicensing : BabelService
{
    private static object synchronizationLock = new object();
    /// <summary>
    /// Written only inside the lock, but Instance reads it without locking.
    /// </summary>
    private static BabelLicensing instance;

    public static BabelLicensing Instance => instance;

    public static BabelLicensing Create(BabelServiceConfiguration configuration)
    {
        lock (synchronizationLock)
        {
            if (instance != null)
            {
                throw new InvalidOperationException("The BabelLicensing instance was already initialized.");
            }

            instance = new BabelLicensing(configuration);
        }

        return instance;
    }

    /// <summary>
    ///     Initializes a new instance of the <see cref="BabelLicensing" /> class.
    /// </summary>
    /// <param name="configuration">The configuration.</param>
    internal BabelLicensing(BabelServiceConfiguration configuration) : base(configuration)
    {
    }
}
}

using System;

#nullable enable

namespace AlleNo.Extensions
{
    /// <summary>
    /// A contract for a class that provides machine id generator.
    /// </summary>
    internal interface IMachineIdProvider
    {
        /// <summary>
        /// Generates a machine id based on the operating system's machine id.
        /// </summary>
        /// <returns>The machine id.</returns>
        string GetMachineId();

        /// <summary>
        /// Generates a machine id that is unique to this specific application.
        /// </summary>
        /// <returns>The application machine id.</returns>
        string GetApplicationMachineId();

        /// <summary>
        /// Gets the version of the hardware id being used.
        /// </summary>
        /// <returns>The version.</returns>
        Version GetHardwareIdVersion();
    }
}
